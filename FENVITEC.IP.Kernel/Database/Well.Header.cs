/*
 * Extends Well with binary data blocks, header fields, unit changes, curve-set naming and
 * attribute iterators. Binary blocks live in a case-insensitive dictionary that ReadBinaryData
 * fills and WriteBinaryData stores through the session as misc objects named with the
 * "BinaryData_" prefix. Header fields are strings in the well attributes. Numbers are written in
 * invariant round-trip form and enums by name, and a missing or unreadable field reads as zero or
 * the enum's default. Iterators walk a snapshot of the attributes taken when they are made.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// The well's header fields, kept among its well attributes under their own names; its
    /// binary data, kept as named objects of the well file; and its attribute iterators.
    /// </summary>
    public partial class Well
    {
        private const string BinaryDataObjectPrefix = "BinaryData_";

        /// <summary>
        /// Keys ignore case, so "Plot" and "PLOT" name the same block.
        /// </summary>
        private readonly Dictionary<string, byte[]> binaryData = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        private void ReadBinaryData(FileBasedDatabaseAccess access, IDatabaseSession session)
        {
            // The prefix is removed to form the key: "BinaryData_Plot" gives "Plot". The prefix
            // itself must match case exactly.
            foreach (string objectName in access.GetMiscObjectNames(session).Where(n => n.StartsWith(BinaryDataObjectPrefix, StringComparison.Ordinal)))
                binaryData[objectName.Substring(BinaryDataObjectPrefix.Length)] = access.GetMiscObject(session, objectName);
        }

        private void WriteBinaryData(FileBasedDatabaseAccess access, IDatabaseSession session)
        {
            // Stored blocks whose key has left the dictionary are deleted. Their names are
            // collected into a list before the first deletion.
            foreach (string stored in access.GetMiscObjectNames(session).Where(n => n.StartsWith(BinaryDataObjectPrefix, StringComparison.Ordinal)
                && !binaryData.ContainsKey(n.Substring(BinaryDataObjectPrefix.Length))).ToList())
                access.DeleteMiscObject(session, stored);
            // Every block in memory is written again, whether it changed or not.
            foreach (var block in binaryData)
                access.SetMiscObject(session, BinaryDataObjectPrefix + block.Key, block.Value.Length, block.Value);
        }

        private void MarkCurvesSaved()
        {
            foreach (var curve in curveSets.SelectMany(s => s.AllCurves))
                curve.MarkSaved();
        }

        /// <summary>False when requestedWellNumber asks for a number other than the well's own.</summary>
        public bool SaveDataToDB(ref bool askUserToConfirmSave, int requestedWellNumber)
        {
            // A number of 0 or less means the well's own number. For well 3, requesting 0 or 3
            // saves, while requesting 5 gives false.
            if (requestedWellNumber > 0 && requestedWellNumber != DatabaseNumber)
                return false;
            return SaveDataToDB(ref askUserToConfirmSave);
        }

        public bool SaveDataToDB(ref bool askUserToConfirmSave, IWellSaveOptions saveOptions, int requestedWellNumber)
        {
            // The save options are not used.
            return SaveDataToDB(ref askUserToConfirmSave, requestedWellNumber);
        }

        /// <summary>
        /// The depth curve of a new regular curve set: the well's first fills its Default set, the
        /// others are named Set2, Set3... by the well's number of sets.
        /// </summary>
        public ICurve NewDepthCurve(string units, float spacing, double topDepth, double bottomDepth)
        {
            // With no sets the name is "Default", and with 2 sets it is "Set3".
            string name = curveSets.Count == 0 ? "Default" : "Set" + (curveSets.Count + 1);
            // A name already taken moves on to the next number: if Set3 exists, Set4 is tried,
            // then Set5, and so on.
            for (int i = curveSets.Count + 2; FindCurveSet(name) != null; i++)
                name = "Set" + i;
            var depthCurve = NewCurveSet(name, topDepth, bottomDepth, spacing).DepthCurve;
            depthCurve.Units = units;
            return depthCurve;
        }

        /// <summary>Converts every depth curve and zone from the well's units; false when the units are not lengths that they convert to.</summary>
        public bool ChangeUnits(string units)
        {
            var from = UnitCatalogue.GetUnit(this.units);
            var to = UnitCatalogue.GetUnit(units);
            // The well's current unit only has to convert to the target, but the target itself
            // must be a length.
            if (from == null || to == null || !from.CanConvert(to) || to.Category.CategoryType != UnitCatalogue.UnitCategories.Length)
                return false;
            foreach (var curveSet in curveSets)
            {
                var depthCurve = (Curve)curveSet.DepthCurve;
                // Only the depth curve of each set is converted. For metres to feet, a depth of
                // 1000 becomes about 3280.84.
                depthCurve.SetValues(depthCurve.Values.Select(d => from.ToUnit(to, d)).ToArray());
                depthCurve.Units = units;
            }
            foreach (var zone in zoneSets.SelectMany(z => z.Zones).Cast<WellZone>())
                zone.SetDepths(from.ToUnit(to, zone.TopDepth), from.ToUnit(to, zone.BottomDepth));
            // The well's units change last, after every depth has been converted.
            this.units = units;
            return true;
        }

        public bool SaveBinaryData(string key, byte[] data, int dataLength)
        {
            // Only the first dataLength bytes are kept, and a key differing only in case replaces
            // the earlier block. The block stays in memory until WriteBinaryData stores it.
            var block = new byte[dataLength];
            Array.Copy(data, block, dataLength);
            binaryData[key] = block;
            return true;
        }

        public int GetBinaryData(string key, out byte[] data)
        {
            byte[] block;
            // A copy is returned. A missing key gives null and 0, while an empty block gives an
            // empty array and 0.
            data = binaryData.TryGetValue(key, out block) ? (byte[])block.Clone() : null;
            return data == null ? 0 : data.Length;
        }

        public IDictionary<string, byte[]> GetBinaryData(string filter)
        {
            // A null or empty filter gives every block, and otherwise keys must start with the
            // filter, ignoring case. The dictionary is new, but its arrays are the stored blocks
            // themselves.
            return binaryData.Where(b => string.IsNullOrEmpty(filter) || b.Key.StartsWith(filter, StringComparison.OrdinalIgnoreCase))
                .ToDictionary(b => b.Key, b => b.Value, StringComparer.OrdinalIgnoreCase);
        }

        public IDictionary<string, byte[]> BinaryData
        {
            get { return GetBinaryData(""); }
        }

        /// <summary>A loaded file-based well holds all its curves' data.</summary>
        public void PreloadCurveData(IEnumerable<ICurve> curves)
        {
        }

        public ICurve FindOutputCurve(string curveName)
        {
            return FindCurve(curveName);
        }

        /// <summary>The file in the well's folder of the profile's Save folder (see IFilePath.ResolveWellSaveFilePath).</summary>
        public string OutDirectory(string fileName)
        {
            return FENVITEC.IP.Services.Services.Instance.GetServiceThrowIfMissing<IFilePath>().ResolveWellSaveFilePathWithDBNumber(fileName, DatabaseNumber);
        }

        public Guid CurrentUserSessionId
        {
            get
            {
                var logger = AuditLogger;
                // Without an audit logger the id is Guid.Empty.
                return logger == null ? Guid.Empty : logger.CurrentUserSessionId;
            }
        }

        public WellIndexUnits IndexUnits
        {
            get
            {
                // Null units are looked up as "". Metres give Meters, feet give Feet, and any
                // other or unknown unit gives Unknown.
                var unit = UnitCatalogue.GetUnit(units ?? "");
                if (unit != null && unit.UnitType == UnitCatalogue.UnitTypes.Metres)
                    return WellIndexUnits.Meters;
                return unit != null && unit.UnitType == UnitCatalogue.UnitTypes.Feet ? WellIndexUnits.Feet : WellIndexUnits.Unknown;
            }
        }

        public bool IsTimeWell
        {
            get { return IsTODWell; }
        }

        public IEnumerable<IWellAttribute> Attributes
        {
            // Well attributes carry no run, so each gets run 0. The array is a snapshot.
            get { return wellAttributes.Select(a => (IWellAttribute)new WellAttributeIterator.Attribute(a.Key, a.Value, 0)).ToArray(); }
        }

        /// <summary>A well is shown by its number in the database.</summary>
        public int DisplayWellNumber
        {
            get { return DatabaseNumber; }
        }

        public string DisplayLabel
        {
            get { return IndexedExtendedPwi; }
        }

        public int CurveCount
        {
            get { return Curves.Count(); }
        }

        public IEnumerable<string> CurveGroups
        {
            // Groups differing only in case count once, under the first spelling met.
            get { return Curves.Select(c => c.Attribute["Group"]).Where(g => !string.IsNullOrEmpty(g)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray(); }
        }

        public string UWI
        {
            get { return get_WellAttribute("UWI"); }
            set { set_WellAttribute("UWI", value); }
        }

        public string APINumber
        {
            get { return get_WellAttribute("APINumber"); }
            set { set_WellAttribute("APINumber", value); }
        }

        /// <summary>
        /// Another name for APINumber that reads and writes the same attribute.
        /// </summary>
        public string APInum
        {
            get { return APINumber; }
            set { APINumber = value; }
        }

        private T GetHeaderEnum<T>(string name) where T : struct
        {
            T value;
            // Enum.TryParse takes a member name or a number. A missing or unparseable value gives
            // default(T), the zero value.
            return Enum.TryParse(get_WellAttribute(name), out value) ? value : default(T);
        }

        private double GetHeaderNumber(string name)
        {
            double value;
            // The value is read in invariant culture, so "12.5" means 12.5 on any machine. A
            // missing or unreadable value gives 0.
            return double.TryParse(get_WellAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private void SetHeaderNumber(string name, double value)
        {
            // "R" writes enough digits to read back the same double. A float setter widens first,
            // so its stored text may show extra digits, yet casting back gives the same float.
            set_WellAttribute(name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public LogDepthDatum LogDepthDatum
        {
            get { return GetHeaderEnum<LogDepthDatum>("LogDepthDatum"); }
            set { set_WellAttribute("LogDepthDatum", value.ToString()); }
        }

        public float LogElevation
        {
            get { return (float)GetHeaderNumber("LogElevation"); }
            set { SetHeaderNumber("LogElevation", value); }
        }

        public float ElevationAbovePermanentDatum
        {
            get { return (float)GetHeaderNumber("ElevationAbovePermanentDatum"); }
            set { SetHeaderNumber("ElevationAbovePermanentDatum", value); }
        }

        public PermanentDatum PermanentDatum
        {
            get { return GetHeaderEnum<PermanentDatum>("PermanentDatum"); }
            set { set_WellAttribute("PermanentDatum", value.ToString()); }
        }

        public string PermanentDatumType
        {
            // The enum name, or a number when the stored value matches no member.
            get { return PermanentDatum.ToString(); }
        }

        public double PermanentDatumElevation
        {
            get { return GetHeaderNumber("PermanentDatumElevation"); }
            set { SetHeaderNumber("PermanentDatumElevation", value); }
        }

        public double KellyBushingElevation
        {
            get { return GetHeaderNumber("KellyBushingElevation"); }
            set { SetHeaderNumber("KellyBushingElevation", value); }
        }

        public double GroundLevelElevation
        {
            get { return GetHeaderNumber("GroundLevelElevation"); }
            set { SetHeaderNumber("GroundLevelElevation", value); }
        }

        public double DrillFloorElevation
        {
            get { return GetHeaderNumber("DrillFloorElevation"); }
            set { SetHeaderNumber("DrillFloorElevation", value); }
        }

        public string DepthCurveUnits
        {
            // Falls back to the well's Units when the well has no depth curve.
            get { return DepthCurve == null ? Units : DepthCurve.Units; }
        }

        public IWellLogAttributeIterator LogAttributeIterator
        {
            // Each read builds a new iterator over a fresh snapshot, with every log attribute
            // keeping its run number.
            get { return new WellAttributeIterator(LogAttributes.Select(a => new WellAttributeIterator.Attribute(a.Name, a.Value, a.RunNumber))); }
        }

        public IWellAttributeIterator WellAttributeIterator
        {
            get { return new WellAttributeIterator(wellAttributes.Select(a => new WellAttributeIterator.Attribute(a.Key, a.Value, 0))); }
        }
    }

    /// <summary>
    /// Walks a copy of a well's attributes (or log attributes with their runs), standing before
    /// the first. The file-based database keeps no aliases: each is shown and exported under its name.
    /// </summary>
    public class WellAttributeIterator : IWellLogAttributeIterator
    {
        /// <summary>
        /// A copy, so attributes changed after the iterator is made do not show in it.
        /// </summary>
        private readonly Attribute[] attributes;
        /// <summary>
        /// -1 stands before the first attribute, so MoveNext must be called before the first read.
        /// </summary>
        private int index = -1;

        internal WellAttributeIterator(IEnumerable<Attribute> attributes)
        {
            this.attributes = attributes.ToArray();
        }

        internal class Attribute : IWellAttribute
        {
            public Attribute(string name, string value, int runNumber)
            {
                Name = name;
                Value = value;
                RunNumber = runNumber;
            }

            public string Name { get; private set; }

            public string Value { get; private set; }

            public int RunNumber { get; private set; }
        }

        private Attribute Current
        {
            get
            {
                // Reading before the first MoveNext or after it has returned false throws.
                if (index < 0 || index >= attributes.Length)
                    throw new InvalidOperationException("The iterator stands on no attribute.");
                return attributes[index];
            }
        }

        public void Reset()
        {
            index = -1;
        }

        public bool MoveNext()
        {
            // The index stops at Length, so further calls after the end keep returning false. An
            // empty iterator gives false on the first call.
            if (index < attributes.Length)
                index++;
            return index < attributes.Length;
        }

        public string Name
        {
            get { return Current.Name; }
        }

        public string DisplayAlias
        {
            get { return Current.Name; }
        }

        public string Value
        {
            get { return Current.Value; }
        }

        public string LASOutput
        {
            get { return Current.Name; }
        }

        public string LISOutput
        {
            get { return Current.Name; }
        }

        public int RunNumber
        {
            get { return Current.RunNumber; }
        }
    }
}
