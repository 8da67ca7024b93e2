/*
 * Declares a multi-curve whose members are line strings, readable as an array, by position, or as
 * Point3d or Point2d arrays.
 */
using IxteVio.Carto;

namespace IxteVio.Data.Spatial
{
    public interface IMultiLineString : IMultiCurve
    {
        ILineString[] LineStrings { get; }
        ILineString GetLineString(int position);

        Point3d[] GetLineStringAsPoint3d(int position);
        Point2d[] GetLineStringAsPoint2d(int position);
    }
}
