/*
 * Callback interface exposed to COM as a pure dispatch interface, so clients invoke
 * OnReceivedPropertyEvent late-bound through IDispatch.
 */
namespace com.ixtevio {
	using System.Runtime.InteropServices;
	using System.ComponentModel;


	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Description("Provides callback method for property events.")]
	public interface IPropertyEvents {
		[Description("Called when a property event is received.")]
		void OnReceivedPropertyEvent(PropertyEvent PropertyEvent);
	}
}
