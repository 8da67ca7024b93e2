/*
 * Declares the raw arrays that describe a well path: x and y offsets from the well datum plus up
 * to three depth measures, all stored as FloatQuantities.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPathData

	/// <summary>
	/// For example, a path sampled at 3 stations with measured depth only has xoffset, yoffset and
	/// md each of length 3, and tvd and time of length 0. An md of length 4 would break the
	/// matched-array rule.
	/// </summary>
	[Description("A raw data representation of a well's path:\n@property xoffset x offset from the well datum.\n@property yoffset y offset from the well datum.\n@property tvd Vertical depth positive downward from the well datum.\n@property md Measured depth positive downward from the well datum.\n@property time Time depth positive downward from the well datum.\nThe sequences contained in this structure are 'matched array', where the number of elements in each must be the same unless the array is not used, in which case it must be zero length. The xoffset and yoffset values are always required, as well as one of the 3 depth arrays.")]
	public interface IPathData
	{
		[Description("x offset from the well datum.")]
		FloatQuantities xoffset { get; set; }

		[Description("y offset from the well datum.")]
		FloatQuantities yoffset { get; set; }

		[Description("Vertical depth positive downward from the well datum.")]
		FloatQuantities tvd { get; set; }

		[Description("Measured depth positive downward from the well datum.")]
		FloatQuantities md { get; set; }

		[Description("Time depth positive downward from the well datum.")]
		FloatQuantities time { get; set; }
	}

	#endregion
}
