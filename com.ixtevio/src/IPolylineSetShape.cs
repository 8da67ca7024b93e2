/*
 * Declares a shape, on top of IBaseShape, that holds a set of polylines addressed by string id.
 * Polylines can be read all at once, by id, or by intersection with a bounding box, and they can
 * be added, updated and deleted. addPolylines returns the ids, and those ids are what
 * getPolylinesByIds, updatePolylines and deletePolylines take; getPolylineIds lists all current
 * ids. Each method that reads or writes point data also takes a CoordSystem, so the caller states
 * the system of the points sent in or wanted back.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolylineSetShape

	[Description("PolylineSet contains a list of polylines and a set of properties evaluated on the nodes and edges of the polylines.  Polyline is defined as a list of connected  points.  The PolylineSet may contain heterogenous curve types, i.e., a PolylineSet  may contain straight polylines and spline curves.")]
	public interface IPolylineSetShape : IBaseShape
	{
		[Description("Number of polylines.\n@return number of polylines")]
		uint getNumPolylines();

		/// <summary>
		/// When a set mixes time and depth polylines, the Z unit of cs decides which kind comes
		/// back. For example, a cs with a millisecond Z unit returns the time-based polylines.
		/// </summary>
		[Description("Method to return all polylines in the specified coordinate system 'cs'.If 'cs' is null, the polylines will be returned in the native coordinate system. Some PolylineSets can have an UNSPECIFIED_INTERP_DOMAIN (e.g. SeisWorks faults) because the PolylineSet can contain both time and depth-based polylines.  In this case, if the input coordinate system's Z unit is a time unit then time-based polylines will be returned if they exist. If the Z unit is a depth unit then depth-based polylines will be returned if they exist.\n @param cs specifies the coordinate system to return the polyline points in\n @return all polylines\n @throws Exception if invalid input arguments")]
		PolylineData[] getPolylines(CoordSystem cs);

		[Description("Method to retrieve all the polyline identifiers.\n@return array of polyline identifiers")]
		string[] getPolylineIds();

		[Description("Method to retrieve polylines by ids.\n@param ids identifies which polylines to retrieve\n @param cs specify the coordinate system for the returned polyline points\n @return polyline data in the specified coordinate system\n @throws Exception if invalid input arguments")]
		PolylineData[] getPolylinesByIds(string[] ids,	CoordSystem cs);

		/// <summary>
		/// Selection is by intersection, so a polyline that lies only partly inside the box is
		/// still returned.
		/// </summary>
		[Description("Retrieves polylines that intersect with the specified bounding box.The polylines will be returned in the specified coordinate system 'cs'. If the 'cs' is null, the lines will be returned in the native coordinate system.\n @param box defines the bounding box\n @param cs specify the coordinate system for the returned polyline points\n @return polyline data in the specified coordinate system\n @throws Exception if invalid input arguments")]
		PolylineData[] getPolylinesByIntersection(SpatialExtent3d box,	CoordSystem cs);

		[Description("Method to remove polylines.\n@param ids polyline identifiers\n @throws Exception if invalid input arguments")]
		void deletePolylines(string[] ids);

		/// <summary>
		/// The returned ids line up with the input by index. For input [a, b, c], the result [id0,
		/// id1, id2] gives id1 for b, and any id already set on a, b or c has no effect.
		/// </summary>
		[Description("Method to add polylines.\n@param polylines a collection of multiple polylines, the polyline identifier is ignored for the add operation.\n @param cs specify the coordinate system for the input polylines\n @return the identifiers for the new polylines which is ordered based on the ordering of the input polylines\n @throws Exception if invalid input arguments or update not possible")]
		string[] addPolylines(PolylineData[] polylines,	CoordSystem cs);

		/// <summary>
		/// Here the id inside each PolylineData selects the polyline to change, the reverse of
		/// addPolylines, where that id is ignored.
		/// </summary>
		[Description("Method to update polylines.\n@param polylines the polylines to be updated, the PolylineData contains the polyline identifier\n @param cs specify the coordinate system for the input polylines\n @throws Exception if invalid input arguments or update not possible")]
		void updatePolylines(PolylineData[] polylines,	CoordSystem cs);
	}

	#endregion
}
