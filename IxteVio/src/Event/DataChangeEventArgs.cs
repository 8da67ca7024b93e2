using System;  

namespace IxteVio.Event
{
    /// <summary>
    /// A common event type used to transfer a data change event from an IxteVio
    /// aware application to listeners that have registered for notice of
    /// DataChangeEvents.
    /// </summary>
    public abstract class DataChangeEventArgs
    :   IxteVioEventArgs
    {

        /// <summary>
        /// The IxteVio.Data.IDataSourceDefinition that contains the changed
        /// key(s).
        /// </summary>
        public abstract IxteVio.Data.IDataSourceDefinition DataSource {get;}


        /// <summary>
        /// Derived events supply the project that holds the changed keys.
        /// </summary>
        public abstract IxteVio.Data.IProjectDefinition Project { get; }

        /// <summary>
        /// The IxteVio.Metamodel.IModel that describes the type of data
        /// referenced by the changed key(s).
        /// </summary>
        public abstract IxteVio.Metamodel.IModel Model {get;}


        /// <summary>
        /// The IxteVio.Event.ChangeType for this DataChangeEvent.
        /// </summary> 
        public abstract ChangeType ChangeType {get;}

        /// <summary>
        /// The IxteVio.Data.IDataKey(s) that have been changed.
        /// </summary>
        public abstract IxteVio.Data.IDataKey[] Keys {get;}

        /// <summary>
        /// The IxteVio.Metamodel.IAttributeDefinition(s) of interest for the
        /// changed IxteVio.Data.IDataKeys.
        /// </summary>
        public abstract IxteVio.Metamodel.IAttributeDefinition[] Attributes {get;}


        /// <summary>
        /// The IxteVio.Metamodel.IEntityDefinition of the changed key(s).
        /// </summary>
        public abstract IxteVio.Metamodel.IEntityDefinition ChangedEntity {get;}


        /// <summary>
        /// Create a <code>DataChangeEvent</code> object with the specified
        /// sender, host, and metadata.  The local host name and host type will be
        /// populated by default information available from the
        /// <code>IxteVio</code> class and its associated services.
        /// </summary>
        /// 
        /// <param name="senderId">
        /// ID of the object on which the Event initially occurred.
        /// </param>
        /// <param name="galrinia">
        /// <code>IxteVio</code> instance that should be associated
        /// with this object.  May be null.
        /// </param>
        /// <param name="metadata">
        /// Additional metadata to be transmitted with this event (e.g., the
        /// IxteVio.Data.IDataKeys that have been changed).
        /// </param>
        /// <param name="eventPortal">
        /// The IxteVio.Event.EventPortal associated with this object.
        /// May be null.
        /// </param>
        protected internal DataChangeEventArgs(
            string senderId, IIxteVio galrinia, string metadata,
            IEventPortal eventPortal)
        : base(senderId, galrinia, metadata, eventPortal)
        {
        }


        /// <summary>
        /// Create a <code>DataChangeEvent</code> object with the specified
        /// sender, timestamp, sender name, host, host type, and metadata.
        /// Currently used by <code>EventPortal</code> instances when receiving an
        /// event from another process.
        /// </summary>
        /// 
        /// <param name="senderId">
        /// ID of the object on which the Event initially occurred.
        /// </param>
        /// <param name="galrinia">
        /// <code>IxteVio</code> instance that should be associated
        /// with this object.
        /// </param>
        /// <param name="timeStamp">
        /// Time at which the event should be considered to have occurred.
        /// </param>
        /// <param name="senderName">
        /// Name of the object which initially caused the event (e.g. the name 
        /// of the well being edited, the name of the application causing the
        /// change, etc.)
        /// </param>
        /// <param name="hostName">
        /// Name of the object which currently owns or controls the object whose
        /// ID is senderId (Unused, should always be "".)
        /// </param>
        /// <param name="hostType">
        /// Type of the object which currently owns or controls the object whose
        /// ID is senderId. For a <code>DataChangeEvent</code>, this should
        /// always contain "DataChangePortal".
        /// </param>
        /// <param name="metadata">
        /// Additional metadata to be transmitted with this event (e.g., the
        /// IxteVio.Data.IDataKeys that have been changed).
        /// </param>
        /// <param name="sendingPortalId">
        /// ID of the <code>EventPortal</code> delivering the event, if any.
        /// </param>
        /// <param name="eventPortal">
        /// The IxteVio.Event.EventPortal associated with this object;
        /// should contain the same value as sendingPortalId.  May be null.
        /// </param>
        protected internal DataChangeEventArgs(
            string senderId, IIxteVio galrinia,
            DateTime timeStamp, string senderName, string hostName,
            string hostType, string metadata,
            String sendingPortalId, IEventPortal eventPortal)
        :    base(senderId, galrinia, timeStamp, senderName, hostName, hostType,
                    metadata, sendingPortalId, eventPortal)
        {
        }
    }
}
