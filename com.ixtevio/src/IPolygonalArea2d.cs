/*
 * Declares a polygon with holes, built from Point2d arrays. The outer ring is read and written as
 * a single array. The inner rings are read and written one at a time by index, with their count
 * set separately through setNumInnerBoundaries.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolygonalArea2d

	/// <summary>
	/// Under the on-boundary rule above, a point lying exactly on an inner ring counts as part of
	/// the polygon, not as part of the hole.
	/// </summary>
	[Description("A PolygonalArea is a connected region that is bounded by non-intersecting closed boundaries.\nThe sequence of vertices comprising the outermost boundary are to be placed into the outerBoundary.\nThe innerBoundaries contains a set of sequences of vertices comprising the inner boundaries of each vertex.\nGenerally the boundaries are considered part of the polygon. A vertex that is exactly on the boundary is normally considered in.")]
	public interface IPolygonalArea2d
	{
		[Description("Returns the outer boundary of the polygonal area.")]
		Point2d[] getOuterBoundary();

		[Description("Sets the outer boundary of the polygonal area.")]
		void setOuterBoundary(Point2d[] outerBoundary);

		[Description("Returns the number of inner boundaries in the polygonal area.")]
		int getNumInnerBoundaries();

		[Description("Sets the number of inner boundaries in the polygonal area.")]
		void setNumInnerBoundaries(int numInnerBoundaries);

		/// <summary>
		/// Each inner ring is its own Point2d array, so different rings may have different numbers
		/// of vertices.
		/// </summary>
		[Description("Returns the inner boundary at the given index of the polygonal area.")]
		Point2d[] getInnerBoundary(int index);

		[Description("Sets the inner boundary at the given index of the polygonal area.")]
		void setInnerBoundary(int index,	Point2d[] innerBoundary);
	}

	#endregion
}
