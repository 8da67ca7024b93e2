/*
 * Callback contract that a receiver implements to be told of wellbore list changes.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace com.ixtevio
{
    /// <summary>
    /// InterfaceIsIDispatch exposes the interface to COM as dispatch-only, so the callback is
    /// reached by late binding through IDispatch rather than through a vtable.
    /// </summary>
    [Description("Provides callback method for data changed events.")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWellBoreListDataChangedEvents
    {
        [Description("Called when a data changed event is received.")]
        void OnReceivedWellBoreListDataChangedEvent(WellBoreListDataChangedEvent @event);
    }
}
