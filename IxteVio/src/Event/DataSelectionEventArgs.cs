using System;
using IxteVio.Data;
using IxteVio.Metamodel;

namespace IxteVio.Event {

    /// <summary>
    /// Event args object that is used to fire DataSelection type events
    /// </summary>
    public abstract class DataSelectionEventArgs : IxteVioEventArgs, IUserEvent {

        /// <summary>
        /// The model that the data objects touched by the event maps to in the current project.
        /// </summary>
        public abstract IModel Model { get; }

        /// <summary>
        /// The keys of all objects of interest to the application in the event.
        /// </summary>
        public abstract IDataKey[] Keys { get; }

        /// <summary>
        /// Keys filtered to return only the keys for objects that are of the
        /// given entity type, or all keys if the entity type is null.
        /// </summary>
        /// <param name="entity">Entity from which to find keys</param>
        /// <returns>Only those keys that are valid for the given entity</returns>
        public abstract IDataKey[] GetKeysForEntity(IEntityDefinition entity);

        /// <summary>
        /// The constructor used by IxteVio to create this type of free form event.
        /// </summary>
        /// <param name="senderId">Appplication specific unique identifier for the event sender.</param>
        /// <param name="galrinia">IxteVio object reference needed to support this event.</param>
        /// <param name="metadata">Event specific metdata (if any) that is being sent.</param>
        /// <param name="eventPortal">An object reference to the IEventPortal that will send the event</param>
        protected internal DataSelectionEventArgs(String senderId, IIxteVio galrinia, String metadata, IEventPortal eventPortal)
            : base(senderId, galrinia, metadata, eventPortal) {
        }

        /// <summary>
        /// The constructor used by IxteVio to re-create an event received from another application.
        /// </summary>
        /// <param name="senderId">Appplication specific unique identifier for the event sender.</param>
        /// <param name="galrinia">IxteVio object reference needed to support this event.</param>
        /// <param name="timeStamp">The string value of a Calendar timestamp that was taken by sender.</param>
        /// <param name="senderName">Name of application/user that sent the event.</param>
        /// <param name="hostName">Hostname of the sending application.</param>
        /// <param name="hostType">Hostectype of the sending application.</param>
        /// <param name="metadata">Event specific metdata (if any) that is being sent.</param>
        /// <param name="sendingPortalId">ID of IEventPortal implementation that sent the event.</param>
        /// <param name="eventPortal">An object reference to the IEventPortal that will send the event</param>
        protected internal DataSelectionEventArgs(
            String senderId, IIxteVio galrinia, DateTime timeStamp, String senderName,
            String hostName, String hostType, String metadata, String sendingPortalId
            , IEventPortal eventPortal)
            : base(senderId, galrinia, timeStamp, senderName, hostName, hostType, metadata, sendingPortalId, eventPortal) {
        }
    }
}
