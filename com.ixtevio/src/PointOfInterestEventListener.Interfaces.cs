/*
 * Declares two interfaces for point-of-interest events. The first is a listener that is registered
 * with a Session, can be unregistered, and can fire events. The second is a callback interface,
 * exposed to COM as a dispatch interface, through which each received PointOfInterestEvent is
 * delivered.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	#region Interface: IPointOfInterestEvents

	/// <summary>
	/// InterfaceIsIDispatch exposes this interface to COM clients as dispatch-only, so they bind
	/// OnReceivedPointOfInterestEvent late, by name or dispatch id, rather than through a vtable.
	/// </summary>
	[Description("Provides callback method for point of interest events.")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPointOfInterestEvents
	{
		[Description("Called when a point of interest event is received.")]
		 void OnReceivedPointOfInterestEvent(PointOfInterestEvent pointOfInterestEvent);
	}

	#endregion

	#region Interface: IPointOfInterestEventListener

	[Description("Listener for point of interest events.")]
	public interface IPointOfInterestEventListener
	{
		/// <summary>
		/// Pairs with unregisterListener, which takes no argument. Only registration names the
		/// Session to listen on.
		/// </summary>
		[Description("Registers the point of interest event listener.\n   @param session The session to be used when listening to point of interest events.")]
		void registerListener(Session session);

		[Description("Unregisters the point of interest event listener.")]
		void unregisterListener();

		[Description("Fires a point of interest event.\n   @param pointOfInterestEvent The point of interest event.")]
		void firePointOfInterestEvent(PointOfInterestEvent pointOfInterestEvent);
	}

	#endregion
}
