/*
 * Defines a surface at a fixed depth. The constructor stores the depth and depth type in
 * ZoneAbstractSurface through the forwarding properties. It also names the surface "Depth" and
 * sets a point count and a defining-object GUID, and SurfaceType reports Depth.
 */
namespace Callemex.Entities
{
    public class ZoneDepthSurface : ZoneAbstractSurface
    {
        public ZoneDepthSurface(double depth, DepthType depthType)
        {
            Depth = depth;
            DepthType = depthType;
            SurfaceName = "Depth";

            // Set to 2 here, while the surfaces defined by another object do not set it in their
            // constructors.
            SurfaceDefinitionNumberOfPoints = 2;

            DefiningObjectGuid =
                "{70A0090E-1D5F-11D1-8BD2-006008A4FABF}";
        }

        public override SurfaceType SurfaceType
        {
            get
            {
                return SurfaceType.Depth;
            }
        }

        public double Depth
        {
            get
            {
                return base.Depth;
            }
            set
            {
                base.Depth = value;
            }
        }

        public DepthType DepthType
        {
            get
            {
                return base.DepthType;
            }
            set
            {
                base.DepthType = value;
            }
        }
    }
}
