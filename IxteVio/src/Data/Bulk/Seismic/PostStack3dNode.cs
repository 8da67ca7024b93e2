using System;
using System.Text;

namespace IxteVio.Data.Bulk.Seismic
{
    /// <summary>
    /// Encapsulates information about a post stack 3D bulk point.
    /// </summary>
    public sealed class PostStack3dNode : IComparable<PostStack3dNode>
    {
        /// <summary>
        /// Modulo prime for hash code.  Must match Java implementation.
        /// </summary>
        private const int MODULO_PRIME = 29;

        /// <summary>
        /// The binary shift.
        /// </summary>
        private const int BINARY_SHIFT = 32;


        private float m_inline;
        private float m_crossline;

        /// <summary>
        /// Instantiate a new PostStack3dNode with information.
        /// </summary>
        /// <param name="inlineValue">The inline value.</param>
        /// <param name="crosslineValue">The crossline value.</param>
        public PostStack3dNode(float inlineValue, float crosslineValue)
        {
            m_inline = inlineValue;
            m_crossline = crosslineValue;
        }

        /// <summary>
        /// Allows copying for a 3D PostStack bulk data file.
        /// </summary>
        /// <param name="point">
        /// The node whose fields are to the copied.
        /// </param>
        public PostStack3dNode(PostStack3dNode point)
        {
            m_inline = point.m_inline;
            m_crossline = point.m_crossline;
        }


        /// <summary>
        /// Get/set the inline value.
        /// </summary>
        public float Inline
        {
            get
            {
                return m_inline;
            }
            set
            {
                m_inline = value;
            }
        }

        /// <summary>
        /// Gets/set the crossline value.
        /// </summary>
        public float Crossline
        {
            get
            {
                return m_crossline;
            }
            set
            {
                m_crossline = value;
            }
        }

        /// <summary>
        /// Allows simple comparison of two data points.
        /// </summary>
        /// <param name="p">
        /// Specifies the node to be compared to this node.
        /// </param>
        /// <returns>
        /// An integer which is less than 0, equal to 0, or greater than 0 based
        /// on how the specified node compares to this node.
        /// </returns>
        public int CompareTo(PostStack3dNode p)
        {
            float dbl = m_inline - p.m_inline;
            // The result is only the sign of the difference. The inline value is the main sort
            // key, and the crossline value breaks ties.
            if (dbl != 0.0)
            {
                return (dbl > 0 ? 1 : -1);
            }

            dbl = m_crossline - p.m_crossline;
            if (dbl != 0.0)
            {
                return (dbl > 0 ? 1 : -1);
            }

            return 0;
        }


        // Methods implemented/overridden from System.Object
        /// <summary>
        /// Returns a string representation of this node.
        /// </summary>
        /// <returns>
        /// A string representation of this node.
        /// </returns>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("(");
            buffer.Append(m_inline).
            Append(", ").
            Append(m_crossline).Append(")");
            return buffer.ToString();
        }

        /// <summary>
        /// Gets the hash value to be stored in hash tables.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Both coordinates are rounded to int. The inline remainder is scaled by 32 so that it
            // sits apart from the crossline remainder, which is always below 29 in magnitude.
            int hash = Convert.ToInt32(m_inline) % MODULO_PRIME * BINARY_SHIFT;
            hash += Convert.ToInt32(m_crossline) % MODULO_PRIME;
            return hash;
        }


        /// <summary>
        /// Determine if this node has the same inline and crossline as the node
        /// specified.
        /// </summary>
        /// <param name="obj">
        /// Specifies the other object to compare to.
        /// </param>
        /// <returns>
        /// True if objects are equal.  Otherwise, false.
        /// </returns>
        public override bool Equals(Object obj)
        {
            if (obj is PostStack3dNode)
            {
                PostStack3dNode p = (PostStack3dNode) obj;
                // Exact float equality is used here, so values that differ only by rounding are
                // not equal.
                return p.m_inline == m_inline && p.m_crossline == m_crossline;
            }
            return false;
        }
    }
}
