using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.EventHandler
{
    /// <summary>
    /// ExceptionOccurred EventArgs
    /// </summary>
    [Serializable]
    public class ExceptionOccurredEventArgs : EventArgs
    {
        /// <summary>
        /// ExceptionOccurredEventArgs constructor ...
        /// </summary>
        public ExceptionOccurredEventArgs(bool isFatal, Exception exception, string ConnectionName, ExceptionSource ExceptionSource)
        {
            IsFatal = isFatal;
            Exception = exception;
            this.ConnectionName = ConnectionName;
            // Both assignments need this. because the parameters share the property names; without
            // it each would assign the parameter to itself.
            this.ExceptionSource = ExceptionSource;
        }

        /// <summary>
        /// Exception on the event
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// True if the exception is fatal, otherwise False
        /// </summary>
        public bool IsFatal { get; set; }

        /// <summary>
        /// Connection name of the current connection.
        /// </summary>
        public String ConnectionName { get; set; }

        /// <summary>
        /// Exception Source ...
        /// </summary>
        public ExceptionSource ExceptionSource { get; set; }
    }
}
