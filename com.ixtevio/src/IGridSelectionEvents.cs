/*
 * Declares the callback for received grid selection events as a dispatch-only COM interface, so
 * COM clients invoke it by name through IDispatch.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Provides callback method for grid selection events.")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IGridSelectionEvents
{
	[System.ComponentModel.Description("Called when a grid selection event is received.")]
		void OnReceivedGridSelectionEvent(GridSelectionEvent GridSelectionEvent);
}
}
