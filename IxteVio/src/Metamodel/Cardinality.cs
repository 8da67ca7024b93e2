using System;
using System.Text;

namespace IxteVio.Metamodel {

    /// <summary>
    /// Describes how many instances are allowed on one side of a relationship,
    /// given as a minimum and a maximum value. A maximum of MORE means no upper limit.
    /// </summary>
    public sealed class Cardinality {

        /// <summary>
        /// Maximum value that stands for an unlimited number.
        /// </summary>
        public const int MORE = -1;

        /// <summary>
        /// Exactly one.
        /// </summary>
        public static readonly Cardinality ONE = new Cardinality(1, 1);

        /// <summary>
        /// One or more.
        /// </summary>
        public static readonly Cardinality ONE_OR_MORE = new Cardinality(1, MORE);

        /// <summary>
        /// Zero or one.
        /// </summary>
        public static readonly Cardinality ZERO_OR_ONE = new Cardinality(0, 1);

        /// <summary>
        /// Zero or more.
        /// </summary>
        public static readonly Cardinality ZERO_OR_MORE = new Cardinality(0, MORE);

        private int m_minValue;
        private int m_maxValue;

        /// <summary>
        /// Private, so outside code goes through GetCardinality and the shared instances are
        /// reused.
        /// </summary>
        private Cardinality(int minValue, int maxValue) {
            m_minValue = minValue;
            m_maxValue = maxValue;
        }

        /// <summary>
        /// Gets the Cardinality for the given minimum and maximum values. A negative
        /// minimum is treated as zero and a negative maximum as MORE; the common
        /// combinations return the shared instances.
        /// </summary>
        /// <param name="minValue">the minimum number allowed.</param>
        /// <param name="maxValue">the maximum number allowed, or MORE.</param>
        /// <returns>the matching Cardinality.</returns>
        public static Cardinality GetCardinality(int minValue, int maxValue) {
            // Negative minimums are clamped to zero first, so (-3, 1) returns ZERO_OR_ONE.
            if (minValue < 0) {
                minValue = 0;
            }
            // Any negative maximum counts as MORE, so (0, -7) returns ZERO_OR_MORE.
            if (minValue == 0) {
                if (maxValue < 0) {
                    return ZERO_OR_MORE;
                }
                if (maxValue == 1) {
                    return ZERO_OR_ONE;
                }
            }
            if (minValue == 1) {
                if (maxValue < 0) {
                    return ONE_OR_MORE;
                }
                if (maxValue == 1) {
                    return ONE;
                }
            }
            // Other combinations get a fresh instance, so compare them with Equals, not by
            // reference. A negative maximum here, as in (2, -5), is kept as -5.
            return new Cardinality(minValue, maxValue);
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        public int MinValue {
            get {
                return m_minValue;
            }
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        public int MaxValue {
            get {
                return m_maxValue;
            }
        }

        public override bool Equals(Object obj) {
            if (obj == null) {
                return false;
            }
            if (!(obj is Cardinality)) {
                return false;
            }
            Cardinality other = (Cardinality)obj;
            // Compares values, so a fresh (1, 1) equals ONE.
            return other.m_minValue == m_minValue && other.m_maxValue == m_maxValue;
        }

        public override int GetHashCode() {
            // Hashes the two numbers joined as text: (1, MORE) hashes the string "1-1".
            return (m_minValue.ToString() + m_maxValue.ToString()).GetHashCode();
        }

        public override string ToString() {
            StringBuilder buf = new StringBuilder("Cardinality (");
            buf.Append(m_minValue).Append(",").Append(m_maxValue).Append(")");
            return buf.ToString();
        }
    }
}
