namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Constraining parameters used during StandardObjectFactory SearchObject
    /// that applies to all AxisDescription objects. AxisDescription
    /// objects represents the nature (easting, slant range, vertical depth ...),
    /// direction (north, south, up, down, long ...), abbreviation (E, S, NE, W), and
    /// unit of an axis associated with each dimension in a na coordinate
    /// system and across topics. There are additional AxisDescription objects
    /// that are project specific.
    /// </summary>
    ///
    /// The following parameters are available:
    /// <table border='1'>
    /// <tr>
    /// <th>nameCode</th>    <th>Parameter</th>
    /// <th>Value</th>   <th>args</th>
    /// </tr>
    /// <tr>
    /// <td>9901</td>
    /// <td>Latitude</td>
    /// <td>'Latitude'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9902</td>
    /// <td>Longitude</td>
    /// <td>'Longitude'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9903</td>
    /// <td>Ellipsoidal Height</td>
    /// <td>'Ellipsoidal Height'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9906</td>
    /// <td>Easting</td>
    /// <td>'Easting'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9907</td>
    /// <td>Northing</td>
    /// <td>'Northing'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9922</td>
    /// <td>Iline</td>
    /// <td>'Inline'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr> <td>9923</td>
    /// <td>Cross Line</td>
    /// <td>'Crossline'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// </table>
    public class AxisDescriptionConstraints : SearchConstraints {

        /// <summary>
        /// nameCode = #9901 - 
        /// Degrees of latitude North or South from the equator.
        /// searchValue = 'Latitude'.
        /// </summary>
        public const int LATITUDE_AXIS_NAME = 9901;

        /// <summary>
        /// nameCode = #9902 - 
        /// Degrees of longitude East or West from a prime meridian.
        /// searchValue = 'Longitude'.
        /// </summary>
        public const int LONGITUDE_AXIS_NAME = 9902;

        /// <summary>
        /// nameCode = #9903 - 
        /// Height freom the ellipsoid.
        /// searchValue = 'Ellipsoidal Height'.
        /// </summary>
        public const int ELLIPSOIDAL_HEIGHT_AXIS_NAME = 9903;

        /// <summary>
        /// nameCode = #9906 - 
        /// Lengthy distance along a plane surface perpendicular to North
        /// from a zero (prime) meridian.
        /// searchValue = 'Easting'.
        /// </summary>
        public const int EASTING_AXIS_NAME = 9906;

        /// <summary>
        /// nameCode = #9907 - 
        /// Lengthy distance along a plane surface perpendicular to East,
        /// from a zero (prime) meridian.
        /// searchValue = 'Northing'.
        /// </summary>
        public const int NORTHING_AXIS_NAME = 9907;

        /// <summary>
        /// nameCode = #9922 - 
        /// Grid of survey rows running perpendicular to the direction of
        /// survey.
        /// searchValue='Inline'.
        /// </summary>
        public const int INLINE_AXIS_NAME = 9922;

        /// <summary>
        /// nameCode = #9923 - 
        /// Grid of survey rows running parallel to the direction of survey.
        /// searchValue='Crossline'.
        /// </summary>
        public const int CROSSLINE_AXIS_NAME = 9923;

    }
}
