/*
 * Defines two point value types for a plane. Point2D holds double coordinates, and its X and Y
 * each accept exactly one assignment. Point2D<T> has freely settable coordinates of any struct
 * type, with component-wise arithmetic operators. In both, == and != delegate to an
 * exact-comparison Equals. The double type also offers a tolerance comparison and a linear
 * remapping of a point from one Envelope to another.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Xml.Serialization;
using System.ComponentModel;
using Callemex.Properties;

namespace Callemex.Geometry
{
    /// <summary>
    /// an unique point location (x and y) on two-dimensional geometric planimetry
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Point2DConverter))]
    public struct Point2D : IEquatable<Point2D>
    {
        /// <summary>
        /// Flags that record whether a coordinate has been assigned. A default struct leaves them
        /// false, so new Point2D() can still take one assignment per coordinate, as Reproject
        /// relies on.
        /// </summary>
        bool _xSet;
        bool _ySet;
        double _x;
        double _y;

        /// <summary>
        /// this() zeroes all four fields, flags included, before X and Y are set, so after
        /// construction both setters throw.
        /// </summary>
        public Point2D(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        [XmlAttribute]
        public double X
        {
            get { return _x; }
            set
            {
                // A second assignment throws. For example, new Point2D(1, 2) followed by X = 3
                // raises InvalidOperationException.
                if (_xSet)
                    throw new InvalidOperationException(ResourcesCallemexBasics.ImmutableValueType);

                _x = value; _xSet = true;
            }
        }

        [XmlAttribute]
        public double Y
        {
            get { return _y; }
            set
            {
                if (_ySet)
                    throw new InvalidOperationException(ResourcesCallemexBasics.ImmutableValueType);

                _y = value; _ySet = true;
            }
        }

        public override String ToString()
        {
            // Invariant culture keeps the decimal point from clashing with the comma separator, so
            // (1.5, 2) gives "1.5,2".
            return string.Format(CultureInfo.InvariantCulture, @"{0},{1}", X, Y);
        }

        #region IEquatable<Point2D>
        public static bool operator ==(Point2D point1, Point2D point2)
        {
            return point1.Equals(point2);
        }

        public static bool operator !=(Point2D point1, Point2D point2)
        {
            return !point1.Equals(point2);
        }

        public override bool Equals(object obj)
        {
            return obj is Point2D && this.Equals((Point2D)obj);
        }

        public override int GetHashCode()
        {
            // X's hash is XORed in twice and cancels, so the result equals Y.GetHashCode(), and
            // points differing only in X share a hash.
            return X.GetHashCode() ^ (X.GetHashCode() ^ Y.GetHashCode());
        }

        /// <summary>
        /// projects a two-dimensional point from a source projection / envelop to a corresponding point in a target projection/ envelop
        /// </summary>
        /// <param name="mapPoint">in source projection</param>
        public static Point2D Reproject(Envelope sourceProjection, Envelope targetProjection, Point2D mapPoint)
        {
            if (sourceProjection == null)
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, ResourcesCallemexBasics.ArgumentNullException, "sourceProjection"));

            if (targetProjection == null)
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, ResourcesCallemexBasics.ArgumentNullException, "targetProjection"));

            // A default struct has both set flags false, allowing the single assignment to X and Y
            // below.
            Point2D point = new Point2D();

            double sourceXMin = sourceProjection.XMin;
            double sourceYMin = sourceProjection.YMin;

            double targetXMin = targetProjection.XMin;
            double targetYMin = targetProjection.YMin;

            // Linear rescaling of each axis. With source X range 0..10, target 100..200 and X = 5,
            // the result is 100 + 5 * 100 / 10 = 150. A zero-width source span divides by zero and
            // yields infinity or NaN rather than throwing.
            point.X = targetXMin + (mapPoint.X - sourceXMin) * (targetProjection.XMax - targetXMin) / (sourceProjection.XMax - sourceXMin);
            point.Y = targetYMin + (mapPoint.Y - sourceYMin) * (targetProjection.YMax - targetYMin) / (sourceProjection.YMax - sourceYMin);

            return point;
        }
        #endregion

        #region IEquatable<Point2D>

        /// <summary>
        /// returns true if points are equal
        /// </summary>
        public bool Equals(Point2D other)
        {
            // double.Equals is exact, and unlike == it treats NaN as equal to NaN.
            if (this.X.Equals(other.X))
                return Y.Equals(other.Y);

            return false;
        }

        /// <summary>
        /// returns true if points do not differ more than tolerance apart from each other
        /// </summary>
        public bool Equals(Point2D other, double tolerance)
        {
            var dx = other.X - X;
            var dy = other.Y - Y;

            // Squared distance is compared with squared tolerance, avoiding a square root. With dx
            // = 3 and dy = 4 the squared distance is 25, so tolerance 6 matches but 5 does not.
            // Because the test is strict, a tolerance of 0 never matches, even for identical
            // points.
            return (dx*dx + dy*dy < tolerance*tolerance);
        }

        #endregion
    }

    /// <summary>
    /// an unique point location (x and y) on two-dimensional geometric planimetry
    /// </summary>
    [Serializable]
    public struct Point2D<T> : IEquatable<Point2D<T>> where T : struct
    {
        public Point2D(T x, T y)
            : this()
        {
            X = x;
            Y = y;
        }

        public T X { get; set; }
        public T Y { get; set; }

        public override String ToString()
        {
            // Each coordinate uses T's own ToString with no culture given, so for double the
            // output follows the current culture.
            return "[" + X.ToString() + ", " + Y.ToString() + "]";
        }

        #region IEquatable<Point2D>
        public static bool operator ==(Point2D<T> point1, Point2D<T> point2)
        {
            return point1.Equals(point2);
        }

        public static bool operator !=(Point2D<T> point1, Point2D<T> point2)
        {
            return !point1.Equals(point2);
        }

        public override bool Equals(object obj)
        {
            return obj is Point2D<T> && this.Equals((Point2D<T>)obj);
        }

        public override int GetHashCode()
        {
            // The X terms cancel, so the hash equals Y's hash alone.
            return X.GetHashCode() ^ (X.GetHashCode() ^ Y.GetHashCode());
        }

        #region binary operators
        public static Point2D<T> operator +(Point2D<T> point1, Point2D<T> point2)
        {
            return new Point2D<T>(Sum(point1.X, point2.X), Sum(point1.Y, point2.Y));
        }

        public static Point2D<T> operator -(Point2D<T> point1, Point2D<T> point2)
        {
            return new Point2D<T>(Difference(point1.X, point2.X), Difference(point1.Y, point2.Y));
        }

        /// <summary>
        /// The same scalar factor scales both coordinates.
        /// </summary>
        public static Point2D<T> operator *(Point2D<T> point, T factor)
        {
            return new Point2D<T>(Multiply(point.X, factor), Multiply(point.Y, factor));
        }

        private static T Sum(T a, T b)
        {
            // dynamic resolves the operator at runtime from the actual T, so a T lacking the
            // operator fails only when called, not at compile time.
            dynamic dynamicA = a;
            dynamic dynamicB = b;

            return dynamicA + dynamicB;
        }

        private static T Difference(T a, T b)
        {
            dynamic dynamicA = a;
            dynamic dynamicB = b;

            return dynamicA - dynamicB;
        }

        private static T Multiply(T a, T b)
        {
            dynamic dynamicA = a;
            dynamic dynamicB = b;

            return dynamicA * dynamicB;
        }
        #endregion
        #endregion

        #region IEquatable<Point2D>

        /// <summary>
        /// returns true if points are equal
        /// </summary>
        public bool Equals(Point2D<T> other)
        {
            // Exact comparison through T.Equals; Y is checked only when X matches.
            if (X.Equals(other.X))
                return Y.Equals(other.Y);

            return false;
        }
        #endregion
    }
}
