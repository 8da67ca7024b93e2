/*
 * Declares a named areal feature that holds an array of PolygonalArea2d values, so a feature made
 * of separate pieces can keep one polygon per piece.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolygonalArea2dFeature

	[Description("An areal feature, described using polygons.")]
	public interface IPolygonalArea2dFeature
	{
		[Description("Returns the name of the feature.")]
		string getName();

		[Description("Sets the name of the feature.")]
		void setName(string name);

		[Description("Returns the polygonal area collection in the feature.")]
		PolygonalArea2d[] getAreas();

		[Description("Sets the polygonal area collection in the feature.")]
		void setAreas(PolygonalArea2d[] areas);
	}

	#endregion
}
