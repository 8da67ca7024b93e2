namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>This interface is the interface for the dataChanged event listener.</summary> 
    [Description("Listener for DataChanged events.")]
    public interface IDataChangedEventListener
    {
        /// <summary>
        /// Registers the data changed event listener.
        /// @param session The session to be used when listening to data changed events.
        /// </summary>
        [Description("Registers the data changed event listener.\n   @param session The session to be used when listening to data changed events.")]
        void registerListener(Session session);        

        /// <summary>Unregisters the data changed event listener.</summary>
        [Description("Unregisters the data changed event listener.")]
        void unregisterListener();

        /// <summary>
        /// Fires a data changed event.
        /// @param DataChangedEvent The data changed event.
        /// </summary>
        [Description("Fires a data changed event.\n   @param DataChangedEvent The data changed event.")]
        void fireDataChangedEvent(DataChangedEvent DataChangedEvent);

        /// <summary>Subscribes to data changed events for the given entity type.</summary>
        [Description("Subscribes to data changed events for the given entity type.")]
        void addEntityType(string entityType);

        /// <summary>Returns the event types names subscribed to by this listener.</summary>      
        [Description("Returns the event type names subscribed to by this listener.")]
        string[] getEventTypes();      
    }
}
