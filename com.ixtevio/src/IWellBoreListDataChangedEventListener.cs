/*
 * Lifecycle for receiving wellbore list change events: registerListener binds the listener to a
 * session, and fireWellBoreListDataChangedEvent delivers one event. unregisterListener takes no
 * session argument.
 */
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("Listener for WellBoreListDataChanged events.")]
    public interface IWellBoreListDataChangedEventListener
    {
        [Description("Registers the data changed event listener.\n   @param session The session to be used when listening to data changed events.")]
        void registerListener(Session session);

        [Description("Unregisters the data changed event listener.")]
        void unregisterListener();

        [Description("Fires a data changed event.\n   @param WellBoreListDataChangedEvent The data changed event.")]
        void fireWellBoreListDataChangedEvent(WellBoreListDataChangedEvent WellBoreListDataChangedEvent);
    }
}
