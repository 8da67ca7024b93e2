/*
 * Carries one grid selection as an event: a grid name, four corner points in a stated coordinate
 * system, and a two-dimensional float array of Z values with its unit and null marker. The corners
 * can be handled one at a time through the corner properties or all four together through
 * getExtent and setExtent. Row and column counts have only getters on this interface. send takes
 * just the channel to publish on.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Provides methods to access data in a grid selection event.")]
public interface IGridSelectionEvent : IEvent
{
	[System.ComponentModel.Description("The name of the grid in the grid selection event.")]
string gridName{get;set;}

	/// <summary>
	/// The four parameters are neither out nor ref, so the caller passes in existing point objects
	/// rather than receiving new ones.
	/// </summary>
	[System.ComponentModel.Description("Returns the corner points of the grid in the grid selection event.\n  @param p1 the XY coordinates of the point at (0,      0).\n  @param p2 the XY coordinates of the point at (maxRow, 0).\n  @param p3 the XY coordinates of the point at (maxRow, maxCol).\n  @param p4 the XY coordinates of the point at (0,      maxCol).\n")]
		void getExtent(CoordPoint p1, CoordPoint p2, CoordPoint p3, CoordPoint p4);
	/// <summary>
	/// Takes the same four points in the same order as getExtent, so points read from one event can
	/// be handed straight to another event's setExtent.
	/// </summary>
	[System.ComponentModel.Description("Sets the corner points of the grid in the grid selection event.\n  @param p1 the XY coordinates of the point at (0,      0).\n  @param p2 the XY coordinates of the point at (maxRow, 0).\n  @param p3 the XY coordinates of the point at (maxRow, maxCol).\n  @param p4 the XY coordinates of the point at (0,      maxCol).\n")]
		void setExtent(CoordPoint p1, CoordPoint p2, CoordPoint p3, CoordPoint p4);
	[System.ComponentModel.Description("The value of the 1st corner point..")]
CoordPoint corner1{get;set;}

	[System.ComponentModel.Description("The value of the 2nd corner point..")]
CoordPoint corner2{get;set;}

	[System.ComponentModel.Description("The value of the 3rd corner point..")]
CoordPoint corner3{get;set;}

	[System.ComponentModel.Description("The value of the 4th corner point..")]
CoordPoint corner4{get;set;}

	[System.ComponentModel.Description("The value of the coordinate system in the grid selection event.")]
CoordSystem coordinateSystem{get;set;}

	/// <summary>
	/// Column-major count example: 3 rows by 2 columns gives 6 values, rows 0 to 2 of column 0
	/// first, then rows 0 to 2 of column 1.
	/// </summary>
	[System.ComponentModel.Description("The Z values of the grid and their unit in the grid selection event.\nThe array contains numColumns * numRows values in column major order.")]
FloatDataArray2d zValues{get;set;}

	/// <summary>
	/// Unlike most members here it has no setter, and neither does numCols, so the grid size cannot
	/// be assigned through these properties.
	/// </summary>
	[System.ComponentModel.Description("The number of rows in the grid selection event.")]
		uint  numRows{get;}

	[System.ComponentModel.Description("The number of columns in the grid selection event.")]
		uint  numCols{get;}

	[System.ComponentModel.Description("The unit of the Z values in the grid selection event.")]
Unit zUnit{get;set;}

	/// <summary>
	/// A float, matching the float grid in zValues, whereas IGrid2dValues uses a double for its
	/// null marker.
	/// </summary>
	[System.ComponentModel.Description("The value that represents null Z value in the grid selection event.")]
float nullValue{get;set;}

	/// <summary>
	/// The channel is the only argument, so the grid name, corners, coordinate system and Z values
	/// must already be on the event when this is called.
	/// </summary>
	[System.ComponentModel.Description("Sends the event using the specified event channel.\nThis send method will filter out NULL values and will break up the event\nto multiple pieces before sending it. Using this sending method is recommended\nfor large grids.")]
	void send(EventChannel channel);
}
}
