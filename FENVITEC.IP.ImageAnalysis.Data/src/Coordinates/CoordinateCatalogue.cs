/*
 * Holds the fixed set of coordinate systems and datums in static lists that the static constructor
 * fills once. Callers get array copies of those lists, new system instances by enum, or the shared
 * datum instance by enum.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Data.Coordinates
{
	public class CoordinateCatalogue
	{
		#region internal members for inter-object access
		public enum CoordinateSystems
		{
			LatitudeAndLongitude,
			UTM
		}

		public enum CoordinateDatums
		{
			Unknown,
			WGS84
		}
		#endregion

		#region private members
		/// <summary>
		/// Order matters: BaseSystem returns systems[0], so LatitudeAndLongitude must be added
		/// first.
		/// </summary>
		static CoordinateCatalogue()
		{
            systems = new List<CoordinateSystem>();
            datums = new List<CoordinateDatum>();

            systems.Add(new LatitudeAndLongitude());
            systems.Add(new UTM());

            datums.Add(new WGS84());
		}

        private static List<CoordinateSystem> systems;
        private static List<CoordinateDatum> datums;

        /// <summary>
        /// Each letter appears once, which GetFormattedValidUTMLatitudeZones depends on.
        /// </summary>
        public const string ValidUTMLatitudeZones =   "CDEFGHJKLMNPQRSTUVWX";
		#endregion

		#region public members
		public static CoordinateSystem[] Systems
		{
			get
			{
                // The array is new on every call, so callers cannot change the list, but its
                // elements are the same shared objects.
                CoordinateSystem[] ret = new CoordinateSystem[systems.Count];
                systems.CopyTo(ret);
                return ret;
			}
		}

		public static CoordinateDatum[] Datums
		{
			get
			{
                CoordinateDatum[] ret = new CoordinateDatum[datums.Count];
                datums.CopyTo(ret);
                return ret;
			}
		}

		public static CoordinateSystem BaseSystem
		{
			get
			{
				return systems[0];
			}
		}

		/// <summary>
		/// The separator is left off the last letter because its IndexOf equals Length - 1. This
		/// gives "C, D, ..., X".
		/// </summary>
		public static string GetFormattedValidUTMLatitudeZones()
		{
			string ret = "";

			foreach(char lzone in ValidUTMLatitudeZones)
			{
				ret += lzone;

				if(ValidUTMLatitudeZones.IndexOf(lzone) != ValidUTMLatitudeZones.Length - 1)
				{
					ret += ", ";
				}
			}
		
			return ret;
		}

		public static CoordinateSystem GetSystem(CoordinateSystems type)
		{
			switch(type)
			{
				case CoordinateSystems.LatitudeAndLongitude:
					// These are new objects on every call, not the instances stored in systems.
					return new LatitudeAndLongitude();
				case CoordinateSystems.UTM:
					return new UTM();
				default:
					return null;
			}
		}

		public static CoordinateDatum GetDatum(CoordinateDatums type)
		{
            // Returns the shared instance from the list. CoordinateDatums.Unknown has no entry, so
            // it returns null.
            foreach (CoordinateDatum datum in datums)
            {
                if (datum.type == type) return datum;
            }

            return null;
        }
		#endregion
    }
}
