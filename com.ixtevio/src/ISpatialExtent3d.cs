/*
 * Declares a bounding box as min and max points that share the coordinate system cs. Unlike
 * ISpatialExtent, it offers no intersection test.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("The 3d spatial extent.")]
	public interface ISpatialExtent3d
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("The coordinate system of the 'min' and 'max' points.")]
		CoordSystem cs { get; set; }
		[Description("The minimum point of the extent in the coordinate system.")]
		CoordPoint min { get; set; }
		[Description("The maximum point of the extent in the coordinate system.")]
		CoordPoint max { get; set; }

		#endregion
	}
}
