/*
 * Describes one trace index: its kind, its range from minIndex to maxIndex, its step, and whether
 * its values move in one direction only.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Contains information about a trace index.\n@property kind The kind of index.\n@property increment The increment of the index (0 if unevenly sampled.)\n@property minIndex The minimum index value.\n@property maxIndex The maximum index value.\n@property monotonic true if the index is monotonic.")]
public interface IIndexInfo
{
	[System.ComponentModel.Description("The kind of index.")]
IndexKind kind{get;set;}

	/// <summary>
	/// Zero flags uneven sampling, so check it before dividing by it; an even index from 0 to 100
	/// at step 4 holds (100 - 0) / 4 + 1 = 26 samples.
	/// </summary>
	[System.ComponentModel.Description("The increment of the index (0 if unevenly sampled.)")]
FloatQuantity increment{get;set;}

	[System.ComponentModel.Description("The minimum index value.")]
FloatQuantity minIndex{get;set;}

	[System.ComponentModel.Description("The maximum index value.")]
FloatQuantity maxIndex{get;set;}

	/// <summary>
	/// Marshaled as a single byte on both get and set.
	/// </summary>
	[System.ComponentModel.Description("true if the index is monotonic.")]
bool monotonic{[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get;[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set;}

}
}
