/*
 * Declares a curve made of a counted sequence of points. The points can be read as point
 * geometries by position, as a coordinate list, or as a jagged array of doubles. The older Point2d
 * and Point3d arrays, per-component arrays and per-position x, y, z and m getters are still
 * declared. They are marked obsolete with warnings rather than errors, pointing callers to the
 * coordinate list or Coordinates instead.
 */
using System;
using IxteVio.Carto;

namespace IxteVio.Data.Spatial
{
    public interface ILineString : ICurve
    {
        int NumPoints { get; }
        IPoint GetPointN(int position);

        ICoordinateList GetCoordinateList();
        Double[][] Coordinates { get; } 

        [Obsolete("Use GetCoordinateList instead", false)]
        Point3d[] Points3d { get; }
        [Obsolete("Use GetCoordinateList instead", false)]
        Point2d[] Points2d { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] XComponents { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] YComponents { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] ZComponents { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] MComponents { get; }

        [Obsolete("Use GetCoordinateList instead", false)]
        double GetPointXAt(int position);
        [Obsolete("Use GetCoordinateList instead", false)]
        double GetPointYAt(int position);
        [Obsolete("Use GetCoordinateList instead", false)]
        double GetPointZAt(int position);
        [Obsolete("Use GetCoordinateList instead", false)]
        double GetPointMAt(int position);
    }
}
