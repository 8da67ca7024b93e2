/*
 * Defines a zone boundary taken from a grid plus a vertical offset. GridId reads and writes the
 * inherited DefiningObjectId, and the constructor sets a GUID string distinct from those of the
 * horizon and formation-top surfaces.
 */
namespace Callemex.Entities
{
    public class ZoneGridSurface : ZoneSurfaceDefinedBySurfaceObject
    {
        public ZoneGridSurface(int gridId, double verticalOffset)
        {
            VerticalOffset = verticalOffset;
            GridId = gridId;

            DefiningObjectGuid =
                "{70A00903-1D5F-11D1-8BD2-006008A4FABF}";
        }

        public int GridId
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
                return SurfaceType.Grid;
            }
        }
    }
}
