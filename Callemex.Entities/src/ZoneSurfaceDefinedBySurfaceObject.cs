/*
 * Base for surfaces defined by another object. VerticalOffset and SurfaceLabel rename the
 * inherited DepthOffset and SurfaceName, storing nothing of their own.
 */
namespace Callemex.Entities
{
    public abstract class ZoneSurfaceDefinedBySurfaceObject : ZoneAbstractSurface
    {
        public double VerticalOffset
        {
            get { return DepthOffset; }
            set { DepthOffset = value; }
        }

        public string SurfaceLabel
        {
            get { return SurfaceName; }
            set { SurfaceName = value; }
        }

        protected ZoneSurfaceDefinedBySurfaceObject()
            : base()
        {
        }
    }
}
