/*
 * Declares a point geometry with x, y, z and m values, also readable as Point3d or Point2d
 * structures.
 */
using IxteVio.Carto;

namespace IxteVio.Data.Spatial
{
    public interface IPoint : IGeometry
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
        double M { get; }

        Point3d Point3d { get; }
        Point2d Point2d { get; }
    }
}
