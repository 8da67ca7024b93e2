/*
 * Declares a range of regularly spaced float values, described by its start, end and step, with a
 * read-only count.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: INumericRange

	[Description("Describes an ordered set of regularly-spaced floating-point values.")]
	public interface INumericRange
	{
		[Description("The starting number in the ordered set.\n")]
		float start { get; set; }

		[Description("The ending number in the ordered set.\n")]
		float end { get; set; }

		[Description("The delta of in the ordered set.\n")]
		float delta { get; set; }

		/// <summary>
		/// Has no setter, so callers of this interface can set start, end and delta but can only
		/// read count. It is a float, not an integer type.
		/// </summary>
		[Description("The total number of points represented.\n")]
		float count { get; }
	}

	#endregion
}
