/*
 * Defines a zone boundary taken from a horizon and moved by a vertical offset. HorizonId is
 * another name for the inherited DefiningObjectId, so changing either changes both, and
 * SurfaceType reports Horizon.
 */
namespace Callemex.Entities
{
    public class ZoneHorizonSurface : ZoneSurfaceDefinedBySurfaceObject
    {
        public ZoneHorizonSurface(int horizonId, double verticalOffset)
        {
            VerticalOffset = verticalOffset;
            HorizonId = horizonId;

            DefiningObjectGuid =
                "{70A00904-1D5F-11D1-8BD2-006008A4FABF}";
        }

        public int HorizonId
        {
            get
            {
                return DefiningObjectId;
            }
            set
            {
                DefiningObjectId = value;
            }
        }

        public override SurfaceType SurfaceType
        {
            get
            {
                return SurfaceType.Horizon;
            }
        }
    }
}
