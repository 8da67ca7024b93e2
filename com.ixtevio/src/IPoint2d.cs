/*
 * Declares a plain pair of double x/y values with no coordinate system attached, so any system
 * must be tracked alongside the point.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPoint2d

	[Description("A point in 2D space.\nNo meaning should be attributed to the x and y field names other than they represent values within some unspecified coordinate space.")]
	public interface IPoint2d
	{
		[Description("The x attribute of the point.")]
		double x { get; set; }

		[Description("The y attribute of the point.")]
		double y { get; set; }
	}

	#endregion
}
