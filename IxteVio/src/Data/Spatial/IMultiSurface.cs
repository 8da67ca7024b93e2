/*
 * A geometry collection exposing an area, a centroid and a point on its surface.
 */
using IxteVio.Unit;

namespace IxteVio.Data.Spatial
{
    public interface IMultiSurface : IGeometryCollection
    {
        double Area { get; }
        IPoint Centroid { get; }
        IPoint PointOnSurface { get; }
    }
}
