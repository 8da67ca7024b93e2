/*
 * Listener lifecycle: registerListener binds it to a session, firePropertyEvent delivers an event,
 * and unregisterListener, taking no session, ends the earlier registration.
 */
namespace com.ixtevio {
	using System.ComponentModel;

	[Description("Listener for property events.")]
	public interface IPropertyEventListener {
		[Description("Registers the Property Event listener.\n @param session The session to be used when listening to Property Events.")]
		void registerListener(Session session);

		[Description("Unregisters the Property Event listener.")]
		void unregisterListener();

		[Description("Fires a Property Event.\n @param PropertyEvent The Property Event.")]
		void firePropertyEvent(PropertyEvent PropertyEvent);
	}
}
