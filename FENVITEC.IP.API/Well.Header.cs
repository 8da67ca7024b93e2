using System;
using System.Collections.Generic;
using System.Linq;

// The well's header, its stored binary data and its attribute iterators, as the API hands them
// to native callers.
namespace FENVITEC.IP.API
{
    /// <summary>The units of a well's index.</summary>
    public enum WellIndexUnits
    {
        Unknown,
        Feet,
        Meters
    }

    /// <summary>How the well path's horizontal position is given.</summary>
    public enum WellPathFormat
    {
        Undefined,
        EastNorth,
        NorthEast
    }

    /// <summary>The level that a well's log depths are measured from.</summary>
    public enum LogDepthDatum
    {
        Undefined,
        KellyBushingElevation,
        DrillFloorElevation,
        RotaryTableElevation,
        GroundLevelElevation
    }

    /// <summary>The permanent level that a well's elevations refer to.</summary>
    public enum PermanentDatum
    {
        Undefined,
        GroundLevelElevation,
        MeanSeaLevel
    }

    /// <summary>What a save writes beside the well's own data.</summary>
    public interface IWellSaveOptions
    {
    }

    /// <summary>A well attribute with its value.</summary>
    public interface IWellAttribute
    {
        string Name { get; }

        string Value { get; }
    }

    /// <summary>The surface location of a well in a coordinate reference system.</summary>
    public interface IWellLocation
    {
        double Longitude { get; }

        double Latitude { get; }

        /// <summary>The id (ICoordinateReferenceSystemDisplayObject.Id) of the geographic system of Longitude and Latitude; null when none is set.</summary>
        string GeographicDatumId { get; set; }

        double X { get; }

        double Y { get; }

        /// <summary>The id of the grid system of X and Y; null when none is set.</summary>
        string GridDatumId { get; set; }

        /// <summary>Sets the position in a geographic system; a null value keeps the one there is.</summary>
        void UpdateLongLat(double? longitude, double? latitude, string geographicDatumId);

        /// <summary>Sets the position in a grid system; a null value keeps the one there is.</summary>
        void UpdateXY(double? x, double? y, string gridDatumId);
    }

    public partial interface IWellAttributeIterator
    {
        /// <summary>Stands before the first attribute.</summary>
        void Reset();

        bool MoveNext();

        string Name { get; }

        string DisplayAlias { get; }

        string Value { get; }

        string LASOutput { get; }

        string LISOutput { get; }
    }

    /// <summary>The log attributes of a well, one name, logging run and value at a time.</summary>
    public interface IWellLogAttributeIterator : IWellAttributeIterator
    {
        int RunNumber { get; }
    }

    public partial interface IWell
    {
        /// <summary>
        /// As SaveDataToDB(ref askUserToConfirmSave); requestedWellNumber above 0 asks for the
        /// well's number in the database, which must be its own.
        /// </summary>
        bool SaveDataToDB(ref bool askUserToConfirmSave, int requestedWellNumber);

        bool SaveDataToDB(ref bool askUserToConfirmSave, IWellSaveOptions saveOptions, int requestedWellNumber);

        /// <summary>The depth curve of a new regular curve set named after the units, from topDepth to bottomDepth.</summary>
        ICurve NewDepthCurve(string units, float spacing, double topDepth, double bottomDepth);

        /// <summary>Converts every depth of the well into the units; false when they are not depth units.</summary>
        bool ChangeUnits(string units);

        /// <summary>Keeps the first dataLength bytes of data under the key, saved with the well.</summary>
        bool SaveBinaryData(string key, byte[] data, int dataLength);

        /// <summary>The bytes kept under the key and their count; 0 and null when there are none.</summary>
        int GetBinaryData(string key, out byte[] data);

        /// <summary>The blocks, by key, whose keys begin with filter (all of them for an empty filter).</summary>
        IDictionary<string, byte[]> GetBinaryData(string filter);

        /// <summary>Every block the well keeps, by key.</summary>
        IDictionary<string, byte[]> BinaryData { get; }

        /// <summary>Reads the curves' data ahead of use; the file-based well holds all its data once loaded.</summary>
        void PreloadCurveData(IEnumerable<ICurve> curves);

        /// <summary>The curve that a calculation writes under that name: the curve itself when it exists.</summary>
        ICurve FindOutputCurve(string curveName);

        /// <summary>The full path of a file of that name in the well's output folder.</summary>
        string OutDirectory(string fileName);

        /// <summary>The session that loaded the well, as the audit log records it.</summary>
        Guid CurrentUserSessionId { get; }

        WellIndexUnits IndexUnits { get; }

        /// <summary>True for a well indexed by time rather than depth.</summary>
        bool IsTimeWell { get; }

        IEnumerable<IWellAttribute> Attributes { get; }

        /// <summary>The well's number as the program shows it.</summary>
        int DisplayWellNumber { get; }

        string UWI { get; set; }

        string APINumber { get; set; }

        /// <summary>The same number as APINumber.</summary>
        string APInum { get; set; }

        /// <summary>The well's name with its number, as lists label it.</summary>
        string DisplayLabel { get; }

        /// <summary>Curves and curve sets, depth curves left out.</summary>
        int CurveCount { get; }

        /// <summary>The groups (the "Group" attributes) that the well's curves belong to.</summary>
        IEnumerable<string> CurveGroups { get; }

        WellPathFormat WellPathFormat { get; set; }

        LogDepthDatum LogDepthDatum { get; set; }

        float LogElevation { get; set; }

        float ElevationAbovePermanentDatum { get; set; }

        /// <summary>The name of PermanentDatum.</summary>
        string PermanentDatumType { get; }

        PermanentDatum PermanentDatum { get; set; }

        double PermanentDatumElevation { get; set; }

        double KellyBushingElevation { get; set; }

        double GroundLevelElevation { get; set; }

        double DrillFloorElevation { get; set; }

        IWellLocation LocationInfo { get; }

        ICurve NorthDistanceCurve { get; set; }

        ICurve EastDistanceCurve { get; set; }

        /// <summary>The units of the depth curve.</summary>
        string DepthCurveUnits { get; }

        /// <summary>A new iterator over the well's log attributes.</summary>
        IWellLogAttributeIterator LogAttributeIterator { get; }

        /// <summary>A new iterator over the well's attributes.</summary>
        IWellAttributeIterator WellAttributeIterator { get; }
    }

    /// <summary>The well's members that follow from its others.</summary>
    public static class WellExtensions
    {
        /// <summary>
        /// A regular curve set that holds only its depth curve: at the depths of the well's default
        /// curve set, or with no samples yet when that set has none or is irregular.
        /// </summary>
        public static ICurveSet NewCurveSet(this IWell well, string shortName)
        {
            ICurveSet defaultSet = well.DefaultCurveSet;
            if (defaultSet == null || defaultSet.IsIrregular || defaultSet.DepthCurve == null || defaultSet.DepthCurve.NumberOfValues == 0)
                return well.NewCurveSet(shortName, false);
            return well.NewCurveSet(shortName, defaultSet.DepthCurve.TopDepth, defaultSet.DepthCurve.BottomDepth, defaultSet.Spacing);
        }

        /// <summary>The curve whose attribute InsiteRunNumber is runNumber, or null.</summary>
        public static ICurve FindCurveByInsiteRunNumber(this IWell well, string runNumber)
        {
            return FindCurveByAttribute(well, "InsiteRunNumber", runNumber);
        }

        /// <summary>The curve whose attribute InsiteRecord is record, or null.</summary>
        public static ICurve FindCurveByInsiteRecord(this IWell well, string record)
        {
            return FindCurveByAttribute(well, "InsiteRecord", record);
        }

        /// <summary>The curve whose attribute InsiteDescription is description, or null.</summary>
        public static ICurve FindCurveByInsiteDescription(this IWell well, string description)
        {
            return FindCurveByAttribute(well, "InsiteDescription", description);
        }

        private static ICurve FindCurveByAttribute(IWell well, string attribute, string value)
        {
            return well.Curves.FirstOrDefault(c => string.Equals(c.Attribute[attribute], value, StringComparison.OrdinalIgnoreCase));
        }
    }
}
