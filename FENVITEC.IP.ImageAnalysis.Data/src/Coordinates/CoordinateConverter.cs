/*
 * Converts points between UTM grid coordinates and latitude/longitude by defining projection
 * handles in the native prolat library, transforming one point, and closing the handles in finally
 * blocks. UTM to lat/long projects into the base lat/long datum. Lat/long to UTM picks the UTM
 * zone from the longitude and fills in the longitude zone number and latitude band letter.
 * Southern-hemisphere northings are handled by adding or removing 10,000,000 around the native
 * call, because handles are always defined for the northern hemisphere.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	public class CoordinateConverter
	{
        public class CoordinateHolder
        {
			public CoordinateHolder() {}
			public CoordinateHolder(CoordinateDatum datum, double x, double y) 
			{
				this.Datum = datum;
				this.X = x;
				this.Y = y;
			}
			public CoordinateHolder(CoordinateDatum datum, double x, double y, int longitudeZone) 
			{
				this.Datum = datum;
				this.X = x;
				this.Y = y;
				this.LongitudeZone = longitudeZone;
			}

            public double X;
            public double Y;
			public int LongitudeZone;
			/// <summary>
			/// 'A' is not one of the letters in ValidUTMLatitudeZones, so GetZoneFromLatitude can
			/// never produce it.
			/// </summary>
			public char LatitudeZone = 'A';
            public CoordinateDatum Datum;
        }

        private class Coord
        {
            public Coord() {}

            public double X;
            public double Y;
        }

        /// <summary>
        /// The code treats a handle of 0 from the define calls as failure, and any nonzero result
        /// from ProLatTransform as failure.
        /// </summary>
        [DllImport("prolat.dll")]
		private static extern int ProLatDefineLatLong([MarshalAs (UnmanagedType.LPStr)] string datum);

		[DllImport("prolat.dll")]
		private static extern int ProLatDefineUTM([MarshalAs (UnmanagedType.LPStr)] string datum, int zone, int south);

		[DllImport("prolat.dll")]
		private static extern int ProLatTransform(int fromHandle, int toHandle, ref double dfX, ref double dfY, ref double dfZ, int count);

		[DllImport("prolat.dll")]
		private static extern void ProLatClose(int handle);

		[DllImport("prolat.dll")]
		private static extern int ProLatGetErrNo();

        internal static CoordinateHolder UTMToBase(CoordinateHolder coordinate)
        {
            return UTMToLL(coordinate, LatitudeAndLongitude.baseDatum);
        }

        internal static CoordinateHolder UTMToLL(CoordinateHolder coordinate, CoordinateDatum targetDatum)
        {
            // The UTM handle uses the zone stored in the holder, so LongitudeZone must be 1–60.
            // Otherwise CreateUTMHandle throws.
            int utmToLLHandle = CreateUTMHandle(coordinate, coordinate.Datum, coordinate.LongitudeZone);
            int llToLLHandle = CreateLLHandle(targetDatum);

            try
            {
                // Southern hemisphere coordinates are stored as negative northings; shift them
                // by the false northing before conversion and flip the sign of the result.
                int ssouth = 1;
                if (coordinate.Y < 0)
                {
                    // This changes Y on the caller's holder itself, not on a copy. For example,
                    // -1,000,000 becomes 9,000,000 and the returned latitude is negated.
                    coordinate.Y += 10000000;
                    ssouth = -1;
                }

                Coord region = Convert(coordinate, utmToLLHandle, llToLLHandle, false);

                if (region == null) throw new DataException("Error in CoordinateConverter.UTMToLL()");

                // Only X and Y are set. Datum stays null and the zones keep their defaults.
                CoordinateHolder ret = new CoordinateHolder();
                ret.X = region.X;
                ret.Y = region.Y * ssouth;

                return ret;
			}
            finally
            {
                if (utmToLLHandle > 0) ProLatClose(utmToLLHandle);
                if (llToLLHandle > 0) ProLatClose(llToLLHandle);
            }
		}

		internal static CoordinateHolder BaseToUTM(CoordinateHolder coordinate)
		{
            return LLToUTM(coordinate, coordinate.Datum);
		}

        internal static CoordinateHolder LLToUTM(CoordinateHolder coordinate, CoordinateDatum targetDatum)
        {
            int llToLLHandle = CreateLLHandle(LatitudeAndLongitude.baseDatum);
            // The zone comes from the longitude in X. For example, 10.5° gives zone 32.
            int llToUTMHandle = CreateUTMHandle(coordinate, targetDatum, GetZoneFromLongitude(coordinate.X));

            try
            {
                Coord region = Convert(coordinate, llToLLHandle, llToUTMHandle, true);

                if (region == null) throw new DataException("Error in CoordinateConverter.BaseToUTM()");

                CoordinateHolder ret = new CoordinateHolder();
                ret.X = region.X;

                if (region.Y < 0)
                {
                    // Negative northings are given back as a negative distance, the offset from
                    // 10,000,000. For example, -1,000,000 becomes -9,000,000.
                    ret.Y = ((10000000 - Math.Abs(region.Y)) * -1);
                }
                else
                {
                    ret.Y = (region.Y);
                }

                ret.LongitudeZone = GetZoneFromLongitude(coordinate.X);
                ret.LatitudeZone = GetZoneFromLatitude(coordinate.Y);

                return ret;
            }
            finally
            {
                if (llToLLHandle > 0) ProLatClose(llToLLHandle);
                if (llToUTMHandle > 0) ProLatClose(llToUTMHandle);
            }
        }

		private static int CreateLLHandle(CoordinateDatum llDatum)
		{
			int handle = ProLatDefineLatLong(llDatum.ID);

			if(handle == 0)
			{
				throw new DataException("Error in CoordinateConverter.CreateLLHandle() - datum " + llDatum.ID + " is not supported.");
			}
        
			return handle;
		}

        private static int CreateUTMHandle(CoordinateHolder coordinate, CoordinateDatum utmDatum, int zone)
        {
            int south = 0;

            if (zone >= 1 && zone <= 60)
            {
                // south is always 0 here, so the handle is defined for the northern hemisphere
                // whatever the input.
                int handle = ProLatDefineUTM(utmDatum.ID, zone, south);

                if (handle == 0)
                {
                    throw new DataException("Error in CoordinateConverter.CreateUTMHandle() - datum " + utmDatum.ID + " is not supported.");
                }

                return handle;
            }

            throw new DataException("Error in CoordinateConverter.CreateUTMHandle() - zone " + zone.ToString() + " is out of range.");
        }

		private static Coord Convert(CoordinateHolder coordinate, int fromHandle, int toHandle, bool normalise)
		{
			double x = coordinate.X;
			// Angle normalisation is used only for lat/long input, so metre values from UTM are
			// never wrapped.
			if(normalise) x = NormaliseAngle(x);
			double y = coordinate.Y;
			if(normalise) y = NormaliseAngle(y);
			double z = 0.0;

            int res = ProLatTransform(fromHandle, toHandle, ref x, ref y, ref z, 1);

            // A failed transform is tried once more. If the retry also fails, null is returned and
            // the caller throws DataException.
            if (res != 0)
            {
                res = ProLatTransform(fromHandle, toHandle, ref x, ref y, ref z, 1);
            }

			if(res != 0) return null;
			
			Coord region = new Coord();
			region.X = x;
			region.Y = y;
			return region;
		}

        private static double NormaliseAngle(double value)
        {
            CustomisableAngle ang = new CustomisableAngle();
            ang.Minimum = -360;
            ang.Maximum = 360;
            // Wraps the value into the -360..360 range set on the angle.
            return ((Angle)ang).Normalise(value);
        }

		internal static int GetZoneFromLongitude(double longitude)
		{
            longitude = NormaliseAngle(longitude);
			// Longitudes above 180 are shifted into the western half, so 190° is treated as -170°.
			if (longitude > 180) longitude -= 360;
			// Worked example: -3° → floor -3 → 177 / 6 = 29.5 → truncate 29 → zone 30.
			return (int)Math.Truncate((180 + Math.Floor(longitude)) / 6) + 1;
		}

		internal static char GetZoneFromLatitude(double latitude)
		{
			latitude = NormaliseAngle(latitude);
			int index = 0;

			// Without this case, 80° would give floor(160 / 8) = 20, past the last index (19). So
			// 80–84° are forced onto the last letter.
			if(latitude >= 80 && latitude <= 84) index = CoordinateCatalogue.ValidUTMLatitudeZones.Length - 1;
			else index = (int)Math.Floor((latitude + 80) / 8);
        
			// Latitudes below -80° give a negative index, and those above 84° give an index over
			// 19. Both throw.
			if(index < 0 || index > CoordinateCatalogue.ValidUTMLatitudeZones.Length - 1)
			{
				throw new DataException("Latitude (" + latitude.ToString() + ") out of range. Value must be ≥ -80 and ≤ 84.");
			}

			return CoordinateCatalogue.ValidUTMLatitudeZones[index];
		}
	}
}
