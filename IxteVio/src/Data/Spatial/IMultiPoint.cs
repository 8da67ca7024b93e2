/*
 * Declares a geometry collection of points, read through a coordinate list or a jagged coordinate
 * array. The older whole-set Point2d and Point3d arrays, per-component arrays, and per-position
 * point and component getters are still declared. They are marked obsolete with warnings only, so
 * existing callers still compile.
 */
using System;

using IxteVio.Carto;

namespace IxteVio.Data.Spatial
{
    public interface IMultiPoint : IGeometryCollection
    {
        /// <summary>
        /// GetCoordinateList is the replacement the obsolete point and per-position members name;
        /// Coordinates replaces the per-component arrays.
        /// </summary>
        ICoordinateList GetCoordinateList();
        Double[][] Coordinates { get; }

        [Obsolete("Use GetCoordinateList instead", false)]
        Point2d[] Points2d { get; }
        [Obsolete("Use GetCoordinateList instead", false)]
        Point3d[] Points3d { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] XComponents { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] YComponents { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] ZComponents { get; }
        [Obsolete("Use Coordinates instead", false)]
        double[] MComponents { get; }

        [Obsolete("Use GetCoordinateList instead", false)]
        Point2d GetPoint2d(int position);
        [Obsolete("Use GetCoordinateList instead", false)]
        Point3d GetPoint3d(int position);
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
