/*
 * Plain data containers for a colour grid map: the map holds two zone lists, and each zone carries
 * a depth range and named polygons given as X and Y coordinate arrays.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class PolygonSettings
    {
        public double[] X;
        public double[] Y;
        public string Name;
    }
    public class AreaZoneSettings // zone that includes area
    {
        public string ZoneName;
        public double TopDepth;
        public double BottomDepth;
        /// <summary>
        /// Not initialised here, so it stays null until the caller assigns a list.
        /// </summary>
        public List<PolygonSettings> Areas;
    }
    public class ColorGridMapSettings
    {
        public readonly List<AreaZoneSettings> AreaZones = new List<AreaZoneSettings>();
        public readonly List<AreaZoneSettings> ProcessingIntervals = new List<AreaZoneSettings>();
        public string ZonesName;
        public string ModeName;
        public double TopDepth;
        public double BottomDepth;
    }
}
