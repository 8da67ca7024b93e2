using System;

namespace IxteVio.Carto.Factory
{
	/// <summary> Defines the list of EPSG codes that refer to the integer values
	/// needed by ParameterSet.putValue
    /// </summary>
	public sealed class ParameterSetEPSGCodes
	{
// Projection Parameter Codes
		/// <summary>Default constructor.</summary>
		public ParameterSetEPSGCodes()
		{
			// Do nothing
		}

		/// <summary>
        /// A non-existent EPSG defined parameter.  The convertor allows the
		/// UTM zone parameter to be placed in the id argument of putValue.
		/// </summary>
		public static readonly System.Int32 GALRINIA_UTM_ZONE = 188437;
		/// <summary>
        /// A non-existent EPSG defined parameter.  The convertor allows the
		/// UTM hemisphere parameter to be placed in the id argument of putValue.
		/// </summary>
		public static readonly System.Int32 GALRINIA_UTM_HEMISPHERE = 188438;
		/// <summary>
        /// A non-existent EPSG defined parameter.  The convertor allows the
		/// SPCS zone parameter to be placed in the id argument of putValue.
		/// </summary>
		public static readonly System.Int32 GALRINIA_SPCS_ZONE = 188439;
		/// <summary>
        /// <tt>Latitude of natural origin</tt> parameter value. This parameter,
		/// "A parallel which when projected onto the surface of the map is
		/// represented by a straight line".
		/// <p>
		/// &nbsp; Identifier: 8801 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102</p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_NATURAL_ORIGIN = 8801;
		/// <summary>
        /// <tt>Longitude of natural origin</tt> parameter value. This parameter,
        /// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The central
		/// meridian (CM) of the map projection".
		/// <p>
		/// &nbsp; Identifier: 8802 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LONGITUDE_OF_NATURAL_ORIGIN = 8802;
		/// <summary>
		/// <tt>Scale factor at natural origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The factor
		/// by which the map grid is reduced or enlarged during the projection
		/// process, defined by its value at the natural origin".
		/// <p>
		/// &nbsp; Identifier: 8805 <br>
		/// &nbsp; Default Sign: not applicable <br>
		/// &nbsp; UOM Code: 9201
		/// </p>
		/// </summary>
		public static readonly System.Int32 SCALE_FACTOR_AT_NATURAL_ORIGIN = 8805;
		/// <summary>
		/// <tt>False easting</tt> parameter value. This parameter, within a
		/// <tt>ProjectionParameterSet</tt>, is used to indicate "Easting at false
		/// origin".
		/// <p>
		/// &nbsp; Identifier: 8806 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 FALSE_EASTING = 8806;
		/// <summary>
        /// <tt>False northing</tt> parameter value. This parameter, within a
		/// <tt>ProjectionParameterSet</tt>, is used to indicate "Northing at false
		/// origin".
		/// <p>
		/// &nbsp; Identifier: 8807 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 FALSE_NORTHING = 8807;
		/// <summary>
        /// <tt>Latitude of projection centre</tt> parameter value. This
		/// parameter, within a <tt>ProjectionParameterSet</tt>, is used to
		/// specify for an oblique aspect "The latitude of the point at which
		/// the azimuth of the central line, the rectified grid and the map
		/// grid are as specified".
		/// <p>
		/// &nbsp; Identifier: 8811 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_PROJECTON_CENTRE = 8811;
		/// <summary>
        /// <tt>Longitude of projection centre</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to specify for an
		/// oblique aspect "The longitude of the point at which the azimuth of
		/// the central line, the rectified grid and the map grid are as
		/// specified".
		/// <p>
		/// &nbsp; Identifier: 8812 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LONGITUDE_OF_PROJECTION_CENTRE = 8812;
		/// <summary>
        /// <tt>Azimuth of initial line</tt> parameter value. This parameter, within
		/// a <tt>ProjectionParameterSet</tt>, is used to specify for an oblique
		/// aspect "The azimuth east of north of the geodesic through the point
		/// given by latitude of projection centre, longitude of projection
		/// centre which is to be the centre line of the projection".
		/// <p>
		/// &nbsp; Identifier: 8813 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 AZIMUTH_OF_INITIAL_LINE = 8813;
		/// <summary>
        /// <tt>Angle from Rectified to Skew Grid</tt> parameter value. This
		/// parameter, within a <tt>ProjectionParameterSet</tt>, is used to specify
		/// for an oblique aspect "The angle east of north of the centre line of
		/// the central line of the <tt>ProjectionClass</tt>, measured at the latitude
		/// of projection centre, from the rectified grid to the skew grid".
		/// <p>
		/// &nbsp; Identifier: 8814 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 ANGLE_FROM_RECTIFIED_TO_SKEW_GRID = 8814;
		/// <summary>
		/// <tt>Scale factor on initial line</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to specify for an
		/// oblique aspect "The factor by which the map grid is reduced or
		/// enlarged during the projection process, defined by its value at the
		/// natural origin".
		/// <p>
		/// &nbsp; Identifier: 8815 <br>
		/// &nbsp; Default Sign: not applicable <br>
		/// &nbsp; UOM Code: 9201
		/// </p>
		/// </summary>
		public static readonly System.Int32 SCALE_FACTOR_ON_INITIAL_LINE = 8815;
		/// <summary>
		/// <tt>Easting at projection centre</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to specify for an
		/// oblique aspect "The easting (false easting) of the pole of the
		/// rotated grid".
		/// <p>
		/// &nbsp; Identifier: 8816 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 EASTING_AT_PROJECTION_CENTRE = 8816;
		/// <summary>
		/// <tt>Northing at projection centre</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to specify for an
		/// oblique aspect "The northing (false northing) of the pole of the
		/// rotated grid".
		/// <p>
		/// &nbsp; Identifier: 8817 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 NORTHING_AT_PROJECTION_CENTRE = 8817;
		/// <summary>
		/// <tt>Latitude of pseudo standard parallel</tt> parameter value. This
		/// parameter, within a <tt>ProjectionParameterSet</tt>, is used to specify
		/// for an oblique aspect "The latitude of the single parallel on which
		/// true scale is specified".
		/// <p>
		/// &nbsp; Identifier: 8818 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_PSEUDO_STANDARD_PARALLEL = 8818;
		/// <summary>
		/// <tt>Scale factor on pseudo standard parallel</tt> parameter value. This
		/// parameter, within a <tt>ProjectionParameterSet</tt>, is used to specify
		/// for an oblique aspect "The factor by which the map grid is reduced or
		/// enlarged during the projection process, defined by its value at the
		/// natural origin".
		/// <p>
		/// &nbsp; Identifier: 8819 <br>
		/// &nbsp; Default Sign: not applicable <br>
		/// &nbsp; UOM Code: 9201
		/// </p>
		/// </summary>
		public static readonly System.Int32 SCALE_FACTOR_ON_PSEUDO_STANDARD_PARALLEL = 8819;
		/// <summary>
		/// <tt>Latitude of false origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The latitude
		/// of the point which is not the natural origin and at which grid
		/// coordinate values False Easting and False Northing are given".
		/// <p>
		/// &nbsp; Identifier: 8821 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_FALSE_ORIGIN = 8821;
		/// <summary>
		/// <tt>Longitude of false origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The
		/// longitude of the point which is not the natural origin and at which
		/// grid coordinate values False Easting and False Northing are given".
		/// <p>
		/// &nbsp; Identifier: 8822 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LONGITUDE_OF_FALSE_ORIGIN = 8822;
		/// <summary>
		/// <tt>Latitude of 1st standard parallel</tt> parameter value. This
		/// parameter, within a <tt>ProjectionParameterSet</tt>, is used to indicate
		/// "The latitude of one of the two standard parallels, and is the
		/// latitude of the parallel closest to the pole. A standard parallel is
		/// a small circle. For example, it has representative fraction (scale)
		/// on the map of the specified standard mapping system".
		/// <p>
		/// &nbsp; Identifier: 8823 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_1ST_STANDARD_PARALLEL = 8823;
		/// <summary>
        /// <tt>Latitude of 2nd standard parallel</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The
		/// latitude of one of the two standard parallels, and is the latitude
		/// of the parallel closest to the equator, is a small circle. For
		/// example, this standard parallel has representative fraction (scale)
		/// on the map of the mapping system".
		/// <p>
		/// &nbsp; Identifier: 8824 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_2ND_STANDARD_PARALLEL = 8824;
		/// <summary>
		/// <tt>Easting at false origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The easting
		/// value assigned to the false origin" - the false origin also being the
		/// point where the natural origin occurs.
		/// <p>
		/// &nbsp; Identifier: 8826 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 EASTING_AT_FALSE_ORIGIN = 8826;
		/// <summary>
		/// <tt>Northing at false origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to specify "The northing
		/// value assigned to the false origin" - the false origin also being
		/// the point where the natural origin occurs.
		/// <p>
		/// &nbsp; Identifier: 8827 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 NORTHING_AT_FALSE_ORIGIN = 8827;
		/// <summary>
		/// <tt>Spherical latitude of origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The
		/// reference parallel (standard parallel) value".
		/// <p>
		/// &nbsp; Identifier: 8828 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 SPHERICAL_LATITUDE_OF_ORIGIN = 8828;
		/// <summary>
		/// <tt>Spherical longitude of origin</tt> parameter value. This parameter,
		/// within a <tt>ProjectionParameterSet</tt>, is used to indicate "The spherical
		/// longitude value (longitude after transformation to spherical
		/// coordinates)".
		/// <p>
		/// &nbsp; Identifier: 8829 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 SPHERICAL_LONGITUDE_OF_ORIGIN = 8829;
		/// <summary>
		/// <tt>Initial longitude</tt> parameter value. This parameter, within a
		/// <tt>ProjectionParameterSet</tt>, is used to indicate "The initial longitude
		/// is the longitude where for a sphere the series is pre-positioned".
		/// <p>
		/// &nbsp; Identifier: 8830 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9102
		/// </p>
		/// </summary>
		public static readonly System.Int32 INITIAL_LONGITUDE = 8830;
		/// <summary>
		/// <tt>Zone width</tt> parameter value. This parameter, within a
		/// <tt>ProjectionParameterSet</tt>, is used to indicate "The width in degrees
		/// of a group of concentric slices of latitude, used in the definition
		/// of graduated latitudinal map bands, such as the International Map of
		/// the World series".
		/// <p>
		/// &nbsp; Identifier: 8831 <br>
		/// &nbsp; Default Sign: not applicable <br>
		/// &nbsp; UOM Code: 9107
		/// </p>
		/// </summary>
		public static readonly System.Int32 ZONE_WIDTH = 8831;
		/// <summary>
		/// <tt>Latitude of standard parallel</tt> parameter value.
		/// <p>
		/// &nbsp; Identifier: 8832
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_OF_STANDARD_PARALLEL = 8832;
		/// <summary>
		/// <tt>Longitude of origin</tt> parameter value.
		/// <p>
		/// &nbsp; Identifier: 8833
		/// </p>
		/// </summary>
		public static readonly System.Int32 LONGITUDE_OF_ORIGIN = 8833;

// Geocentric Transformation Codes
		/// <summary>
		/// <tt>X-axis translation</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "A translation along
		/// the X axis from the origin of the source geocentric coordinate
		/// reference system to the origin of the target geocentric coordinate
		/// reference system".
		/// <p>
		/// &nbsp; Identifier: 8605 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 X_AXIS_TRANSLATION = 8605;
		/// <summary>
		/// <tt>Y-axis translation</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "A translation along
		/// the Y axis from the origin of the source geocentric coordinate
		/// reference system to the origin of the target geocentric coordinate
		/// reference system".
		/// <p>
		/// &nbsp; Identifier: 8606 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 Y_AXIS_TRANSLATION = 8606;
		/// <summary>
		/// <tt>Z-axis translation</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "A translation along
		/// the Z axis from the origin of the source geocentric coordinate
		/// reference system to the origin of the target geocentric coordinate
		/// reference system".
		/// <p>
		/// &nbsp; Identifier: 8607 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9001
		/// </p>
		/// </summary>
		public static readonly System.Int32 Z_AXIS_TRANSLATION = 8607;
		/// <summary>
		/// <tt>X-axis rotation</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "Rotation of source
		/// coordinate system about the X axis".
		/// <p>
		/// &nbsp; Identifier: 8608 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9104
		/// </p>
		/// </summary>
		public static readonly System.Int32 X_AXIS_ROTATION = 8608;
		/// <summary>
		/// <tt>Y-axis rotation</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "Rotation of source
		/// coordinate system about the Y axis".
		/// <p>
		/// &nbsp; Identifier: 8609 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9104
		/// </p>
		/// </summary>
		public static readonly System.Int32 Y_AXIS_ROTATION = 8609;
		/// <summary>
		/// <tt>Z-axis rotation</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "Rotation of source
		/// coordinate system about the Z axis".
		/// <p>
		/// &nbsp; Identifier: 8610 <br>
		/// &nbsp; Default Sign: default positive <br>
		/// &nbsp; UOM Code: 9104
		/// </p>
		/// </summary>
		public static readonly System.Int32 Z_AXIS_ROTATION = 8610;
		/// <summary>
		/// <tt>Scale difference</tt> parameter value. This parameter, within a
		/// <tt>BursaWolfParameterSet</tt>, is used to indicate "The value of a scale
		/// factor difference".
		/// <p>
		/// &nbsp; Identifier: 8611 <br>
		/// &nbsp; Default Sign: not applicable <br>
		/// &nbsp; UOM Code: 9202
		/// </p>
		/// </summary>
		public static readonly System.Int32 SCALE_DIFFERENCE = 8611;

// Miscellaneous Transformation Codes
		/// <summary>
		/// <tt>Latitude difference file</tt> parameter value. This parameter, within
		/// a <tt>MolodenskiParameterSet</tt>, is used to indicate "The latitude
		/// difference model file name".
		/// <p>
		/// &nbsp; Identifier: 8657 <br>
		/// &nbsp; Default Sign: not applicable
		/// </p>
		/// </summary>
		public static readonly System.Int32 LATITUDE_DIFFERENCE_FILE = 8657;
		/// <summary>
		/// <tt>Longitude difference file</tt> parameter value. This parameter,
		/// within a <tt>MolodenskiParameterSet</tt>, is used to indicate "The longitude
		/// difference model file name".
		/// <p>
		/// &nbsp; Identifier: 8658 <br>
		/// &nbsp; Default Sign: not applicable
		/// </p>
		/// </summary>
		public static readonly System.Int32 LONGITUDE_DIFFERENCE_FILE = 8658;
	}
}
