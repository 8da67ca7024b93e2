using System;
using System.Text;

namespace IxteVio.Carto {

    /// <summary>
    /// Represents the easting and northing, or x, y coordinates of a point in two-dimensional space,
    /// an azimuth or bearing, the horizontal direction of a controlling line that forms 
    /// an angle with a meridian from north or south going east or west,
    /// and an Inclination, the vertical angle from the plane of the grid.
    /// An azimuth, the horizontal direction of a point expressed as an angle 
    /// measured clockwise from a north/south meridian.
    /// Inclination is the vertical angle from the respective plane (grid).
   /// </summary>
    /// 
    public sealed class Vector3d : Vector2d {
        private const int MODULO_PRIME = 29;
        private const int BINARY_SHIFT = 32;

        private double m_z;
        private double m_inclination;

        /// <summary>
        /// Gets or sets the z coordinate or depth.
        /// </summary>
        /// 
        public double Z {
            get {
                return m_z;
            }
            set {
                m_z = value;
            }
        }

        /// <summary>
        /// Gets or sets the Inclination. This is the vertical angle from the fixed meridian or plane.
        /// </summary>
        /// 
        public double Inclination {
            get {
                return m_inclination;
            }
            set {
                m_inclination = value;
            }
        }

        /// <summary>
        ///Constructs a Vector3d from coordinate values.
        /// </summary>
        /// <param name="xCoord"> x (easting) ordinate value. </param>
        /// <param name="yCoord"> y (northing) ordinate value. </param>
        /// <param name="zCoord"> z (depth) ordinate value. </param>
        /// <param name="az"> the azimuth/bearing value. </param>
        /// <param name="inc"> the inclination value. </param>
        public Vector3d(double xCoord, double yCoord, double zCoord, double az, double inc) 
            : base(xCoord, yCoord, az) {
            // The Z ordinate and inclination are not part of IsNull, so a NaN depth still counts
            // as a non-null point.
            m_z = zCoord;
            m_inclination = inc;
        }

        /// <summary>
        ///Constructs this Point3d from an already existing Point3d.
        /// </summary>
        /// <param name="v"> The Vector2d being copied. </param>
        public Vector3d(Vector3d v) : base(v.X, v.Y, v.Azimuth) {
            m_z = v.Z;
            m_inclination = v.Inclination;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type.
        /// Returns "negative"("-1") if less than, "zero"("0") if equal to,
        /// and return "positive"("+1") if current object is greater than the
        /// object being compared.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns> A signed integer, zero, or a positive integer as this object is
        /// less than, equal to, or greater than the specified object.
        /// </returns>
        public int CompareTo(Point2d p) {
            // X, Y and azimuth decide first. Z and then inclination only break ties.
            int x = base.CompareTo(p);
            if (x != 0) {
                return x;
            }
            // A Vector2d at the same X, Y and azimuth sorts before this vector.
            if (!(p is Vector3d)) {
                return 1;
            }
            Vector3d v3 = (Vector3d)p;
            // A NaN Z sorts last. If both Z values are NaN the Z values count as equal, and
            // inclination decides.
            if (Double.IsNaN(this.Z) && Double.IsNaN(v3.Z)) {
                // Both NaN: fall through to the inclination comparison.
            } else {
                if (Double.IsNaN(this.Z)) {
                    return 1;
                }
                if (Double.IsNaN(v3.Z)) {
                    return -1;
                }
            }
            double dif = Double.IsNaN(this.Z) ? 0 : this.Z - v3.Z;
            if (dif != 0) {
                if (dif > 0) {
                    return 1;
                } else {
                    return -1;
                }
            }

            // A NaN inclination sorts last, and two NaN inclinations compare equal.
            if (Double.IsNaN(this.Inclination) && Double.IsNaN(v3.Inclination)) {
                return 0;
            } else {
                if (Double.IsNaN(this.Inclination)) {
                    return 1;
                }
                if (Double.IsNaN(v3.Inclination)) {
                    return -1;
                }
            }
            dif = this.Inclination - v3.Inclination;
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
        /// <param name="obj">The value to compare this Vector3d to.</param>
        /// <returns>Returns true if the test object is equal to this Vector3d.</returns>
        public override bool Equals(Object obj) {
            if (obj is Vector3d) {
                Vector3d dp = (Vector3d)obj;
                return (this.CompareTo(dp) == 0);
            }
            return false;
        }

        /// <summary>
        /// Calculates the hash code for this Vector3d.
        /// </summary>
        /// <returns>Provides the hash code for this Vector3d.</returns>
        public override int GetHashCode() {
            // Reserves two 32-wide slots below the Vector2d hash. A base of 13827, Z=1000 and
            // inclination 10 give 14158848 + 14*32 + 10 = 14159306. Large values wrap around
            // without an error.
            int hash = base.GetHashCode() * BINARY_SHIFT * BINARY_SHIFT;
            if (!Double.IsNaN(Z)) {
                hash += (int) (Convert.ToInt64(Z) % MODULO_PRIME) * BINARY_SHIFT;
            }
            if (!Double.IsNaN(Inclination)) {
                hash += (int) (Convert.ToInt64(Inclination) % MODULO_PRIME);
            }
            return hash;
        }

        /// <summary>
        /// Provides a string representation of this Vector3d.
        /// </summary>
        /// <returns>Provides a string representation of this Vector3d in
        ///  "(x, y, z, azimuth, inclination)" format.
        /// </returns>
        public override string ToString() {
            // There is no null-point case here, so NaN values print as NaN and the output is never
            // "[null]".
            StringBuilder buf = new StringBuilder("(");
            buf.Append(X).Append(", ").Append(Y).Append(", ").Append(Z).Append(", ").Append(Azimuth);
            buf.Append(", ").Append(Inclination).Append(")");
            return buf.ToString();
        }
    }
}
