using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

// The members of zones, zone sets and the zone set manager that the API hands to native callers.
namespace FENVITEC.IP.API
{
    /// <summary>How a zone's new depths treat the zones beside it.</summary>
    [Flags]
    public enum SetTopBottomOptions
    {
        None = 0,
        /// <summary>The zone above ends, and the zone below begins, where this zone now does.</summary>
        MoveAdjoiningZones = 1
    }

    /// <summary>An attribute of a zone with its value.</summary>
    public interface IZoneAttribute
    {
        string Name { get; }

        string Value { get; set; }

        IZone Zone { get; }
    }

    /// <summary>A zone's attributes, by name.</summary>
    public interface IZoneAttributes : IEnumerable<IZoneAttribute>
    {
        /// <summary>Adds the attribute to the zone set when it lacks it, and sets this zone's value.</summary>
        void Add(string name, string value);

        bool Contains(string name);

        /// <summary>Clears this zone's value; false when it had none.</summary>
        bool Remove(string name);

        void Clear();

        /// <summary>The attribute, or null when the zone set has none of that name.</summary>
        IZoneAttribute this[string name] { get; }

        int Count { get; }
    }

    public partial interface IZone
    {
        /// <summary>The zone's number in its set.</summary>
        int Number { get; }

        /// <summary>Tells this zone from every other in the session.</summary>
        string ID { get; }

        /// <summary>True when the zone's colour is chosen automatically: setting it takes that colour.</summary>
        bool ColorAuto { get; set; }

        IZoneAttributes Attributes { get; }

        /// <summary>Moves the zone; the pick names say which picks its depths follow (empty for none).</summary>
        void SetTopAndBottomDepths(double topDepth, string topDepthPickName, double bottomDepth, string bottomDepthPickName);
    }

    public partial interface IZoneSet
    {
        IZoneSetManager ZoneSetManager { get; }

        /// <summary>A static set's zones are not moved by picks.</summary>
        bool IsStatic { get; set; }

        bool IsReadOnly { get; set; }

        /// <summary>True for a set that calculates and can run now.</summary>
        bool IsRunnable { get; }

        /// <summary>True for a copy kept as a backup of another set.</summary>
        bool IsBackupSet { get; }

        /// <summary>The curves a calculating set reads; none for a plain zone set.</summary>
        IEnumerable<ICurve> InputCurves { get; }

        /// <summary>The curves a calculating set writes; none for a plain zone set.</summary>
        IEnumerable<ICurve> OutputCurves { get; }

        /// <summary>What went wrong in the last calculation; none for a plain zone set.</summary>
        IEnumerable<string> Errors { get; }

        /// <summary>Puts the zones in order of depth, from the shallowest.</summary>
        void SortZones();

        void DeleteZone(IZone zone);

        void DeleteAllZones();
    }

    public partial interface IExecutableZoneSet
    {
        /// <summary>Calculates the zone; false when the set cannot run or the zone fails.</summary>
        bool Calculate(IZone zone);

        /// <summary>Calculates the zone again after its parameter changed.</summary>
        bool CalculateZone(IZone zone, IParameter parameter);
    }

    public partial interface IZoneSetManager
    {
        /// <summary>A new zone set of that kind; zoneSetIndex above 0 asks for that number, which must be free.</summary>
        IZoneSet CreateZoneSet(ZoneSet zoneSetType, string zoneSetTypeIdentifier, string name, int zoneSetIndex, DateTime createDate);

        /// <summary>The kind of zone set whose short name (as GetStringFromZoneSet gives it) begins the text; Zones when none does.</summary>
        ZoneSet GetZoneSetFromString(string zoneSetType);

        /// <summary>The name a new zone set of that kind takes.</summary>
        string GetZoneSetDefaultName(ZoneSet zoneSetType);

        /// <summary>True for the names that the kinds of zone set are known by.</summary>
        bool IsReservedZoneSetName(string name);
    }

    /// <summary>The zone and zone set members that follow from their others.</summary>
    public static class ZoneApiExtensions
    {
        public static IParameter FindParameter(this IZone zone, string name)
        {
            return zone.Parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Calculates the zone in its set; a plain zone set has nothing to calculate.</summary>
        public static bool Calculate(this IZone zone)
        {
            return zone.ZoneSet.Calculate(zone);
        }

        public static bool Calculate(this IZone zone, IParameter parameter)
        {
            return zone.ZoneSet.CalculateZone(zone, parameter);
        }

        public static void SetTopAndBottomDepths(this IZone zone, double topDepth, string topDepthPickName, double bottomDepth, string bottomDepthPickName, SetTopBottomOptions options)
        {
            if ((options & SetTopBottomOptions.MoveAdjoiningZones) != 0)
            {
                foreach (var other in zone.ZoneSet.Zones.Where(z => z != zone).ToArray())
                {
                    if (other.BottomDepth == zone.TopDepth)
                        other.SetTopAndBottomDepths(other.TopDepth, other.TopDepthPickName, topDepth, topDepthPickName);
                    else if (other.TopDepth == zone.BottomDepth)
                        other.SetTopAndBottomDepths(bottomDepth, bottomDepthPickName, other.BottomDepth, other.BottomDepthPickName);
                }
            }
            zone.SetTopAndBottomDepths(topDepth, topDepthPickName, bottomDepth, bottomDepthPickName);
        }

        public static void SetZoneDetails(this IZone zone, string zoneName, double topDepth, string topDepthPickName, double bottomDepth, string bottomDepthPickName, System.Drawing.Color color, bool locked)
        {
            zone.ZoneName = zoneName;
            zone.SetTopAndBottomDepths(topDepth, topDepthPickName, bottomDepth, bottomDepthPickName);
            zone.Color = color;
            zone.Locked = locked;
        }

        public static void SetZoneDetails(this IZone zone, string zoneName, double topDepth, string topDepthPickName, double bottomDepth, string bottomDepthPickName, bool locked, bool colorAuto)
        {
            zone.ZoneName = zoneName;
            zone.SetTopAndBottomDepths(topDepth, topDepthPickName, bottomDepth, bottomDepthPickName);
            zone.ColorAuto = colorAuto;
            zone.Locked = locked;
        }

        /// <summary>Adds the attribute and gives every zone of the set that value.</summary>
        public static void AddAttribute(this IZoneSet zoneSet, string name, string value)
        {
            zoneSet.AddAttribute(name);
            foreach (var zone in zoneSet.Zones)
                zone.set_Attribute(name, value);
        }

        public static void DeleteZone(this IZoneSet zoneSet, string name)
        {
            var zone = zoneSet.FindZone(name);
            if (zone != null)
                zoneSet.DeleteZone(zone);
        }

        /// <summary>With colorAuto the zone takes the set's next colour rather than color.</summary>
        public static IZone AddZone(this IZoneSet zoneSet, double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color, Guid bedID, bool colorAuto)
        {
            var zone = colorAuto ? zoneSet.AddZone(topDepth, bottomDepth, name, locked, true) : zoneSet.AddZone(topDepth, bottomDepth, name, locked, color);
            zone.BedID = bedID;
            return zone;
        }

        /// <summary>Every zone that holds the depth.</summary>
        public static IEnumerable<IZone> GetZonesAtDepth(this IZoneSet zoneSet, double depth)
        {
            return zoneSet.Zones.Where(z => depth >= Math.Min(z.TopDepth, z.BottomDepth) && depth <= Math.Max(z.TopDepth, z.BottomDepth)).ToArray();
        }

        /// <summary>
        /// Ends the zone at depth and adds a zone of the same name and lock below it, down to the
        /// old bottom. The number of the new zone; 0 when the depth does not lie inside the zone.
        /// </summary>
        public static int SplitZone(this IZoneSet zoneSet, IZone zone, double depth)
        {
            if (depth <= zone.TopDepth || depth >= zone.BottomDepth)
                return 0;
            double bottom = zone.BottomDepth;
            zone.SetTopAndBottomDepths(zone.TopDepth, zone.TopDepthPickName, depth, "");
            var lower = zoneSet.AddZone(depth, bottom, zone.ZoneName, zone.Locked, true);
            return lower.ZoneIndex;
        }

        /// <summary>Calculates the zone; a plain zone set has nothing to calculate.</summary>
        public static bool Calculate(this IZoneSet zoneSet, IZone zone)
        {
            var executable = zoneSet as IExecutableZoneSet;
            return executable != null && executable.Calculate(zone);
        }

        public static bool CalculateZone(this IZoneSet zoneSet, IZone zone, IParameter parameter)
        {
            var executable = zoneSet as IExecutableZoneSet;
            return executable != null && executable.CalculateZone(zone, parameter);
        }

        /// <summary>Calculates each zone; false when one fails.</summary>
        public static bool Calculate(this IZoneSet zoneSet, IEnumerable<IZone> zones)
        {
            bool calculated = true;
            foreach (var zone in zones.ToArray())
                calculated &= zoneSet.Calculate(zone);
            return calculated;
        }

        /// <summary>
        /// Writes the zones, one a line (name, top and bottom depth), to the file
        /// named after the set in the well's output folder. showMessages is for interactive callers.
        /// </summary>
        public static bool ExportToFile(this IZoneSet zoneSet, bool showMessages)
        {
            try
            {
                using (var writer = new StreamWriter(zoneSet.Well.OutDirectory(zoneSet.DisplayName + ".zon")))
                {
                    foreach (var zone in zoneSet.Zones)
                    {
                        writer.WriteLine(string.Join("\t", zone.ZoneName, zone.TopDepth.ToString(CultureInfo.InvariantCulture), zone.BottomDepth.ToString(CultureInfo.InvariantCulture)));
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>The log plots that the set opens with; the zone sets of this program keep none.</summary>
        public static IEnumerable<string> GetLogPlotNames(this IZoneSet zoneSet)
        {
            return new string[0];
        }

        /// <summary>Makes the set's log plots of those names; as the sets keep none, none are made.</summary>
        public static IEnumerable<UI.LogPlot.IPlot> CreateLogPlots(this IZoneSet zoneSet, IEnumerable<string> plotsToDisplay)
        {
            return new UI.LogPlot.IPlot[0];
        }

        public static IEnumerable<UI.LogPlot.IPlot> DisplayLogPlots(this IZoneSet zoneSet)
        {
            return zoneSet.CreateLogPlots(zoneSet.GetLogPlotNames());
        }

        public static IEnumerable<UI.LogPlot.IPlot> DisplayLogPlots(this IZoneSet zoneSet, IEnumerable<string> plotsToDisplay)
        {
            return zoneSet.CreateLogPlots(plotsToDisplay);
        }

        public static void DeleteZoneSet(this IZoneSetManager manager, int zoneSetIndex)
        {
            var zoneSet = manager.FindZoneSet(zoneSetIndex);
            if (zoneSet != null)
                manager.DeleteZoneSet(zoneSet);
        }

        public static IZoneSet CreateZoneSet(this IZoneSetManager manager, string zoneSetTypeIdentifier, string name, int zoneSetIndex, DateTime createDate)
        {
            return manager.CreateZoneSet(manager.GetZoneSetFromString(zoneSetTypeIdentifier), zoneSetTypeIdentifier, name, zoneSetIndex, createDate);
        }

        public static IZoneSet CreateZoneSet(this IZoneSetManager manager, ZoneSet zoneSetType, string zoneSetTypeIdentifier, string name, int zoneSetIndex)
        {
            return manager.CreateZoneSet(zoneSetType, zoneSetTypeIdentifier, name, zoneSetIndex, DateTime.Now);
        }

        public static IZoneSet FindZoneSet(this IZoneSetManager manager, int zoneSetIndex)
        {
            return manager.Well.ZoneSets.FirstOrDefault(z => z.IndexNumber == zoneSetIndex);
        }

        public static IEnumerable<IZoneSet> FindZoneSets(this IZoneSetManager manager, ZoneSet zoneSetType)
        {
            return manager.Well.ZoneSets.Where(z => z.ZoneSetType == zoneSetType).ToArray();
        }

        /// <summary>
        /// The zone sets of the filter: SubSurface leaves out the zones of the depth-zone kind.
        /// Fixed (static) sets are left out unless includeFixedZoneSets.
        /// </summary>
        public static IEnumerable<IZoneSet> FindZoneSets(this IZoneSetManager manager, ZoneSetFilter filterType, bool includeFixedZoneSets)
        {
            return manager.Well.ZoneSets
                .Where(z => filterType == ZoneSetFilter.AllZones || z.ZoneSetType != ZoneSet.DepthZone)
                .Where(z => includeFixedZoneSets || !z.IsStatic).ToArray();
        }

        /// <summary>The kind's short name with the digits that number its sets taken off: "Int2" gives "Int".</summary>
        public static string RemoveNumbersFromZoneSetType(this IZoneSetManager manager, string zoneSetType)
        {
            return (zoneSetType ?? "").TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
        }

        /// <summary>The name of another set of the same kind (such as "Int1" for "Int2"), or null.</summary>
        public static string FindSimilarSet(this IZoneSetManager manager, string zoneSetTypeAndIndex)
        {
            string kind = manager.RemoveNumbersFromZoneSetType(zoneSetTypeAndIndex);
            return manager.Well.ZoneSets.Select(z => manager.GetStringFromZoneSet(z.ZoneSetType) + z.IndexNumber)
                .FirstOrDefault(n => !string.Equals(n, zoneSetTypeAndIndex, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(manager.RemoveNumbersFromZoneSetType(n), kind, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>zoneSetTypeAndIndex when the well has that set, else a similar one, else null.</summary>
        public static string TryFindExactOrSimilarZoneSet(this IZoneSetManager manager, string zoneSetTypeAndIndex)
        {
            bool exact = manager.Well.ZoneSets.Any(z => string.Equals(manager.GetStringFromZoneSet(z.ZoneSetType) + z.IndexNumber, zoneSetTypeAndIndex, StringComparison.OrdinalIgnoreCase));
            return exact ? zoneSetTypeAndIndex : manager.FindSimilarSet(zoneSetTypeAndIndex);
        }
    }
}
