namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>This interface is the interface for the DataSelection event listener.</summary> 
    [Description("Listener for DataSelection events.")]
    public interface IDataSelectionEventListener
    {
        /// <summary>
        /// Registers the data selection event listener.
        /// @param session The session to be used when listening to data selection events.
        /// </summary>
        [Description("Registers the data selection event listener.\n   @param session The session to be used when listening to data selection events.")]
        void registerListener(Session session);        

        /// <summary>Unregisters the data selection event listener.</summary>
        [Description("Unregisters the data selection event listener.")]
        void unregisterListener();

        /// <summary>
        /// Fires a data selection event.
        /// @param dataSelectionEvent The data selection event.
        /// </summary>
        [Description("Fires a data selection event.\n   @param dataSelectionEvent The data selection event.")]
        void fireDataSelectionEvent(DataSelectionEvent dataSelectionEvent);

        /// <summary>Subscribes to data selection events for the given entity type.</summary>
        [Description("Subscribes to data selection events for the given entity type.")]
        void addEntityType(string entityType);  
    }
}
