using System;
using System.Text;

namespace IxteVio.Carto {
    
    /// <summary>
    /// Represents two ordinates or values (generally referred to as northing and easting) that identify 
    /// a point in two-dimensional space.
    /// </summary>
    ///
    public class Point2d : IComparable<Point2d> {
        /// <summary>
        /// Together with BINARY_SHIFT, this folds each ordinate into a small slot of the hash.
        /// </summary>
        private const int MODULO_PRIME = 29;
        private const int BINARY_SHIFT = 32;

        private const int NULL_HASH = 872164997;

        private double m_x;
        private double m_y;

        /// <summary>
        /// Gets or sets the x coordinate or easting.
        /// </summary>
        /// 
        public double X {
            get {
                return m_x;
            }
            set {
                m_x = value;
            }
        }

        /// <summary>
        /// Gets or sets the y coordinate or northing.
        /// </summary>
        /// 
        public double Y {
            get {
                return m_y;
            }
            set {
                m_y = value;
            }
        }

        /// <summary>
        ///Constructs a Point2d.
        /// </summary>
        public Point2d() {
            // A default point is the null point: both ordinates are NaN, so IsNull is true.
            m_x = Double.NaN;
            m_y = Double.NaN;
        }

        /// <summary>
        /// Constructs a Point2d from coordinate values.
        /// </summary>
        /// <param name="xCoord"> x (easting) value. </param>
        /// <param name="yCoord"> y (northing) value. </param>
        public Point2d(double xCoord, double yCoord) {
            m_x = xCoord;
            m_y = yCoord;
        }

        /// <summary>
        /// Constructs this Point from an already existing Point2d.
        /// </summary>
        /// <param name="point"> The Point2d being copied. </param>
        public Point2d(Point2d point) {
            m_x = point.X;
            m_y = point.Y;
        }

        /// <summary>
        /// Returns true if the point is the null Point (either x or y being Double.NaN).
        /// </summary>
        public virtual bool IsNull { 
            get {
                return Double.IsNaN(X) || Double.IsNaN(Y);
            }
        }

        /// <summary>
        /// Compares this Point2d with another Point2d, returns negative (-1) if less than,
        /// 0 if equal to, and return positive (1) if greater than the Point2d being compared.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns> a negative integer, zero, or a positive integer as this object is
        /// less than, equal to, or greater than the specified object.
        /// </returns>
        public int CompareTo(Point2d p) {
            // Null points sort after every non-null point and compare equal to each other,
            // whatever ordinate is not NaN.
            if (this.IsNull && p.IsNull) {
                return 0;
            } else {
                if (this.IsNull) {
                    return 1;
                }
                if (p.IsNull) {
                    return -1;
                }
            }
            // Orders by X first. Y is consulted only when the X values are equal.
            double dif = m_x - p.X;
            if (dif != 0) {
                if (dif > 0) {
                    return 1;
                } else {
                    return -1;
                }
            }
            dif = m_y - p.Y;
            if (dif != 0) {
                if (dif > 0) {
                    return 1;
                } else {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Tests for object equality.
        /// </summary>
        /// <param name="obj">The value to compare this Point2d to.</param>
        /// <returns>Returns true if the test object is equal to this Point2d.</returns>
        public override bool Equals(Object obj) {
            if(obj is Point2d) {
                Point2d dp = (Point2d)obj;
                // Equality follows CompareTo, so X=1,Y=NaN equals X=5,Y=NaN because both are null
                // points.
                return (this.CompareTo(dp) == 0);
            }
            return false;
        }

        /// <summary>
        /// Calculates the hash code for this Point2d.
        /// </summary>
        /// <returns>Provides the hash code for this Point2d.</returns>
        public override int GetHashCode() {
            // All null points share one fixed hash, matching Equals treating them as equal.
            if (this.IsNull) {
                return NULL_HASH;
            }

            // Each ordinate is rounded to a long and reduced mod 29. The X part is scaled by 32.
            // X=100,Y=45 gives 13*32 + 16 = 432. An infinite ordinate makes Convert.ToInt64 throw.
            int hash = (int) (Convert.ToInt64(X) % MODULO_PRIME) * BINARY_SHIFT;
            hash = hash + (int) (Convert.ToInt64(Y) % MODULO_PRIME);
            return hash;
        }

        /// <summary>
        /// Provides a string representation of this Point2d.
        /// </summary>
        /// <returns>Provides a string representation of this Point2d in
        ///  "[x, y]" format.
        /// </returns>
        public override string ToString() {
            if (this.IsNull) {
                return "[null]";
            }

            StringBuilder buf = new StringBuilder("[");
            buf.Append(X).Append(", ").Append(Y).Append("]");
            return buf.ToString();
        }
    }
}
