using System;
using System.Text;

namespace IxteVio.Carto {

    /// <summary>
    /// Represents the easting and northing, or x, y coordinates of a point in two-dimensional space and an
    /// azimuth or bearing, the horizontal direction of a controlling line that forms an
    /// angle with a meridian from north or south going east or west.
    /// An azimuth, the horizontal direction of a point expressed as an angle 
    /// measured clockwise from a north/south meridian.
    /// </summary>
    /// 
    public class Vector2d : Point2d {
        /// <summary>
        /// These repeat the Point2d values so that the azimuth is folded in the same way.
        /// </summary>
        private const int MODULO_PRIME = 29;
        private const int BINARY_SHIFT = 32;

        private double m_azimuth;

        /// <summary>
        /// Gets or sets the azimuth.
        /// This is the horizontal direction of a point expressed as an angle measured 
        /// clockwise from the measured direction.
        /// Oftern the measured direction is a north/south direction, for example azimuth to magnetic north or true north.
        /// Some coordinate systems use an east/west straight lino for the reference direction.
        /// </summary>
        public double Azimuth {
            get {
                return m_azimuth;
            }
            set {
                m_azimuth = value;
            }
        }

        /// <summary>
        ///Constructs a Vector2d from coordinate values.
        /// </summary>
        /// <param name="xCoord"> x (easting) ordinate value. </param>
        /// <param name="yCoord"> y (northing) ordinate value. </param>
        /// <param name="az"> the azimuth/bearing value. </param>
        public Vector2d(double xCoord, double yCoord, double az)
            : base(xCoord, yCoord) {
            m_azimuth = az;
        }

        /// <summary>
        ///Constructs this Point from an already existing Point2d.
        /// </summary>
        /// <param name="v"> The Point2d being copied. </param>
        public Vector2d(Vector2d v)
            : base(v.X, v.Y) {
            m_azimuth = v.Azimuth;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// Returns "negative"("-1") if less than, "zero"("0") if equal to,
        /// and return "positive"("+1") if current object is greater than the
        /// object being compared.
        /// </summary>
        /// <param name="v">The v.</param>
        /// <returns> A signed integer, zero, or a positive integer as this object is
        /// less than, equal to, or greater than the specified object.
        /// </returns>
        public int CompareTo(Point2d v) {
            // Location decides first. Azimuth only breaks ties between points at the same X and Y.
            int x = base.CompareTo(v);
            if (x != 0) {
                return x;
            }
            // A plain Point2d at the same location sorts before this vector.
            if (!(v is Vector2d)) {
                return 1;
            }
            Vector2d vd = (Vector2d)v;
            // A NaN azimuth sorts after any number, and two NaN azimuths compare equal.
            if (Double.IsNaN(this.Azimuth) && Double.IsNaN(vd.Azimuth)) {
                return 0;
            } else {
                if (Double.IsNaN(this.Azimuth)) {
                    return 1;
                }
                if (Double.IsNaN(vd.Azimuth)) {
                    return -1;
                }
            }
            double dif = this.Azimuth - vd.Azimuth;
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
        /// <param name="obj">The value to compare this Vector2d to.</param>
        /// <returns>Returns true if the test object is equal to this Vector2d.</returns>
        public override bool Equals(Object obj) {
            if (obj != null && obj.GetType() == this.GetType()) {
                Vector2d dp = (Vector2d)obj;
                // Only another Vector2d can be equal, so a Point2d at the same location is never
                // equal to a vector.
                return (this.CompareTo(dp) == 0);
            }
            return false;
        }

        /// <summary>
        /// Calculates the hash code for this Vector2d.
        /// </summary>
        /// <returns>Provides the hash code for this Vector2d.</returns>
        public override int GetHashCode() {

            // A null location returns the shared null hash, and the azimuth is ignored.
            int hash = base.GetHashCode();
            if (this.IsNull) {
                return hash;
            }

            // The location hash is scaled to make room for the azimuth. A base of 432 with azimuth
            // 90 gives 13824 + 3 = 13827.
            hash = hash * BINARY_SHIFT;
            if (!Double.IsNaN(this.Azimuth)) {
                hash = hash + (int)(Convert.ToInt64(Azimuth) % MODULO_PRIME);
            }
            return hash;
        }

        /// <summary>
        /// Provides a string representation of this Vector2d.
        /// </summary>
        /// <returns>Provides a string representation of this Vector2d in
        ///  "[x, y, azimuth]" format.
        /// </returns>
        public override string ToString() {
            if (this.IsNull) {
                return "[null]";
            }

            StringBuilder buf = new StringBuilder("[");
            buf.Append(X).Append(", ").Append(Y).Append(", ");
            // Spelled out so that a missing azimuth still yields three fields.
            if (Double.IsNaN(Azimuth)) {
                buf.Append("NaN");
            } else {
                buf.Append(Azimuth);
            }
            buf.Append("]");

            return buf.ToString();
        }
    }
}
