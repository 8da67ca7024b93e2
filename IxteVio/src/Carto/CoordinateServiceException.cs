using System;
using System.Runtime.Serialization;

namespace IxteVio.Carto
{
    /// <summary>
    /// Base of the exceptions of the coordinate service: bad keys, bad parameters and
    /// incompatible exchange formats.
    /// </summary>
    [Serializable]
    public class CoordinateServiceException : GalriniaException
    {
        public CoordinateServiceException(string description, string details)
            : base(description, details)
        {
        }

        public CoordinateServiceException(string description, string details, Exception cause)
            : base(description, details, cause)
        {
        }

        protected CoordinateServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
