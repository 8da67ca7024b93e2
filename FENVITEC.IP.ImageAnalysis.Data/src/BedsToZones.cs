/*
 * Turns an image pick set's bed hierarchy into well zone sets, one per hierarchy level, named
 * after the pick set plus a level number starting at 1. GenerateZones first reads the existing
 * level sets through FindZones, which links unlinked zones to beds of matching depth, and hands
 * them to ZoneNameHelper so earlier names and colours can be reapplied. It then deletes the old
 * levels and builds new ones, with each zone taking its bed's depths in the well's depth-curve
 * unit. The level name from parameterSetName is the only link between a hierarchy level and its
 * zone set, so every method walks the levels in the same 1-based order.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.API;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using System.Drawing;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	public class BedsToZones
	{
        private const int maxZoneSets = 40;
        #region Units Stuff
        /// <summary>
        /// Shared length category that turns the depth curve's unit text into a Unit for depth
        /// conversion.
        /// </summary>
        static private UnitCategory length = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
        /// <summary>
        /// Bed depths are converted to this unit so that zone depths agree with the well's own
        /// depth curve; the well must have a default curve set with a depth curve.
        /// </summary>
        static private Unit getDepthUnitForWell(IWell well)
        {

            string curveUnits = well.DefaultCurveSet.DepthCurve.Units;
            return length.GetUnitFromString(curveUnits);
        }

        #endregion Units Stuff
        #region Helpers

        /// <summary>
        /// Builds the zone set name for a level: pick set "Picks" at level 2 gives "Picks.2".
        /// Finding, deleting and creating level sets all rely on this one format.
        /// </summary>
        static string parameterSetName(ImagePickSet pickSet, int level)
        {
            return pickSet.Name + "." + level.ToString();
        }

        static private bool zoneSetExits(IWell well, string name)
        {
            if (well != null)
                return (well.ZoneSetManager.FindZoneSet(name) != null);
            return false;
        }

        /// <summary>
        /// Counts zones by enumerating the set; a null well or a missing set gives 0.
        /// </summary>
        static int zoneCount(IWell well, string name)
        {
           if ( well != null ) 
           {
               IZoneSet set = well.ZoneSetManager.FindZoneSet(name);
               if (set != null)
               {
                   int counter = 0;
                   foreach (IZone zone in set.Zones)
                       counter++;
                   return counter;
               }
               return 0;
           }
            return 0;
        }

        /// <summary>
        /// Adds an entry only when the level's zone set exists, so levels without a set are left
        /// out of the result.
        /// </summary>
        static private void getZones( ImagePickSet pickSet, Dictionary<string, int> list, List<BedBase> beds, int level)
        {
            string zoneSetName = parameterSetName(pickSet, level);
            int numZones = zoneCount(pickSet.Well, zoneSetName);
            if (zoneSetExits(pickSet.Well, zoneSetName))
                list.Add(zoneSetName, numZones);
     }

        /// <summary>
        /// Returns true only when a set with this name was found and deleted; tearDownZones uses
        /// false as its stop signal.
        /// </summary>
        private static bool removeZoneSet(IWell well, string name)
        {
            IZoneSet zoneSet;
            zoneSet = well.ZoneSetManager.FindZoneSet(name);
            if (zoneSet != null)
            {
                well.ZoneSetManager.DeleteZoneSet(zoneSet);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes level sets 1, 2, 3 and so on until a level has no set, so with sets .1, .2 and
        /// .4 only the first two are removed. A pick set without a well does nothing.
        /// </summary>
        private static void tearDownZones(ImagePickSet pickSet)
        {
            if (pickSet.Well != null)
            {
                int level = 1;
                while (true)
                {
                    string zoneSetName = parameterSetName(pickSet, level);
                    if (!removeZoneSet(pickSet.Well, zoneSetName))
                        break;
                    level++;
                }
            }
        }

        /// <summary>
        /// Comparison for List.Sort: nulls come first, then beds by ascending top depth. Beds with
        /// equal tops put the larger bottom first, so beds 10–30 and 10–20 sort as 10–30 then
        /// 10–20. Stored values are compared without unit conversion, and each depth must be a
        /// NumericMeasurement or the cast throws.
        /// </summary>
        static private int compare(BedBase x, BedBase y)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;
                else
                    return -1;
            }

            if (y == null)
                return 1;

            if (((NumericMeasurement)x.TopDepth).Value == ((NumericMeasurement)y.TopDepth).Value)
            {
                if (((NumericMeasurement)x.BottomDepth).Value < ((NumericMeasurement)y.BottomDepth).Value)
                    return 1;
                else if (((NumericMeasurement)x.BottomDepth).Value > ((NumericMeasurement)y.BottomDepth).Value)
                    return -1;
                else
                    return 0;
            }
            else
            {
                if (((NumericMeasurement)x.TopDepth).Value < ((NumericMeasurement)y.TopDepth).Value)
                    return -1;
                else if (((NumericMeasurement)x.TopDepth).Value > ((NumericMeasurement)y.TopDepth).Value)
                    return 1;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Keeps the text before the first comma, so "Bed A,upper" gives "Bed A"; a name without a
        /// comma is returned unchanged.
        /// </summary>
        static string getShortBedName(string name)
        {
            string shortName = name;
            if (shortName.IndexOf(',') > -1)
                shortName = name.Substring(0, name.IndexOf(','));
            
            return shortName;
        }
        #endregion helpers

  
        #region Zone Generation
        /// <summary>
        /// Creates one level's zone set and adds a zone per bed. It sorts the caller's bed list in
        /// place, so zone order and the 1-based index passed to ZoneNameHelper follow depth. If
        /// CreateZoneSet gives null, it returns null and adds no zones.
        /// </summary>
        static private IZoneSet generateZoneAndPicks(ImagePickSet pickSet, List<BedBase> beds, int level)
		{
            string zoneSetName = parameterSetName(pickSet, level);
            IZoneSet zoneSet = pickSet.Well.ZoneSetManager.CreateZoneSet(zoneSetName, FENVITEC.IP.API.ZoneSet.DepthZone | FENVITEC.IP.API.ZoneSet.CoreZone | FENVITEC.IP.API.ZoneSet.PotentialZone);

            if (zoneSet != null)
            {
                beds.Sort(compare);

                Unit depthUnit = getDepthUnitForWell(pickSet.Well);
                int level2 = 1;
                foreach (BedBase bed in beds)
                {
                    double top = ((NumericMeasurement)bed.TopDepth).GetValue(depthUnit);
                    double bottom = ((NumericMeasurement)bed.BottomDepth).GetValue(depthUnit);

                    // Looks up what was remembered for this position and bed before the old sets
                    // were deleted; a hit carries the earlier name and colour.
                    ZoneNameHelper.ZoneInfo zi = ZoneNameHelper.FindZoneInfo(zoneSet, level2, top, bottom, bed.ID);

                    string name = getShortBedName(bed.ReadableID);
                    if (zi != null)
                    {
                        name = zi.Name;
                        Color c = zi.Color;
                        // A remembered name equal to the running index, such as "3" for the third
                        // bed, is cleared before the zone is added.
                        if (level2.ToString() == name)
                            name = "";

                        zoneSet.AddZone(top, bottom, name, false, c, bed.ID);

                    }
                    else
                        zoneSet.AddZone(top, bottom, name, false, true);

                    level2++;

                }
			}
			return zoneSet;
		}

        /// <summary>
        /// Builds one set per hierarchy level, numbering from 1. A level whose set could not be
        /// created is left out, so list positions may stop matching levels. Returns null when the
        /// pick set has no well.
        /// </summary>
        static private List<IZoneSet> generateZones(ImagePickSet pickSet, BedHierarchy bedHierarchy)
		{
            if (pickSet.Well != null)
			{
                List<IZoneSet> list = new List<IZoneSet>();
				int level = 1;
				foreach (List<BedBase> beds in bedHierarchy)
				{
					IZoneSet zoneSet = generateZoneAndPicks(pickSet, beds, level);
					if (zoneSet != null)
						list.Add(zoneSet);

					level++;
				}

				return list;
			}

			return null;
		}
        #endregion // zone generation
        #region fixup

        /// <summary>
        /// Compares depths after rounding to three decimals, so 1000.1234 and 1000.1231 both become
        /// 1000.123 and match.
        /// </summary>
        static private bool depthsMatch(double first, double second)
        {
            double roundFirst = Math.Round(first, 3, MidpointRounding.AwayFromZero);
            double roundSecond = Math.Round(second, 3, MidpointRounding.AwayFromZero);
            return (roundFirst == roundSecond);
        }

        /// <summary>
        /// Links each zone whose BedID is Guid.Empty to the bed at the same list position whose top
        /// and bottom match after rounding; the first matching bed wins. The zones list must line
        /// up index by index with bedHierarchy, with null for missing levels, which is why null
        /// entries still advance level. The depth unit is taken once, from the first set that needs
        /// it, and reused for all levels.
        /// </summary>
        static private void fixupZones(List<IZoneSet> zones, BedHierarchy bedHierarchy)
        {
            Unit depthUnit = null;

            int level = 0;
            foreach (IZoneSet zoneSet in zones)
            {
                if (zoneSet == null) { level++; continue; }
                foreach (IZone zone in zoneSet.Zones)
                {
                    if (zone.BedID == Guid.Empty)
                    {
                        if (depthUnit == null)
                            depthUnit = getDepthUnitForWell(zoneSet.Well);

                        foreach (BedBase bed in bedHierarchy[level])
                        {
                            double top = ((NumericMeasurement)bed.TopDepth).GetValue(depthUnit);
                            double bottom = ((NumericMeasurement)bed.BottomDepth).GetValue(depthUnit);
                            if (depthsMatch(top, zone.TopDepth) && depthsMatch(bottom, zone.BottomDepth))
                            {
                                zone.BedID = bed.ID;
                                break;
                            }
                        }
                            
                    }
                }
                level++;
            }
        }

        #endregion fixup

        #region public methods

        /// <summary>
        /// Check if level zonesets exist already.
        /// </summary>
        static public List<IZoneSet> FindZones(ImagePickSet pickSet)
        {
            // Keeps one entry per hierarchy level, null where no set exists, so fixupZones can
            // pair list positions with levels; the nulls are dropped only after the fixup.
            List<IZoneSet> levels = new List<IZoneSet>();
            BedHierarchy bedHierarchy = pickSet.GetBedHierarchy();
            int level = 1;
            foreach (List<BedBase> beds in bedHierarchy)
            {
                string zoneSetName = parameterSetName(pickSet, level);
                IZoneSet z = pickSet.Well != null ? pickSet.Well.ZoneSetManager.FindZoneSet(zoneSetName) : null;
                levels.Add(z);
                level++;
            }

            fixupZones(levels, bedHierarchy);
            return levels.FindAll(z => z != null);

        }

        /// <summary>
        /// Links zones without a bed to the bed with matching depths.
        /// </summary>
        static public void FixupZones(ImagePickSet pickSet)
        {
            // pickSet.Well is used here without a check, so it must be set.
            List<IZoneSet> zones = new List<IZoneSet>();
            BedHierarchy bedHierarchy = pickSet.GetBedHierarchy();
            int level = 1;
            foreach (List<BedBase> beds in bedHierarchy)
            {
                string zoneSetName = parameterSetName(pickSet, level);
                // A level without its zone set keeps its place as null.
                zones.Add(pickSet.Well.ZoneSetManager.FindZoneSet(zoneSetName));
                level++;
            }

            fixupZones(zones, bedHierarchy);
        }

        /// <summary>
        /// Create level zonesets ( removes existing levels )
        /// </summary>
        static public List<IZoneSet> GenerateZones(ImagePickSet pickSet)
        {
            // this is necessary to preserve the custom zone names created by the ia processing program ( and now the user )
            ZoneNameHelper.RememberBeds(FindZones(pickSet) );

            // remove all existing levels
            tearDownZones(pickSet);
            
            // The hierarchy is read after the teardown, so an empty hierarchy leaves the old
            // levels deleted and returns null.
            BedHierarchy bedHierarchy = pickSet.GetBedHierarchy();
            if (bedHierarchy != null && bedHierarchy.Count > 0)
            {
                return generateZones(pickSet, bedHierarchy);
            }
            return null;
        }

        /// <summary>
        /// Returns the existing level zone sets with their zone counts.
        /// </summary>
        static public Dictionary<string, int> GetValidatedZones(ImagePickSet pickSet)
        {
            // Keys are level set names such as "Picks.1" and values are their zone counts; levels
            // without a set are skipped.
            Dictionary<string, int> result = new Dictionary<string, int>();
            BedHierarchy bedHierarchy = pickSet.GetBedHierarchy();

            int level = 1;
            foreach (List<BedBase> beds in bedHierarchy)
            {
                getZones(pickSet, result, beds, level);
                level++;
            }

            return result;
        }
        #endregion public methods

        /// <summary>
        /// Remove zone sets
        /// </summary>
        /// <param name="pickSet"></param>
        static public void TearDownZones(ImagePickSet pickSet)
        {
            tearDownZones(pickSet);
        }


    }
}
