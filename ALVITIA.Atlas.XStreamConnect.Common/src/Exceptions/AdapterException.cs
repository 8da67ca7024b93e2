/*
 * Defines an exception for adapter failures that can record which connection failed. The two
 * constructors that take an AdapterBase copy its ConnectionId and Name into the exception; the
 * other constructors leave ConnectionId as Guid.Empty and ConnectionName null.
 */
using System;
using System.Runtime.Serialization;
using ALVITIA.Atlas.XStreamConnect.Common.Adapter;

namespace ALVITIA.Atlas.XStreamConnect.Common.Exceptions
{
    [Serializable]
    public class AdapterException : ApplicationException
    {
        public AdapterException()
        {            
        }

        public AdapterException(string message): base(message)
        { 
        }

        public AdapterException(string message, Exception innerException): base(message, innerException)
        {
        }

        public AdapterException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The adapter must not be null, because reading its ConnectionId would throw
        /// NullReferenceException before this exception is built.
        /// </summary>
        public AdapterException(AdapterBase adapter, string message) : base(message)
        {
            ConnectionId = adapter.ConnectionId;
            ConnectionName = adapter.Name;
        }

        public AdapterException(AdapterBase adapter, string message, Exception innerException) : base(message, innerException)
        {
            ConnectionId = adapter.ConnectionId;
            ConnectionName = adapter.Name;
        }

        public Guid ConnectionId { get; set; }
        public string ConnectionName { get; set; }
    }
}
