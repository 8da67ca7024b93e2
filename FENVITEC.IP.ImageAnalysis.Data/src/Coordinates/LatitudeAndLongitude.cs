/*
 * Latitude/longitude system in degrees. It is also the base system that the others convert
 * through. Its ToBase and FromBase hand the holder straight back, and its formatting prints
 * latitude (Y) first, then longitude (X), each with a hemisphere letter.
 */
using System;

using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	[Serializable()]
	public class LatitudeAndLongitude : CoordinateSystem
	{
		/// <summary>
		/// This is the datum that CoordinateConverter.UTMToLL projects into when converting to
		/// base.
		/// </summary>
		internal static CoordinateDatum baseDatum = new WGS84();

		public LatitudeAndLongitude()
		{
			type = CoordinateCatalogue.CoordinateSystems.LatitudeAndLongitude;
			datum = new WGS84();
			// Static field initialisers run when the type is first used, before any constructor.
			// So degrees is set here even though it is declared at the bottom.
			baseUnit = degrees;
		}

		public override string Name
		{
			get{return "Latitude and Longitude";}
		}

		public override string Description
		{
			get{return "Latitude and longitude referenced to " + this.Datum.Name;}
		}

		public override string ToString(Coordinate coordinate)
		{
			return FormatCoordinate(coordinate, coordinate.GetNumericFormat());
		}

		public override string ToString(Coordinate coordinate, NumericFormat format)
		{
			return FormatCoordinate(coordinate, format);
		}

        public override CoordinateConverter.CoordinateHolder ToBase(CoordinateConverter.CoordinateHolder coordinate)
        {
            // Base form is already lat/long, so the same holder instance is returned unchanged.
            return coordinate;
        }

        public override CoordinateConverter.CoordinateHolder FromBase(CoordinateConverter.CoordinateHolder coordinate)
        {
            return coordinate;
        }

		private string FormatCoordinate(Coordinate coordinate, NumericFormat format)
		{
			string latSuffix = "";
			string longSuffix = "";
			// Y is passed as latitude and X as longitude, matching the order in the output.
			GetSuffixes(ref latSuffix, ref longSuffix, coordinate.Y, coordinate.X);

			return coordinate.Unit.ToString(coordinate.Y, format) + latSuffix + ", " +
				coordinate.Unit.ToString(coordinate.X, format) + longSuffix;
		}

		private void GetSuffixes(ref string latSuffix, ref string longSuffix, double latitude, double longitude)
		{
			latSuffix = " N";
			// Zero counts as north or east. For example, Y = -33.9 and X = 18.4 give " S" and "
			// E".
			if(latitude < 0) latSuffix = " S";
			longSuffix = " E";
			if(longitude < 0) longSuffix = " W";
		}

		private static FENVITEC.IP.Units.Unit degrees = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Degrees);
	}
}
