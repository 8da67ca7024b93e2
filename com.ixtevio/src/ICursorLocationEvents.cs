namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.InteropServices; 

    /// <summary>
    /// <para>
    /// Callback interface that will be implemented by research client applications and passed to 
    /// CursorLocationEventListener::registerListener(). The CursorLocationEvent will be 
    /// dispatched to the receivers OnReceivedCursorLocationEvent()
    /// method when a CursorLocationEvent is sent from an application about a CursorLocation being changed.
    /// </para>
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Description("Provides callback method for data changed events.")]
    public interface ICursorLocationEvents
    {
        /// <summary>Called when a data changed event is received.</summary>
        [Description("Called when a data changed event is received.")]
        void OnReceivedCursorLocationEvent(CursorLocationEvent @event);
    }
}
