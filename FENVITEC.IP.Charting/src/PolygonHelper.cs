/*
 * Computes the signed area and centroid of a polygon from its vertices, for integer, float or
 * double points. Each public overload wraps its list in index-based accessors and calls one shared
 * routine, and the centroid routine reuses the area. PointD is an immutable double point used by
 * the double overloads and as the centroid result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// A representation of a point using doubles.
    /// </summary>
    public struct PointD
    {
        public static readonly PointD Empty = new PointD(0, 0);

        public PointD(double x, double y) : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}, {1}", X, Y);
        }
    }

    /// <summary>
    /// Helper methods for calculating areas and locations related to polygons.
    /// </summary>
    public static class PolygonHelper
    {
        public static double GetArea(IList<Point> points)
        {
            return GetArea(points.Count, index => points[index].X, index => points[index].Y);
        }

        public static double GetArea(IList<PointF> points)
        {
            return GetArea(points.Count, index => points[index].X, index => points[index].Y);
        }

        public static double GetArea(IList<PointD> points)
        {
            return GetArea(points.Count, index => points[index].X, index => points[index].Y);
        }

        /// <summary>
        /// Shoelace sum over each edge, the last vertex wrapping to the first; the sign follows
        /// vertex order. Example: (0,0), (2,0), (2,2), (0,2) gives (0 + 4 + 4 + 0) / 2 = 4. An
        /// empty list gives 0.
        /// </summary>
        private static double GetArea(int pointCount, Func<int, double> getPointX, Func<int, double> getPointY)
        {
            double area = 0;

            // Use Gauss’s area formula to find the area of the polygon represented by the points.
            // See http://en.wikipedia.org/wiki/Gauss'_area_formula for details.

            for (int i = 0; i < pointCount; i++)
            {
                int j = (i + 1) % pointCount;
                area += getPointX(i) * getPointY(j);
                area -= getPointX(j) * getPointY(i);
            }

            return area / 2;
        }

        public static Point GetCentroid(IList<Point> points)
        {
            PointD centroid = GetCentroid(points.Count, index => points[index].X, index => points[index].Y);
            // Casting truncates toward zero, so fractional centroid coordinates lose their
            // fraction.
            return new Point((int)centroid.X, (int)centroid.Y);
        }

        public static PointF GetCentroid(IList<PointF> points)
        {
            PointD centroid = GetCentroid(points.Count, index => points[index].X, index => points[index].Y);
            return new PointF((float)centroid.X, (float)centroid.Y);
        }

        public static PointD GetCentroid(IList<PointD> points)
        {
            return GetCentroid(points.Count, index => points[index].X, index => points[index].Y);
        }

        /// <summary>
        /// Weights each edge by the same cross product as the area and divides by six times the
        /// signed area, so vertex order does not change the result. The square above gives 24 / 24
        /// = 1 for both coordinates. A polygon with zero area yields non-finite coordinates.
        /// </summary>
        private static PointD GetCentroid(int pointCount, Func<int, double> getPointX, Func<int, double> getPointY)
        {
            double x = 0;
            double y = 0;
            double area = GetArea(pointCount, getPointX, getPointY);

            for (int i = 0; i < pointCount; i++)
            {
                int j = (i + 1) % pointCount;
                double common = getPointX(i) * getPointY(j) - getPointX(j) * getPointY(i);
                x += (getPointX(i) + getPointX(j)) * common;
                y += (getPointY(i) + getPointY(j)) * common;
            }

            x = x / (6 * area);
            y = y / (6 * area);

            return new PointD(x, y);
        }
    }
}
