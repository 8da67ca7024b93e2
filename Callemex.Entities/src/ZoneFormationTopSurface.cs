/*
 * Defines a zone boundary taken from a formation top and shifted by a vertical offset. The
 * formation-top id is kept in the inherited DefiningObjectId, so FormationTopId and
 * DefiningObjectId are one value, and SurfaceType reports FormationTop.
 */
namespace Callemex.Entities
{
    public class ZoneFormationTopSurface : ZoneSurfaceDefinedBySurfaceObject
    {
        public ZoneFormationTopSurface(int formationTopId, double verticalOffset)
        {
            VerticalOffset = verticalOffset;
            FormationTopId = formationTopId;

            DefiningObjectGuid =
                "{70A00913-1D5F-11D1-8BD2-006008A4FABF}";
        }

        public int FormationTopId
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
                return SurfaceType.FormationTop;
            }
        }
    }
}
