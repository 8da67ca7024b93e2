/*
 * Declares one polyline as a string identifier plus an ordered array of CoordPoint vertices.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolylineData

	[Description("A polyline data structure contains an id and a list of connected vertices.")]
	public interface IPolylineData
	{
		/// <summary>
		/// IPolylineSetShape.addPolylines ignores this id, while updatePolylines uses it to find
		/// the polyline to change.
		/// </summary>
		[Description("Unique polyline identifier.")]
		string id { get; set; }

		[Description("Collection of points that comprise the polyline.")]
		CoordPoint[] vertices { get; set; }
	}

	#endregion
}
