#pragma warning disable 1591
namespace com.ixtevio
{
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The description text is attached as a DescriptionAttribute, so tools and code can read it at
  /// runtime through reflection or TypeDescriptor.GetAttributes rather than from XML doc files.
  /// </summary>
  [System.ComponentModel.Description("Provides methods pertaining to the SeismicBinGridSystem class.")]
  public interface ISeismicBinGridSystemClass
  {
    /// <summary>
    /// The key is an opaque string, and the interface itself does no checking. A null or empty key
    /// reaches the implementation unchanged, and any failure surfaces there.
    /// </summary>
    [System.ComponentModel.Description(" Create an galrinia_SeismicBinGridSystem object from given key. \n  @param key A stringified representaion of the a Coordinate System.\n  @throws galrinia_UserException couldn't create an Coordinate System object for given key. ")]
    SeismicBinGridSystem getFromKey(string key);
    /// <summary>
    /// The grid-to-map scale on each axis follows from pairing a delta with its inc over the same
    /// two points. For example, deltaX 250 map units over incX 10 inline steps gives 25 map units
    /// per inline. Azimuth is in radians, so a 90-degree rotation is passed as about 1.5708.
    /// zPositiveUp is marshalled as a single byte.
    /// </summary>
    [System.ComponentModel.Description("Create a coordinate system  which defines a gridded area imposed on a MapSystem.  In this imposed grid, the X and Y axes may be rotated (via 'azimuth') from the MapSystem's X and Y axes.  The first axis (rotated/translated from the MapSystem's X axis) is termed 'inline' and the second axis (corresponding to the MapSystem's Y axis) is termed 'xline'. <P> NOTE: If you wish to rename these axes, the best way is to do so in your application, perhaps via the ReferenceValueService.</P> <P> For point mappings from SBG to MAP: (inline, xline, z) <-> (x, y, z).</P> \n@param deltaX       The distance in map units between two points on the SeismicBinGrid's inline axis. The two points must be the same two points used to specify incX. \n@param deltaY       The distance in map units between two points on the SeismicBinGrid's xline axis. The two points must be the same two points used to specify incY. \n@param firstX       The origin of the X axis in SBG coordinate system. \n@param firstY       The origin of the Y axis in SBG coordinate system. \n@param incX         The distance in SBG units between two points on the SeismicBinGrid's inline axis. The two points must be the same two points used to specify deltaX. \n@param incY         The distance in SBG units between two points on the SeismicBinGrid's xline axis. The two points must be the same two points used to specify deltaY. \n@param est0         Easting coordinate in the reference map system of the SBG origin \n@param nrt0         Northing coordinate in the reference map system of the SBG origin \n@param azimuth      azimuth (clockwise angle from map north) to the second axis in radians \n@param hgt0         Height coordinate in the reference map system of the SBG origin \n@param verticalUnit Units associated with the third axis quantity. It must be a similar unit to the reference system's third axis; i.e., there must exist a conversion factor. \n@param zPositiveUp  Is the z-axis oriented such that it is positive up? This value will be combined with the delta[XY], inc[XY] scale factors to determine whether this coordinate system is left or right handed. \n@param reference    the reference coordinate system from which this seismic bin/grid system is derived. \n@param systemName   An arbitrary name associated with this system. \n@return The newly constructed seismic bingrid coordinate system.")]
    SeismicBinGridSystem newSeismicBinGridSystem(double deltaX, double deltaY, double firstX, double firstY, double incX, double incY, double est0, double nrt0, double azimuth, double hgt0, Unit verticalUnit, [MarshalAs(UnmanagedType.U1)]bool zPositiveUp, MapSystem reference, string systemName);
    /// <summary>
    /// Three point pairs give six coordinate equations, enough to fix a translation, rotation and
    /// scale of the plane. If the three grid points lay on one line, those equations could not fix
    /// the second axis. The grid size comes from numInlines and numXlines here instead of delta and
    /// inc values. Both are signed int, unlike the uint counts in ISeismicGeometry3dClass.
    /// </summary>
    [System.ComponentModel.Description(" Create a coordinate system  which defines a gridded area imposed on a MapSystem.  In this  imposed grid, the X and Y axes may be rotated (via 'azimuth') from the MapSystem's X and  Y axes.  The first axis (rotated/translated from the MapSystem's X axis) is termed  'inline' and the second axis (corresponding to the MapSystem's Y axis) is termed 'xline'.\n  <P>  NOTE: If you wish to rename these axes, the best way is to do so in your application,  perhaps via the ReferenceValueService.</P>  <P>  For point mappings from SBG to MAP: (inline, xline, z) <-> (x, y, z).</P>   @param deltaX       The distance in map units between two points on the  SeismicBinGrid's inline axis. The two points must be the same two points used to  specify incX. \n @param deltaY       The distance in map units between two points on the  SeismicBinGrid's xline axis. The two points must be the same two points used to  specify incY. \n @param firstX       The origin of the X axis in SBG coordinate system. \n @param firstY       The origin of the Y axis in SBG coordinate system. \n @param incX         The distance in SBG units between two points on the  SeismicBinGrid's inline axis. The two points must be the same two points used to  specify deltaX. \n @param incY         The distance in SBG units between two points on the  SeismicBinGrid's xline axis. The two points must be the same two points used to  specify deltaY. \n @param est0         Easting coordinate in the reference map system of the SBG origin \n @param nrt0         Northing coordinate in the reference map system of the SBG origin \n @param azimuth      azimuth (clockwise angle from map north) to the second axis in radians \n @param hgt0         Height coordinate in the reference map system of the SBG origin \n @param verticalUnit Units associated with the third axis quantity. It must be a similar  unit to the reference system's third axis; i.e., there must exist a conversion factor.\n  @param zPositiveUp  Is the z-axis oriented such that it is positive up? This value  will be combined with the delta[XY], inc[XY] scale factors to determine whether this  coordinate system is left or right handed. \n @param reference    the reference coordinate system from which this seismic bin/grid  system is derived. \n @param systemName   An arbitrary name associated with this system.  @return The newly constructed seismic bingrid coordinate system. ")]
    SeismicBinGridSystem newSeismicBinGridSystemUsing3Points(Point2d sbgPoint1, Point2d worldXYPoint1, Point2d sbgPoint2, Point2d worldXYPoint2, Point2d sbgPoint3, Point2d worldXYPoint3, int numInlines, int numXlines, double hgt0, Unit verticalUnit, [MarshalAs(UnmanagedType.U1)]bool zPositiveUp, MapSystem reference, string systemName);
  }
}
#pragma warning restore 1591
