/*
 * A seismic bin grid coordinate system built on a map system: it extends ICoordSystem and reports
 * how its grid sits on the reference map. Origin, spacing in grid and map units, azimuth, units
 * and vertical direction together describe that placement, and reference returns the map system
 * itself.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	[Description("The galrinia_SeismicBinGridSystem class wraps the galrinia_SeismicBinGridSystem class\n")]
	public interface
		ISeismicBinGridSystem : ICoordSystem {
		/// <summary>
		/// Test isNil before reading the geometry values below.
		/// </summary>
		[Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isNil();

		[Description("Returns the map coordinate system used to make this seismic bin grid system.\n@Returns the map coordinate system used to make this seismic bin grid system.")]
		MapSystem reference();

		/// <summary>
		/// deltaX is in map units and incX in grid units for the same step, so their ratio
		/// converts: with incX 2 and deltaX 25, moving 10 grid units along X is 5 steps, or 125 map
		/// units.
		/// </summary>
		[Description("return the distance in map units between two adjacent points.\non the seismic bin grid's first (X) axis @Returns return the distance in map units between two adjacent points.")]
		double deltaX();

		[Description("Returns the distance in map units between two adjacent points.\non the seismic bin grid's second (Y) axis @Returns the distance in map units between two adjacent points.")]
		double deltaY();

		/// <summary>
		/// firstX and firstY are the grid coordinates of the origin, while EastingOrigin and
		/// NorthingOrigin give the same origin in the reference map system.
		/// </summary>
		[Description("Returns the origin of the X axis in SBG coordinate system.\n@Returns the origin of the X axis in SBG coordinate system.")]
		double firstX();

		[Description("Returns the origin of the Y axis in SBG coordinate system.\n@Returns the origin of the Y axis in SBG coordinate system.")]
		double firstY();

		[Description("Returns the distance in SBG units between two adjacent points \non the seismic bin grid's first (X) axis @Returns the distance in SBG units between two adjacent points.")]
		double incX();

		[Description("Returns the distance in SBG units between two adjacent points \non the seismic bin grid's second (Y) axis @Returns the distance in SBG units between two adjacent points.")]
		double incY();

		[Description("Returns the easting coordinate in the reference map system of the SBG origin \n@Returns the easting coordinate in the reference map system of the SBG origin.")]
		double EastingOrigin();

		[Description("Returns northing coordinate in the reference map system of the SBG origin \n@Returns northing coordinate in the reference map system of the SBG origin.")]
		double NorthingOrigin();

		[Description("Returns the height coordinate in the reference map system of the SBG origin\n@Returns the height coordinate in the reference map system of the SBG origin.")]
		double height();

		/// <summary>
		/// Measured clockwise from map north in radians: an azimuth of π/2 points the second axis
		/// due east, and 0 points it north.
		/// </summary>
		[Description("Returns the azimuth (clockwise angle from map north) to the second axis in radians\n@Returns the azimuth (clockwise angle from map north) to the second axis in radians.")]
		double azimuth();

		[Description("Returns the units associated with the first and second axis quantities\n@Returns the units associated with the first and second axis quantities.")]
		Unit horizontalUnit();

		[Description("Returns the units associated with the third axis quantity\n@Returns the units associated with the third axis quantity.")]
		Unit verticalUnit();

		/// <summary>
		/// Fixes the sign of the third axis, whose units come from verticalUnit; the flag crosses
		/// interop as a one-byte boolean.
		/// </summary>
		[Description("Returns true if the Z axis is positive up\n@Returns true if the Z axis is positive up.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool zPositiveUp();
	}
}
