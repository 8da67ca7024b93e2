/*
 * Extends IGeologicFeature with a check for an uninitialized remote object and a kind string.
 * isNil's bool is marshaled as one byte for unmanaged callers.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("A geologic boundary representing the interface between two strata or an unconformity.When a horizon is removed from the data store, all of its representations will be removed as well.")]
public interface IHorizon : IGeologicFeature
{
	[System.ComponentModel.Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isNil();
		string getKind();
}
}
