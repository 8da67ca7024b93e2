/*
 * Exception type signalling that saving to the database failed, offering the standard empty,
 * message, and message-plus-inner-exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Callemex.Bulk
{
    [Serializable]
    public class SaveToDatabaseFailedException : Exception
    {
        public SaveToDatabaseFailedException()
        {
        }

        public SaveToDatabaseFailedException(string message)
            : base(message)
        {
        }

        public SaveToDatabaseFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Together with the Serializable attribute, lets runtime serialization rebuild the
        /// exception from stored data.
        /// </summary>
        protected SaveToDatabaseFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
