using System;
using System.Runtime.Serialization;
using IxteVio.Common;

namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// Thrown when bulk data is read or written in a way its type or shape does not allow.
    /// </summary>
    [Serializable]
    public class BulkException : GalriniaRuntimeException
    {
        public BulkException(string description, string details)
            : base(description, details)
        {
        }

        protected BulkException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
