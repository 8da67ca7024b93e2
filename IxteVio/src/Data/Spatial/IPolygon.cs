/*
 * Declares a surface with one exterior ring and a counted set of interior rings. Each ring is
 * readable as a ring geometry or as a Point3d or Point2d array.
 */
using IxteVio.Carto;

namespace IxteVio.Data.Spatial
{
    public interface IPolygon : ISurface
    {
        ILinearRing ExteriorRing { get; }
        int NumInteriorRings { get; }

        ILinearRing GetInteriorRing(int position);
        ILinearRing[] InteriorRings { get; }

        Point3d[] ExteriorRingAsPoints3d { get; }
        Point2d[] ExteriorRingAsPoints2d { get; }

        Point3d[] GetInteriorRingAsPoints3d(int position);
        Point2d[] GetInteriorRingAsPoints2d(int position);
    }
}
