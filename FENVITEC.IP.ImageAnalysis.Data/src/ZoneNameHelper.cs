/*
 * Caches zone details from several zone sets in static tables and finds a zone by depth interval
 * or bed ID. RememberBeds must be called first: it clears the tables and fills them from each zone
 * set in turn. FindZoneInfo then tries an exact depth match, a match rounded to three decimals,
 * and finally the bed ID.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using System.Drawing;
using FENVITEC.IP.ImageAnalysis.Data;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	public class ZoneNameHelper
	{
		public class ZoneInfo
		{
			public string Name = "";
			public double TopDepth;
			public double BottomDepth;
			public Color Color;
		}
		/// <summary>
		/// These static tables are shared by all callers and are only replaced when RememberBeds
		/// runs.
		/// </summary>
		private static Dictionary<Guid, ZoneInfo> zoneInfoById = new Dictionary<Guid, ZoneInfo>();
		private static Dictionary<string, ZoneInfo> zoneInfoByNumber = new Dictionary<string, ZoneInfo>();
		private static List<ZoneInfo> zoneInfoByDepth = new List<ZoneInfo>();

		private static void loadZones(IZoneSet zoneSet)
		{
			ZoneInfo zi;
			foreach (IZone zone in zoneSet.Zones)
			{
				zi = new ZoneInfo();
				zi.Name = zone.DisplayName;
				zi.TopDepth = zone.TopDepth;
				zi.BottomDepth = zone.BottomDepth;
				zi.Color = zone.Color;

				zoneInfoByDepth.Add(zi);

				if (!zoneInfoById.ContainsKey(zone.BedID))
				{
					// The first zone seen for a bed ID wins, and later zones with the same ID are
					// not cached here.
					zoneInfoById.Add(zone.BedID, zi); // cache a primary Zone for each BedID
				}

				// The key is the zone set name plus the zone index, for example "SetA.3". A
				// repeated key makes Dictionary.Add throw.
				zoneInfoByNumber.Add(zoneSet.DisplayName + "." +
					zone.ZoneIndex.ToString(), zi);
			}
		}

		public static void RememberBeds(List<IZoneSet> zoneSets)
		{
			// All three tables are cleared first, so each call replaces the earlier contents
			// instead of adding to them.
			zoneInfoByDepth.Clear();
			zoneInfoById.Clear();
			zoneInfoByNumber.Clear();
			foreach (IZoneSet zoneSet in zoneSets)
			{
				loadZones(zoneSet);
			}
		}

		public static ZoneInfo FindZoneInfo(IZoneSet pickSet, int level,
		double topDepth, double bottomDepth, Guid bedID)
		{
			ZoneInfo zoneInfo = null;

			// A top or bottom depth of exactly zero skips every lookup and returns null.
			if (topDepth != 0 && bottomDepth != 0)
			{
				if (zoneInfo == null)
				{
					foreach (ZoneInfo zi in zoneInfoByDepth)
					{
						if (zi.TopDepth == topDepth && zi.BottomDepth == bottomDepth)
						{
							zoneInfo = zi;
							break;
						}
					}
				}
				if (zoneInfo == null)
				{
					// The inputs are rounded to three decimals, with halves rounded away from
					// zero. For example, 1523.4565 becomes 1523.457, which then needs an exact
					// match with a stored depth.
					double topClosestDepth = Math.Round(topDepth, 3, MidpointRounding.AwayFromZero);
					double bottomClosestDepth = Math.Round(bottomDepth, 3, MidpointRounding.AwayFromZero);
					foreach (ZoneInfo zi in zoneInfoByDepth)
					{
						if (zi.TopDepth == topClosestDepth && zi.BottomDepth == bottomClosestDepth)
						{
							zoneInfo = zi;
							break;
						}
					}
				}

				// The bed ID is the last resort, and it gives the first zone cached for that ID.
				if (zoneInfo == null)
				{
					if (zoneInfoById.ContainsKey(bedID))
					{
						zoneInfo = zoneInfoById[bedID];
					}
				}
			}
			return zoneInfo;
		}
	}
}
