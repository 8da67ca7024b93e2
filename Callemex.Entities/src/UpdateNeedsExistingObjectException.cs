using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Callemex.Data.Objects;

namespace Callemex.Entities {

    /// <summary>
    /// Special exception class for when an update targets a stored object that does not exist
    /// </summary>
    [Serializable()]
    public sealed class UpdateNeedsExistingObjectException : Exception {

        /// <summary>
        /// Access to the offending object instance
        /// </summary>
        public ICallemexEntity Entity { get; set; }

        /// <summary>
        /// Constructor accepting a message and a target Entity.
        /// </summary>
        public UpdateNeedsExistingObjectException (string message, ICallemexEntity entity) : base(message + " [" + (entity == null ? "" : entity.GetObjectName()) + "]") {
            // The entity name is appended in brackets after the caller's message, so "msg" becomes
            // "msg [Name]". A null entity leaves the brackets empty instead of throwing.
            Entity = entity;
        }

        /// <summary>
        /// Standard constructor accepting a target Entity.
        /// </summary>
        public UpdateNeedsExistingObjectException (ICallemexEntity entity) : base("Non-existing object. [" + (entity == null ? "" : entity.GetObjectName()) + "]") {
            // Uses the same bracketed suffix as the message overload, behind a fixed prefix.
            Entity = entity;
        }
        /// <summary>
        /// Standard constructor (not recommended)
        /// </summary>
        public UpdateNeedsExistingObjectException () { }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public UpdateNeedsExistingObjectException (string message) : base(message) { }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public UpdateNeedsExistingObjectException (string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        UpdateNeedsExistingObjectException (SerializationInfo info, StreamingContext context) :
            base(info, context) { }

        /// <summary>
        /// Serialization support
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData (SerializationInfo info, StreamingContext context) {
            // Only the base state is written; Entity is not added here, so it does not survive a
            // serialization round trip.
            base.GetObjectData(info, context);
        }
    }
}
