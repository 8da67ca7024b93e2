namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.InteropServices; 

    /// <summary>
    /// <para>
    /// Callback interface that will be implemented by research client applications and passed to 
    /// DataSelectionEventListener::registerListener(). The DataSelectionEvent will be 
    /// dispatched to the receivers OnReceivedDataSelectionEvent()
    /// method when a DataSelectionEvent is sent from an application about data being selected.
    /// </para>
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Description("Provides callback method for data selection events.")]
    public interface IDataSelectionEvents
    {
        /// <summary>Called when a data selection event is received.</summary>
        [Description("Called when a data selection event is received.")]
        void OnReceivedDataSelectionEvent(DataSelectionEvent @event);
    }

}
