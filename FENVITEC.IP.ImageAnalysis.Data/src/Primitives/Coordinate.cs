using System;

using FENVITEC.IP.ImageAnalysis.Data.Coordinates;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// Coordinate is an xy point associated with a Coordinate System. Coordinate extends
	/// <see cref="Point2D">Point2D</see>. A Coordinate's Unit property defaults to degrees rather
	/// than to decimal meters. This allows coordinates to be expressed in degrees, which
	/// is the unit of atomic latitude and longuitude coordinates.
	/// </summary>
	/// <remarks>
	/// Coordinate has similar functionality to <see cref="Point2D">Point2D</see> but merely
	/// adds the Coordinate System which allows any point to be transformed from the equivalent
	/// point in another spatial system. For example an
	/// absolute coordinate system to a relative or, projection system from one datum to
	/// another (UTM23 to NAD27)
	/// </remarks>
	[Serializable]
	public class Coordinate : Point2D
	{

		/// <summary>
		/// The Coordinate System supplies a context or meaning to a pair of Scalars.
		/// Examples of such systems are: Absolute, Projection (eg UTM).
		/// </summary>
		protected Coordinates.CoordinateSystem coordinateSystem = Coordinates.CoordinateCatalogue.GetSystem(Coordinates.CoordinateCatalogue.CoordinateSystems.LatitudeAndLongitude);

		/// <summary>
		/// UTM Longitude Zone (or longitude zone for MGA coordinate systems.) Defaults to 1. Should be between 1 and 60.
		/// </summary>
		protected int utmLongitudeZone = 1;

		/// <summary>
		/// UTM Latitude Zone (or latitude zone for MGA coordinate systems.) Normally defaults to a space but should be a valid latitude zone.
		/// </summary>
		protected char utmLatitudeZone = ' ';

		/// <summary>
		/// Deserial constructor
		/// </summary>
		public Coordinate() {
			// The unit defaults to degrees, so X, Y and Set read and write degrees until the unit
			// is changed.
			unit = degrees;

		}

		/// <summary>
		/// The Coordinate System supplies a context or meaning to a pair of Scalars.
		/// Examples of such systems are: Absolute, Projection (eg UTM).
		/// </summary>
		public Coordinates.CoordinateSystem CoordinateSystem {
			get {
				return coordinateSystem;
			}
			set {
				// The new system initialises this coordinate before it is stored. If that call
				// throws, the old system is kept.
				value.IntialiseCoordinate(this);
				coordinateSystem = value;
			}
		}

		/// <summary>
		/// Get the X coordinate in terms of the Coordinate system and unit of measurement
		/// </summary>
		/// <exception cref="DataException">Thrown if the Coordinate could not be converted. For example UTM coordinates may not be able to transformed into Lat / Lon outside of Australia</exception>
		public new double X {
			get {
				// x and y hold base-system values. Every read runs a full conversion through the
				// coordinate system and can throw DataException.
				CoordinateConverter.CoordinateHolder holder = GetConvertedCoords();
				return unit.FromBase(holder.X);
			}
		}

		/// <summary>
		/// Get the Y coordinate in terms of the Coordinate system and unit of measurement
		/// </summary>
		/// <exception cref="DataException">Thrown if the Coordinate could not be converted. For example UTM coordinates may not be able to transformed into Lat / Lon outside of Australia</exception>
		public new double Y {
			get
			{
				CoordinateConverter.CoordinateHolder holder = GetConvertedCoords();
				return unit.FromBase(holder.Y);
			}
		}

		/// <summary>
		/// The UTM Longitude Zone (or longitude zone for MGA coordinate systems.)
		/// </summary>
		public int UTMLongitudeZone {
			get 
			{
				// The zone is reported after conversion. It is not simply the stored
				// utmLongitudeZone field.
				CoordinateConverter.CoordinateHolder holder = GetConvertedCoords();
				return holder.LongitudeZone;
			}
		}

		/// <summary>
		/// The UTM Latitude Zone (or latitude zone for MGA coordinate systems.) Normally a space
		/// </summary>
		public char UTMLatitudeZone {
			get
			{
				CoordinateConverter.CoordinateHolder holder = GetConvertedCoords();
				return holder.LatitudeZone;
			}
		}


		/// <summary>
		/// Returns a CoordinateAsLat equivalent of the current coordinate
		/// </summary>
		/// <exception cref="DataException">Thrown if the Coordinate could not be converted. For example UTM coordinates may not be able to transformed into Lat / Lon outside of Australia</exception>
		private CoordinateConverter.CoordinateHolder GetConvertedCoords() {

			// Only the stored longitude zone goes into the conversion. The latitude zone is not
			// passed.
			CoordinateConverter.CoordinateHolder src = new CoordinateConverter.CoordinateHolder(coordinateSystem.Datum, x, y, utmLongitudeZone);

			return coordinateSystem.FromBase(src);
		}

		/// <summary>
		/// Sets the X and Y coordinates, in terms of the Coordinate System and Unit
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		public new void Set(double x, double y) {
			// The unit is converted to base first and the coordinate system second.
			// GetConvertedCoords with X and Y undo these steps in the reverse order.
			double newx = unit.ToBase(x);
			double newy = unit.ToBase(y);

			CoordinateConverter.CoordinateHolder src = new CoordinateConverter.CoordinateHolder(coordinateSystem.Datum, newx, newy, utmLongitudeZone);
			CoordinateConverter.CoordinateHolder fin = coordinateSystem.ToBase(src);

			this.x = fin.X;
			this.y = fin.Y;
		}

		/// <summary>
		/// Sets the X and Y coordinates, in terms of the Coordinate System and Unit
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		/// <param name="longitudeZone">The longitude zone (for UTM coordinates)</param>
		public void Set(double x, double y, int longitudeZone) {
			// The current latitude zone is kept but is checked again by the full overload.
			Set(x, y, longitudeZone, utmLatitudeZone);
		}

		/// <summary>
		/// Sets the X and Y coordinates, in terms of the Coordinate System and Unit
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		/// <param name="longitudeZone">The longitude zone (for UTM coordinates)</param>
		/// <param name="latitudeZone">The latitude zone (for UTM coordinates)</param>
		public void Set(double x, double y, int longitudeZone, char latitudeZone) {

			// Set longitude zone. Varify that it is between 1 and 60
			if(longitudeZone >= 1 && longitudeZone <= 60) {
				utmLongitudeZone = longitudeZone;
			} else {
				throw new DataException("LongitudeZone (" + longitudeZone + ") out of range. Value must be ≥ 1 and ≤ 60.");
			}

			// Set latitude zone. Varify that it is among the valid zone chars or is a space
			if("CDEFGHJKLMNPQRSTUVWX".IndexOf(latitudeZone)!=-1 || latitudeZone==' ') {
				utmLatitudeZone = latitudeZone;
			} else {
				// If this throws, the longitude zone has already been changed and x and y have
				// not.
				throw new DataException("LatitudeZone (" + latitudeZone + ") out of range. Value must be a space or one of " + CoordinateCatalogue.GetFormattedValidUTMLatitudeZones() + ".");
			}

			// Conversion runs after both zones are stored, so it uses the new longitude zone.
			this.Set(x,y);
		}

		/// <summary>
		/// Human-readable string representation of the coordinate.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return coordinateSystem.ToString(this);
		}

		/// <summary>
		/// Human-readable string representation of the coordinate.
		/// </summary>
		/// <param name="format">The numeric format</param>
		/// <returns></returns>
		public override string ToString(NumericFormat format) {
			return coordinateSystem.ToString(this, format);
		}


		/// <summary>
		/// Returns a human-readable string representation of the UTM Zone which includes
		/// both the longitude and the latitude zones for UTM coordinate systems.
		/// </summary>
		/// <returns></returns>
		public string UTMZoneAsString() {
			// Only UTM systems produce a zone string. Every other system returns an empty string.
			if(coordinateSystem.Type == CoordinateCatalogue.CoordinateSystems.UTM) {
				int longZone = UTMLongitudeZone;
				char latZone = UTMLatitudeZone;

				// Check
				if("CDEFGHJKLMNPQRSTUVWX".IndexOf(latZone)==-1) {
					// A space, or any character outside the zone letters, gives only the number,
					// for example "55".
					return longZone.ToString();
				} else {
					// For example, zone 55 with latitude zone 'H' gives "55H".
					return longZone.ToString() + latZone;
				}

			} else {
				return "";
			}
		}


		/// <summary>
		/// Forces the scalar unit to the given unit, irrespective of its current unit.
		/// </summary>
		/// <param name="unit"></param>
		/// <remarks>
		/// This method should be used with extreme care!
		/// </remarks>
		internal void ForceUnit(Unit unit) {
			// Only the unit reference changes. x and y stay in base units, so later reads are
			// scaled by the new unit with no conversion of the stored values.
			this.unit = unit;
		}

		private static Unit degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.AngleDegree);
	}
}
