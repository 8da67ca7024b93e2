/*
 * Declares what a single 2D seismic line geometry must provide, on top of ISeismicGeometry. A line
 * is addressed by zero-based trace positions, and getNumPositions gives the upper bound. The
 * position arguments of getAnnotations and getExtent must stay inside that bound.
 * getLineGeometry2dSet links the line back to its container. getAnnotations and getExtent both
 * turn a span of positions into x/y in a coordinate system the caller chooses, and use the line's
 * own map system when that argument is null. The Description attributes hold the documentation and
 * can be read at run time through System.ComponentModel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: ILineGeometry2d

	[Description("LineGeometry's (2D Lines) which are associated with 2d data entities such as PostStack2d.")]
	public interface ILineGeometry2d : ISeismicGeometry
	{
		/// <summary>
		/// The result is a uint count. For example, a line with 2000 positions returns 2000 and has
		/// valid positions 0 through 1999. A line with zero positions leaves no valid startPosition
		/// or endPosition for getAnnotations or getExtent.
		/// </summary>
		[Description("Returns the maximum number of annotations that exist for the 2D line which is also the maximum number of traces that can exist for the line. The position values are zero-based so the first position on the 2D line is zero and the last position is represented as getNumPositions()-1.")]
		uint getNumPositions();

		/// <summary>
		/// Returns the same kind of container whose getLineGeometry2ds lists its lines, so callers
		/// can move from a set to its lines and from a line back to its set.
		/// </summary>
		[Description("Return the containing lineGeometry2dSet")]
		LineGeometry2dSet getLineGeometry2dSet();

		/// <summary>
		/// Positions are uint, so they cannot be negative. To reverse the line, pass a
		/// startPosition larger than endPosition: on a 2000-position line, start 1999 and end 0
		/// walk the line backward. The returned Line2dAnnotationCoordinates is the same type that
		/// createLineGeometry2d takes as navigationData, so a tolerance-0 read gives one entry per
		/// trace in that shape.
		/// </summary>
		[Description("Return the annotations for this line between start and end positions, using the specified coordinate system, according to a depopulation algorithm controlled by tolerance and toleranceUnit. \n@param system specifies the coordinate system for the returned x/y data.  Valid system can be MapSystem or GeographicSystem.  When left null, returned x/y will use the LineGeometry's native MapSystem of the \n@param startPosition the beginning line position, 0 <= startPosition < getNumPositions() \n@param endPosition the ending line position, 0 <= endPosition < getNumPositions()  The startPosition can be greater than the endPosition to reverse the line ordering. \n@param tolerance depopulation argument: the maximum distance to the 'ideal' point location (calculated from its neighboring points) for a point to be considered 'within the line'. By using a tolerance greater than 0 one may often reduce the number of annotation points required to approximate the 2D line geometry by several orders of magnitude. ***************** For example, with a  LineGeometry2d that has 2000 traces one would have a return sequence of 2000 annotation structs (if tolerance=0). But by specifying a tolerance of 25 meters one may only get a return sequence of 50  annotations (the actual number returned will be a function of the irregularity of trace positions along the line). In this example it would then be possible for a client application to reconstruct the map x.y position of any of the 2000 traces by linear interpolation from the 50 annotation locations with an error of no greater than 25 meters.  By using a tolerance greater than 0, one approximates the detailed 2D line geometry with a series of straight line segments. Client applications that wish to post line geometries on a basemap or display 2D seismic lines in a 3D view will commonly use this approximation. ***************** No depopulation is done if tolerance is 0. 0 tolerance will return all trace annotations, regardless missing x/y values. Tolerance greater than 0 will not return annotations with missing x/y values. This means if  the trace with missing x/y is between two 'complete' traces, it will be included in one of  the lines; otherwise, it will be discarded.  If no trace has complete x/y value, a EpDataStore::StoreException will be thrown, indicating  that depopulation is inappropriate for the line.  If startIndex or endIndex happen to fall in traces with invalid (x,y), the maximum range  that's within the original one with both indice' (x,y) valid will be used, unless there's  no trace in between that has valid (x,y), in which case a EpTypes::BadArgumentsException  will be thrown. Tolerance less than 0 is invalid and EpTypes::BadArgumentsException will be thrown. \n@param toleranceUnit the linear unit tolerance is represented in. When left null, the  horizontal unit of the input system will be used; if system is also null, or the system is  not a mapSystem, tolerance will be using the horizontal unit of default LineGeometry2d system. \n@return sequence that contains x/y, trace#, CDP and shotPoint information,  where the x/y will be in the input system, or default system if input is null. \n@throws Exception if bad input arguments or a data store error.")]
		Line2dAnnotationCoordinates getAnnotations(CoordSystem system, uint startPosition, uint endPosition, float tolerance, Unit toleranceUnit);

		/// <summary>
		/// Returns exactly four corners in the order listed. Index 0, (start X, start Y), and index
		/// 2, (end X, end Y), are opposite corners of the bounding rectangle. There is no tolerance
		/// or depopulation here, unlike getAnnotations.
		/// </summary>
		[Description("Returns the LineGeometry2d's extent between the startPosition and endPosition in the input coordinate system. This extent is returned in the form of an array of points (total 4). This is the minimum/maximum possible extents which the line is bounded. <P> For example, in case of MapSystem, the points are returned in the following order: <ul> <li>(start X, start Y) <li>(end   X, start Y) <li>(end   X, end   Y) <li>(start X, end   Y) </ul> <P> \n@param cs the coordinate system the returned x/y data is based on. Only MapSystem and geographic systems are valid cs types. SeismicBinGridCoordSystem is not allowed here If cs is null, it will return extent in the LineGeometry2d's MapSystem. \n@return the extent in specified coordinate system \n@throws Exception if invalid input arguments or for unknown transformation errors.")]
		CoordinateArray getExtent(CoordSystem cs, uint startPosition, uint endPosition);
	}

	#endregion
}
