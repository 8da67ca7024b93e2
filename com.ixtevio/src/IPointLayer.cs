/*
 * Declares a named layer that holds an array of PointFeature objects and one CoordSystem set at
 * the layer level. The features are read and replaced as a whole array.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPointLayer

	[Description("A structure for describing a layer with multiple point features.")]
	public interface IPointLayer
	{
		[Description("Returns the name of the layer.")]
		string getName();

		[Description("Sets the name of the layer.")]
		void setName(string name);

		[Description("Returns the coordinate system of the layer.")]
		CoordSystem getCoordinateSystem();

		/// <summary>
		/// IPolylineLayer and IPolygonalArea2dLayer use the same name, coordinate system and
		/// features shape, and differ only in their feature type.
		/// </summary>
		[Description("Sets the coordinate system of the layer.\n@param coordSystem The coordinate system to be set.")]
		void setCoordinateSystem(CoordSystem coordSystem);

		[Description("Returns the features of the layer.")]
		PointFeature[] getFeatures();

		[Description("Sets the features of the layer.\n@param features The features to be set.")]
		void setFeatures(PointFeature[] features);
	}

	#endregion
}
