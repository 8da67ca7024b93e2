/*
 * Ties a listener to a Session. registerListener receives the session, while unregisterListener
 * takes no argument, so the listener must keep what was passed at registration.
 * fireGridSelectionEvent hands one event to it.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Listener for grid selection events.")]
public interface IGridSelectionEventListener
{
	[System.ComponentModel.Description("Registers the grid selection event listener.\n   @param session The session to be used when listening to grid selection events.")]
		void registerListener(Session session);
	[System.ComponentModel.Description("Unregisters the grid selection event listener.")]
	void unregisterListener();
	[System.ComponentModel.Description("Fires a grid selection event.\n   @param GridSelectionEvent The grid selection event.")]
		void fireGridSelectionEvent(GridSelectionEvent GridSelectionEvent);
}
}
