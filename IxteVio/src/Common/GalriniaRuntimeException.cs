using System;
using System.Runtime.Serialization;

namespace IxteVio.Common
{
    /// <summary>
    /// Base of the platform's unchecked exceptions: failures of the program itself rather than
    /// of the caller's data, with a description (the message) and details.
    /// </summary>
    [Serializable]
    public class GalriniaRuntimeException : Exception
    {
        private readonly string m_details;

        public GalriniaRuntimeException(string description, string details)
            : base(description)
        {
            m_details = details;
        }

        protected GalriniaRuntimeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_details = info.GetString("m_details");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("m_details", m_details);
        }

        public virtual string Details
        {
            get { return m_details; }
        }
    }
}
