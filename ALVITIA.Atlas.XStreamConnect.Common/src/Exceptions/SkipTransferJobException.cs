/*
 * Defines an exception that carries only a message and an optional inner cause. It derives from
 * Exception rather than ApplicationException, so a catch of ApplicationException does not handle
 * it.
 */
using System;
using System.Runtime.Serialization;

namespace ALVITIA.Atlas.XStreamConnect.Common.Exceptions
{
    [Serializable]
    public class SkipTransferJobException : Exception
    {
        public SkipTransferJobException() { }
        
        public SkipTransferJobException(string message) : base(message) { }

        public SkipTransferJobException(string message, Exception innerException) : base(message, innerException) { }

        public SkipTransferJobException(
            SerializationInfo info, 
            StreamingContext context) : base(info, context) { }       
    }
}
