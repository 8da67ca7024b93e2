/*
 * Two display-info types share SurfaceDisplayInfoBase; each constructor sets ParentIid from
 * TableGuid() on a fresh AuthoredName or Geobody.
 */
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    public class FaultPolylineDisplayInfo : SurfaceDisplayInfoBase
    {
        public FaultPolylineDisplayInfo() : base()
        {
            // The base constructor runs first, so this assignment replaces any ParentIid it set.
            this.ParentIid = new AuthoredName().TableGuid();
        }
    }

    public class GeobodyDisplayInfo : SurfaceDisplayInfoBase
    {
        public GeobodyDisplayInfo() : base()
        {
            this.ParentIid = new Geobody().TableGuid();
        }
    }
}
