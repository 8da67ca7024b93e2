/*
 * Declares a named feature made of CoordPoint values. The points are read and replaced as a whole
 * array through getPoints and setPoints. PointFeature is the element type of IPointLayer's
 * features.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPointFeature

	[Description("A feature described by a collection of points.")]
	public interface IPointFeature
	{
		[Description("Returns the name of the feature.")]
		string getName();

		[Description("Sets the name of the feature.\n @param _name The name to be set.")]
		void setName(string name);

		[Description("Returns the points in the feature.")]
		CoordPoint[] getPoints();

		[Description("Sets the points in the feature.\n @param points The points to be set.")]
		void setPoints(CoordPoint[] points);
	}

	#endregion
}
