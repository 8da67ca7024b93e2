/*
 * Builds a well zone set from the zone curve of a curve set, named after the curve set's short
 * name, but only when no set of that name exists yet. The first curve named ZONE1, ZONE2 or FSIZE
 * decides the mode. ZONE1 and FSIZE cut a zone at each sample that carries a value, while ZONE2
 * opens a zone where the value turns 1 and closes it where it turns 0. For FSIZE, the text curves
 * FNAME and FCOLOR supply zone names and colour words, and the colour words are mapped to colour
 * names through a CSV table in the application profile folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.Units;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    public class RecallCurvesToZones : object
    {
        #region Constants
        private const int maxZoneSets = 40;
        #endregion Constants
        #region Units Stuff
        private static UnitCategory length = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
        static private Unit getDepthUnitForWell(IWell well)
        {

            string curveUnits = well.DefaultCurveSet.DepthCurve.Units;
            return length.GetUnitFromString(curveUnits);
        }

        #endregion Units Stuff
        #region Helpers

        private static string parameterSetName(ImagePickSet pickSet, int level)
        {
            return pickSet.Name + "." + level.ToString();
        }

        private static bool zoneSetExits(IWell well, string name)
        {
            if (well != null)
                return (well.ZoneSetManager.FindZoneSet(name) != null);
            return false;
        }

        /// <summary>
        /// Returns the first curve, in the set's order, whose display name is exactly ZONE1, ZONE2
        /// or FSIZE (case-sensitive); that curve decides the generation mode.
        /// </summary>
        private static ICurve GetCurve(ICurveSet curveSet)
        {
            foreach (ICurve curve in curveSet.Curves)
            {
                if (string.Equals(curve.DisplayName, "ZONE1") ||
                    string.Equals(curve.DisplayName, "ZONE2") ||
                    string.Equals(curve.DisplayName, "FSIZE"))
                    return curve;
            }
            return null;
        }

        private static ICurve GetCurve(ICurveSet curveSet, string curveName)
        {
            foreach (ICurve curve in curveSet.Curves)
            {
                if (string.Equals(curve.DisplayName, curveName))
                    return curve;
            }
            return null;
        }


        /// <summary>
        /// Maps colour words found in FCOLOR to colour names; LoadRecallZoneColorLookupTable fills
        /// it and GetZoneColor reads it.
        /// </summary>
        static Dictionary<string, string> zoneColorLookup = new Dictionary<string, string>();
        /// <summary>
        /// Refills the table from RECALL2IPZoneColourLookup.csv. The first line is skipped as a
        /// header, and each later line with at least two comma-separated fields maps its trimmed
        /// first field to its trimmed second. A missing file leaves the table empty. A duplicate
        /// key or read error stops loading without notice, keeping the entries read so far.
        /// </summary>
        private static void LoadRecallZoneColorLookupTable()
        {
            zoneColorLookup.Clear();
            IFilePath filePathService = ServiceContainer.Instance.GetService<IFilePath>();
            
            string folderPath = filePathService.ApplicationProfilePath;
            string filename = "RECALL2IPZoneColourLookup.csv";
            string path = Path.Combine(folderPath, filename);

            bool isHeaderRow = false;
            if (File.Exists(path))
            {
                try
                {
                    using (StreamReader sReader = new StreamReader(path))
                    {
                        string line = "";
                        while (line != null)
                        {
                            line = sReader.ReadLine();
                            if (line != null)
                            {
                                // isHeaderRow becomes true after the first line, so here it means
                                // the header has already been passed.
                                if (isHeaderRow)
                                {
                                    string[] values = line.Split(',');
                                    if (values.Length > 1)
                                        zoneColorLookup.Add(values[0].Trim(), values[1].Trim());
                                }
                                isHeaderRow = true;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Matches the colour word against the table, ignoring case and surrounding spaces, and
        /// converts the mapped name with Color.FromName. No match returns Color.Empty, and the
        /// caller then adds the zone without a colour.
        /// </summary>
        private static Color GetZoneColor(string recallColorName)
        {
            foreach (KeyValuePair<string, string> kv in zoneColorLookup)
            {
                if (recallColorName.ToLower().Trim() == kv.Key.ToLower().Trim())
                {
                    string colorName = kv.Value;
                    Color newColor = System.Drawing.Color.FromName(colorName);
                    return newColor;
                }
            }
            return Color.Empty;
        }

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

        #endregion helpers
        #region Zone Generation
        private static void generateZoneSet(IWell well, ICurveSet curveSet )
        {
            string zoneSetName = curveSet.ShortName;
            
            ICurve zoneCurve = GetCurve(curveSet);
            bool isZone2 = false;
            bool isFSizeCurve = false;

            if (zoneCurve != null)
            {
                if (string.Equals(zoneCurve.DisplayName, "ZONE2"))
                    isZone2 = true;
                else if (string.Equals(zoneCurve.DisplayName, "FSIZE"))
                    isFSizeCurve = true;

                // The zone set is created before any sample is read, so a curve without usable
                // samples still leaves an empty set.
                IZoneSet zoneSet = well.ZoneSetManager.CreateZoneSet(zoneSetName, FENVITEC.IP.API.ZoneSet.DepthZone | FENVITEC.IP.API.ZoneSet.CoreZone | FENVITEC.IP.API.ZoneSet.PotentialZone);

                if (zoneSet != null)
                {
                    int level = 0;

                    ICurveDataIterator iter = well.GetCurveDataIterator();
                    ICurve curveZoneNames = null;
                    ICurve curveZoneColor = null;
                    iter.Add(zoneCurve);
                    
                    // FNAME and FCOLOR are read alongside the zone curve only when present. The
                    // colour table is reloaded from disk for each FSIZE set that has an FCOLOR
                    // curve.
                    if (isFSizeCurve == true)
                    {
                        curveZoneNames = GetCurve(curveSet,  "FNAME");
                        if (curveZoneNames != null)
                            iter.Add(GetCurve(curveSet, "FNAME"));
                        
                        curveZoneColor = GetCurve(curveSet, "FCOLOR");
                        if (curveZoneColor != null)
                            iter.Add(GetCurve(curveSet, "FCOLOR"));

                        if (curveZoneColor != null) 
                            LoadRecallZoneColorLookupTable();
                    }

                    iter.SetReferenceCurveSet(zoneCurve);
                    iter.Reset();
                    double topDepth, depth;

                    if (isZone2 == false)
                    {
                        // The first sample only sets the top depth; its value is not checked. Each
                        // later sample whose value is not -999 closes a zone from the previous
                        // boundary to its depth. With samples at 100 (any value), 105 (-999), 110
                        // and 120, zones 100–110 "1" and 110–120 "2" are added.
                        iter.MoveNext();
                        topDepth = iter.Depth;
                        while (iter.MoveNext())
                        {
                            double zoneName = (double)iter.ValueByCurve[zoneCurve];
                            if (zoneName != -999)
                            {
                                level++;
                                depth = iter.Depth;

                                string strZoneName = level.ToString();
                                
                                Color zoneColor = Color.Empty;
                                if (isFSizeCurve)
                                {
                                    // Name and colour are taken only from text curves; otherwise
                                    // the zone keeps its running number as its name.
                                    if ((curveZoneNames != null) && (curveZoneNames.CurveDataType == CurveDataType.NonNumericType))
                                        strZoneName = iter.ValueByCurveAsString[curveZoneNames];
                                    if ((curveZoneColor != null) && (curveZoneColor.CurveDataType == CurveDataType.NonNumericType))
                                    {
                                        string colorText = iter.ValueByCurveAsString[curveZoneColor];
                                        zoneColor = GetZoneColor(colorText);
                                    }
                                }

                                if (zoneColor.IsEmpty == true)
                                    zoneSet.AddZone(topDepth, depth, strZoneName, false, true);
                                else
                                    zoneSet.AddZone(topDepth, depth, strZoneName, false, zoneColor);

                                topDepth = depth;
                            }
                        }
                    }
                    else
                    {
                        iter.Reset();
                        bool curvedState = false;
                        double topOfInterval = 0.0;
                        while (iter.MoveNext())
                        {
                            double value = iter.ValueByCurve[zoneCurve];
                            // Values are truncated to int: 1 opens an interval when none is open,
                            // and 0 closes an open one. With values 0, 1, 1, 0 at depths 100 to
                            // 103, one zone 101–103 named "1" is added. An interval still open at
                            // the last sample adds no zone.
                            if (value != -999)
                            {
                                if ((curvedState == false) && (((int)value == 1)))
                                {
                                    curvedState = true;
                                    topOfInterval = iter.Depth;
                                }
                                else
                                {
                                    if ((curvedState == true) && (((int)value == 0)))
                                    {
                                        double bot = iter.Depth;
                                        level++;
                                        string zoneName = level.ToString();
                                        zoneSet.AddZone(topOfInterval, bot, zoneName, false, true);

                                        curvedState = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion // zone generation
        #region public methods
        /// <summary>
        /// Create zonesets ( doesn't create existing zone sets )
        /// </summary>
        static public void GenerateZones(IWell well, ICurveSet curveSet)
        {
            // An existing set with the curve set's short name is left untouched, so calling again
            // adds nothing.
            string zoneSetName = curveSet.ShortName;
            if (zoneSetExits(well, zoneSetName) == false)
                generateZoneSet(well, curveSet);
           
        }
        #endregion public methods

    }
}
