/*
 * Holds an exception's short description as the message and its longer details in a separate
 * field, and carries both across serialization.
 */
using System;
using System.Runtime.Serialization;

namespace IxteVio
{
    /// <summary>
    /// Base of the platform's checked exceptions: a short description (the message) and the
    /// details that explain it.
    /// </summary>
    [Serializable]
    public class GalriniaException : Exception
    {
        /// <summary>
        /// Readonly and set once by each constructor; it may be null.
        /// </summary>
        private readonly string m_details;

        public GalriniaException(string description, string details)
            : base(description)
        {
            m_details = details;
        }

        public GalriniaException(string description, string details, Exception cause)
            : base(description, cause)
        {
            m_details = details;
        }

        /// <summary>
        /// Reads the details back under the same "m_details" key that GetObjectData writes, so a
        /// renamed key on one side alone would break deserialization.
        /// </summary>
        protected GalriniaException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_details = info.GetString("m_details");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call comes first, so the standard exception data is stored along with the
            // details.
            base.GetObjectData(info, context);
            info.AddValue("m_details", m_details);
        }

        public virtual string Details
        {
            get { return m_details; }
        }
    }
}
