/*
 * Declares a named layer that holds an array of PolygonalArea2dFeature objects and one CoordSystem
 * set at the layer level.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolygonalArea2dLayer

	[Description("A structure for describing a layer with multiple polygonal area features.")]
	public interface IPolygonalArea2dLayer
	{
		[Description("Returns the name of the layer.")]
		string getName();

		[Description("Sets the name of the layer.\n@param name The name to be set.")]
		void setName(string name);

		/// <summary>
		/// The coordinate system applies to the whole layer. The Point2d vertices inside its
		/// polygons carry only x and y, with no coordinate system of their own.
		/// </summary>
		[Description("Returns the coordinate system of the layer.")]
		CoordSystem getCoordinateSystem();

		[Description("Sets the coordinate system of the layer.\n@param coordSystem The coordinate system to be set.")]
		void setCoordinateSystem(CoordSystem coordSystem);

		[Description("Returns the features of the layer.")]
		PolygonalArea2dFeature[] getFeatures();

		[Description("Sets the features of the layer.\n@param features The features to be set.")]
		void setFeatures(PolygonalArea2dFeature[] features);
	}

	#endregion
}
