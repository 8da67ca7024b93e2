/*
 * Adds the 3D survey grid to the base geometry. It covers the grid's size in inlines and
 * crosslines, its corner extent in any coordinate system, and two bin-grid systems tied to the
 * survey's time and depth map systems. The two systems share the grid and differ in vertical sign,
 * so Z values taken from one do not carry over unchanged to the other.
 */
#pragma warning disable 1591
namespace com.ixtevio
{
  using System.ComponentModel;

  [System.ComponentModel.Description("SeismicGeometry's (3D surveys) which are associated with 3d entities such as PostStack3d.  ")]
  public interface ISeismicGeometry3d : ISeismicGeometry
  {
    /// <summary>
    /// Time grows downward, so a sample 2000 ms below time zero has Z = +2000 in this system.
    /// </summary>
    [System.ComponentModel.Description("Returns the SeismicBinGridSystem referenced to the survey's map time coordinate system. The 'referenced' XYT map system is created as zPositiveDown because the third axis is time which means for seismic volumes the times will always be positive. This is consistent with how the XYT coordinate systems are created for the EpiWell objects. @Return The survey's 'time' SeismicBinGridSystem. ")]
    SeismicBinGridSystem getSeismicBinGridTimeCS();
    /// <summary>
    /// Depth is elevation here, so a point 1500 m below the datum has Z = −1500 rather than +1500.
    /// </summary>
    [System.ComponentModel.Description("Returns the SeismicBinGridSystem referenced to the survey's map depth coordinate system. The 'referenced' XYD map system is created as zPositiveUp because the third axis is elevation which means for seismic volumes the depths will always be negative below the seismic datum. This is consistent with how the XYD coordinate systems are created for the EpiWell objects. @Return The survey's 'depth' SeismicBinGridSystem. ")]
    SeismicBinGridSystem getSeismicBinGridDepthCS();
    /// <summary>
    /// Returned as uint. Multiplied by getNumXlines, it gives the number of grid nodes: for
    /// example, 300 × 400 = 120,000.
    /// </summary>
    [System.ComponentModel.Description("Return the number of inlines in the SeismicGeometry3d grid. @Return the number of inlines in the SeismicGeometry3d grid.")]
    uint getNumInlines();
    /// <summary>
    /// Pairs with getNumInlines; the two counts are the sizes passed to createNewSeismicGeometry3d.
    /// </summary>
    [System.ComponentModel.Description("Return the number of crosslines in the SeismicGeometry3d grid. @Return the number of crosslines in the SeismicGeometry3d grid")]
    uint getNumXlines();
    /// <summary>
    /// The four corners go around the grid in order, so index 0 is the origin and index 2 is
    /// diagonally opposite it. An unknown system falls back to the survey's native one. Every z is
    /// 0, so depth or time must come from a PostStack3d.
    /// </summary>
    [System.ComponentModel.Description("Returns the extent in the specified coordinate system. This extent is returned in the form of an array of points (total 4).  The first point in the sequence identifies the survey's origin. All other points are relative to this origin.  The points are returned in the following order:\n <ul> \n<li>(start Inline, start Crossline) - survey origin \n<li>(last  Inline, start Crossline) \n<li>(last  Inline, last  Crossline) \n<li>(start Inline, last  Crossline) \n</ul> \n<P> \nBecause a SeismicGeometry3d defines a surface grid and has no depth, all points returned by this function will have the third ordinate (z) set to zero. \n<P> \nUse the getExtent() function on a PostStack3d object to return time/depth information for a specific PostStack3d. \n@param system controls how the coordinates are returned. If the system is unknown the survey's native coordinate system is used. \n@return the extent in the input coordinate system. ")]
    CoordinateArray getExtent(CoordSystem system);
  }
}
#pragma warning restore 1591
