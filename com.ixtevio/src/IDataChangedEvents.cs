namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.InteropServices; 

    /// <summary>
    /// <para>
    /// Callback interface that will be implemented by research client applications and passed to 
    /// DataChangedEventListener::registerListener(). The DataChangedEvent will be 
    /// dispatched to the receivers OnReceivedDataChangedEvent()
    /// method when a DataChangedEvent is sent from an application about data being changed.
    /// </para>
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Description("Provides callback method for data changed events.")]
    public interface IDataChangedEvents
    {
        /// <summary>Called when a data changed event is received.</summary>
        [Description("Called when a data changed event is received.")]
        void OnReceivedDataChangedEvent(DataChangedEvent @event);
    }

}
