using System;
using System.Text;

namespace IxteVio.Carto.Factory {
    /// <summary>
    /// An inclusive range of Integers.  The max and min are included in the
    /// range.
    /// </summary>
    public class IntRangeParameterValue : RangeParameterValue {
        /// <summary>
        /// Divisor applied to the combined bounds in GetHashCode.
        /// </summary>
        private const int HASH_LIMIT = 0x00007fff;

        /// <summary>
        /// Always two elements: index 0 holds the smaller bound and index 1 the larger, whatever
        /// order the caller gave.
        /// </summary>
        private readonly int[] m_minmax;

        /// <summary>
        /// Constructs an Integer Range where any integer value between and
        /// including the set max and min are in the range.
        /// </summary>
        ///
        /// <param name="minmax"> an array giving the minimum allowed and
        /// the maximum allowable Integer value. </param>
        public IntRangeParameterValue(int[] minmax) {
            m_minmax = new int[2];
            // The bounds are swapped when given high-first, so {10, 3} is stored as {3, 10}. Equal
            // bounds take the else branch with the same result. The array must have at least two
            // elements.
            if( minmax[1] > minmax[0] ) {
                m_minmax[0] = minmax[0];
                m_minmax[1] = minmax[1];
            } else {
                m_minmax[0] = minmax[1];
                m_minmax[1] = minmax[0];
            }
        }

        /// <summary>
        /// Gets the array of the valid ranges.
        /// </summary>
        public virtual int[] Range {
            get {
                // Returns the internal array itself, so changes made through it alter this range.
                return m_minmax;
            }
        }

        /// <summary>
        /// Gets the array of the valid ranges.
        /// </summary>
        public override object Value {
            get {
                return m_minmax;
            }
        }

        /// <summary>
        /// The type IntRangeParameterValue returns.
        /// </summary>
        /// <returns> Type of array of int. Int[].class. </returns>
        public override Type ValueType {
            get {
                return m_minmax.GetType();
            }
        }

        /// <summary>
        /// Checks if the value is contained within this range.
        /// </summary>
        /// <param name="obj"> the value to check </param>
        /// <returns> true if the passed value is within the range else
        /// false. </returns>
        public override bool IsInRange( Object obj ) {
            // Only a boxed Int32 can match. A long or short holding 5 returns false even for the
            // range 0-9.
            if( obj is Int32 ) {
                int value = (int) obj;
                return value >= m_minmax[0] && value <= m_minmax[1];
            }

            return false;
        }

        public override string ToString() {
            // Gives "min-max", e.g. "3-10". A negative minimum reads as "-5-10".
            StringBuilder sb = new StringBuilder( Convert.ToString( m_minmax[0] ) );
            sb.Append( "-" ).Append( Convert.ToString( m_minmax[1] ) );
            return sb.ToString();
        }

        public override bool Equals( object obj ) {
            if( obj is IntRangeParameterValue == false ) {
                return false;
            }

            IntRangeParameterValue ipv = (IntRangeParameterValue) obj;
            // Compares the normalised bounds, so ranges built from {10, 3} and {3, 10} are equal.
            return ipv.m_minmax[0] == m_minmax[0] && ipv.m_minmax[1] == m_minmax[1];
        }

        public override int GetHashCode() {
            return (m_minmax[0] & m_minmax[1]) % HASH_LIMIT;
        }

    }
}
