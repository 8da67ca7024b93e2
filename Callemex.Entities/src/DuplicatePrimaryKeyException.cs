using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Callemex.Data.Objects;

namespace Callemex.Entities {

    /// <summary>
	/// Special exception class for when a stored object based on IKingdomObject could not be saved due to a Primary Key conflict
	/// </summary>
    [Serializable()]
    public sealed class DuplicatePrimaryKeyException : Exception {

        /// <summary>
        /// Must be static because it builds the message before the base constructor runs, when no
        /// instance state is usable yet.
        /// </summary>
        static string ComposeNaturalKeyMessage (ICallemexEntity entity) {
            // A null entity gives a message with no name or key text instead of throwing here.
            if (entity == null) return string.Empty;
            string re = "Duplicate natural keys when saving " + entity.GetObjectName() + ".\n";
            re += entity.NaturalKeyNames + " = ";
            // Drops the first and last character of the value list, so a 7-character value
            // contributes its 5 inner characters.
            if (entity.NaturalKeyValues.Length > 0)
                re += entity.NaturalKeyValues.Substring(1, entity.NaturalKeyValues.Length - 2);
            return re;
        }

        /// <summary>
        /// Access to the offending object instance
        /// </summary>
        public ICallemexEntity Entity { get; set; }

        /// <summary>
        /// Standard constructor accepting a target entity
        /// </summary>
        /// <param name="entity">The entity that could not be saved.</param>
        public DuplicatePrimaryKeyException(ICallemexEntity entity) : base(ComposeNaturalKeyMessage(entity)) {
            // Set after the base call, so the message already holds the key text when Entity is
            // assigned.
            Entity = entity;
        }

        /// <summary>
        /// Standard constructor (not recommended)
        /// </summary>
        public DuplicatePrimaryKeyException() {}

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public DuplicatePrimaryKeyException(string message) : base(message) { }


        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public DuplicatePrimaryKeyException (string message, Exception inner) : base(message, inner) {}

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        DuplicatePrimaryKeyException(SerializationInfo info, StreamingContext context): 
            base(info, context) {}

        /// <summary>
        /// Serialization support
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Only the base state is written; Entity is not stored, so a deserialized instance has
            // no Entity.
            base.GetObjectData(info, context);
        }
    }
}
