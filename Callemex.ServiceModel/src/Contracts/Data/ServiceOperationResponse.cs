using System;
using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// This type encapsulates information about an exception that occurred on the service.
    /// It is used as the response type from all service methods.
    /// </summary>
    [DataContract]
    public class ServiceOperationResponse : IExtensibleDataObject
    {
        /// <summary>
        /// Not a data member, so only Message, ErrorType and IsSuccess go across the wire.
        /// </summary>
        Exception _error;
        /// <summary>
        /// Starts as true, so a response with no error reports success.
        /// </summary>
        bool _isSuccess = true;

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        public Exception Error
        {
            get { return _error; }
            set
            {
                _error = value;

                // Setting the error to null does not clear Message or ErrorType. It also does not
                // set IsSuccess back to true.
                if (_error != null)
                {
                    Message = _error.Message;
                    // Only the short type name is sent, e.g. "TimeoutException", not the full name
                    // with namespace.
                    ErrorType = _error.GetType().Name;
                    IsSuccess = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the exception message.
        /// </summary>
        /// <value>The message.</value>
        [DataMember]
        public string Message { get; internal set; }

        /// <summary>
        /// Gets or sets the type of the exception.
        /// </summary>
        /// <value>The type of the error.</value>
        [DataMember]
        public string ErrorType { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is success.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is success; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsSuccess { get { return _isSuccess; } internal set { _isSuccess = value; } }

        /// <summary>
        /// Gets or sets the extension data. Not currently used. Required for the IExtensibleDataObject interface.
        /// </summary>
        /// <value>The extension data.</value>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
