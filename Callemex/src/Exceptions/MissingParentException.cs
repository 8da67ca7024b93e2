/*
 * Exception with the usual three constructors plus the constructor that rebuilds an instance from
 * serialized data, so it can cross serialization boundaries.
 */
using System;
using System.Runtime.Serialization;
namespace Callemex.Exceptions
{
    [Serializable()]
    public sealed class MissingParentException : Exception
    {
        public MissingParentException():base()
        {

        }

        public MissingParentException(string message):base(message)
        {

        }
        public MissingParentException(string message, Exception inner):base(message,inner)
        {

        }
        /// <summary>
        /// Private because the class is sealed; called only during deserialization.
        /// </summary>
        MissingParentException(SerializationInfo info, StreamingContext context):base(info, context)
        {

        }
    }
}
