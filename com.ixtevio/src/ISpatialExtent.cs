/*
 * Declares a bounding box held as a minimum and a maximum point in one coordinate system, plus a
 * test that classifies a coordinate against the box.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("The spatial extent of a geometric shape represents the bounding box of the shape.")]
	public interface ISpatialExtent
	{

		#region Methods

		/// <summary>
		/// The answer is an enum value rather than a bool, so callers branch three ways: inside,
		/// outside, or on the edge.
		/// </summary>
		[Description("Checks if a coordinate is inside, outside or 'on the edge of' the 'extent' of this SpatialExtent object. The result will is returned as a CoordSystemIntersectionType (enum) type.\n @param coord: the input coordinate.")]
		CoordSystemIntersectionType intersect(Coordinate coord);

		#endregion

		#region Instance Fields

		[Description("The coordinate system.")]
		CoordSystem cs { get; set; }
		[Description("The min point of the extent of coordinate system.")]
		CoordPoint minimum { get; set; }
		[Description("The max point of the extent of coordinate system.")]
		CoordPoint maximum { get; set; }

		#endregion
	}
}
