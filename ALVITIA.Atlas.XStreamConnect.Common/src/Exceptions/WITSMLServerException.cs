/*
 * Defines an exception, deriving from ApplicationException, that pairs a message with a short
 * numeric error code.
 */
using System;
using System.Runtime.Serialization;

namespace ALVITIA.Atlas.XStreamConnect.Common.Exceptions
{
    [Serializable]
    public class WITSMLServerException : ApplicationException
    {
        public WITSMLServerException()
        {            
        }

        public WITSMLServerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public WITSMLServerException(string message, short errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Stays 0 after the parameterless or serialization constructor unless it is set here.
        /// </summary>
        public short ErrorCode { get; set; }
    }
}
