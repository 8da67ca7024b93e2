/*
 * Declares a geometry with an area, a centroid and a point on its surface.
 */
using IxteVio.Unit;

namespace IxteVio.Data.Spatial
{
    public interface ISurface : IGeometry
    {
        double Area { get; }
        IPoint Centroid { get; }
        IPoint PointOnSurface { get; }
    }
}
