/*
 * UTM grid system measured in metres. Formatting shows northing (Y), easting (X) and zone.
 * Conversion to and from the lat/long base goes through CoordinateConverter, which calls the
 * native prolat library.
 */
using System;
using System.ComponentModel;

using FENVITEC.IP.Database;

using FENVITEC.IP.Units;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	[Serializable()]
	public class UTM : CoordinateSystem
	{
		private static FENVITEC.IP.Units.Unit metres = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Metres);

		public UTM()
		{
			type = CoordinateCatalogue.CoordinateSystems.UTM;
			datum = new WGS84();
			baseUnit = metres;
		}

		public override string Name
		{
			get{return "UTM";}
		}

		public override string Description
		{
			get{return "Univeral Transverse Mercator referenced to " + this.Datum.Name;}
		}

		public override string ToString(Coordinate coordinate)
		{
			return ToString(coordinate, coordinate.GetNumericFormat());
		}

		public override string ToString(Coordinate coordinate, NumericFormat format)
		{
			// Northing comes first, then easting, then the zone string built by the coordinate
			// itself.
			return "N: " + coordinate.Unit.ToString(coordinate.Y, format) + 
				", E: " + coordinate.Unit.ToString(coordinate.X, format) + 
				", Zone: " + coordinate.UTMZoneAsString();
		}

        public override CoordinateConverter.CoordinateHolder ToBase(CoordinateConverter.CoordinateHolder coordinate)
        {
            // The holder must carry LongitudeZone and Datum, because UTMToLL builds its handle
            // from them. A negative Y is changed in place.
            return CoordinateConverter.UTMToBase(coordinate);
        }

        public override CoordinateConverter.CoordinateHolder FromBase(CoordinateConverter.CoordinateHolder coordinate)
        {
            // The holder's own Datum is used as the target UTM datum, and X must be the longitude
            // the zone is taken from.
            return CoordinateConverter.BaseToUTM(coordinate);
        }
    }
}
