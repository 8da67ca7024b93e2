using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    public interface IWellIdentity
    {
        string WellName { get; set; }

        /// <summary>The well's name as the program shows it in lists and reports.</summary>
        string ExtendedPwi { get; }

        /// <summary>ExtendedPwi after the well's number in the session.</summary>
        string IndexedExtendedPwi { get; }
    }

    /// <summary>
    /// The security record of a well: who may read or change it.
    /// </summary>
    public interface IWellSecurity
    {
        AppConstants.Well.WellAccessLevel GetCurrentUsersAccessLevel();
    }

    /// <summary>
    /// A well of a database. Its header is known as soon as the database is open; its curves,
    /// zones and attributes come in with LoadDataFromDB.
    /// </summary>
    public partial interface IWell
    {
        int DatabaseNumber { get; }

        /// <summary>The well's number in this session, by which Globals.Well finds it; above 0.</summary>
        int IndexNumber { get; }

        string DisplayName { get; }

        /// <summary>The database version the well was last saved with.</summary>
        int WellVersion { get; }

        /// <summary>The curve of true vertical depths; the depth curve when the well has no other.</summary>
        ICurve TVDCurve { get; set; }

        /// <summary>True when TVDCurve is the measured depth curve itself.</summary>
        bool IsMDCurve { get; set; }

        IWellIdentity Identity { get; }

        string Name { get; set; }

        /// <summary>Depth units of the well's index.</summary>
        string Units { get; }

        WellStatus WellStatus { get; }

        bool IsLoaded { get; }

        IDatabase Database { get; }

        IWellSecurity Security { get; }

        bool LoadDataFromDB();

        /// <summary>
        /// Writes the well to its database. askUserToConfirmSave asks first when true; it comes
        /// back false once the save needs no more confirmation.
        /// </summary>
        bool SaveDataToDB(ref bool askUserToConfirmSave);

        /// <summary>Drops the well's data from memory and releases its lock.</summary>
        bool Close();

        string get_WellAttribute(string name);

        void set_WellAttribute(string name, string value);

        string get_LogAttribute(string name, int run);

        void set_LogAttribute(string name, int run, string value);

        IWellAttributeAccessor WellAttribute { get; }

        ILogAttributeAccessor LogAttribute { get; }

        IEnumerable<ICurveSet> CurveSets { get; }

        ICurveSet FindCurveSet(string shortName);

        /// <summary>The well's main curve set, the first one made; null while the well has none.</summary>
        ICurveSet DefaultCurveSet { get; }

        /// <summary>The depth curve of the default curve set.</summary>
        ICurve DepthCurve { get; }

        /// <summary>A regularly sampled curve set with its depth curve from topDepth to bottomDepth.</summary>
        ICurveSet NewCurveSet(string shortName, double topDepth, double bottomDepth, double spacing);

        IEnumerable<ICurve> Curves { get; }

        ICurve FindCurve(string curveName);

        /// <summary>
        /// As FindCurve; with ignoreCurveSet a name "Set:Curve" that is not found is looked up
        /// by its curve name alone.
        /// </summary>
        ICurve FindCurve(string curveName, bool ignoreCurveSet);

        /// <summary>The first curve of that curve type, or null.</summary>
        ICurve FindCurveByType(string curveType);

        IEnumerable<IZoneSet> ZoneSets { get; }

        IZoneSetManager ZoneSetManager { get; }

        ICurveDataIterator GetCurveDataIterator();

        /// <summary>
        /// The data of that kind that the well keeps for other parts, such as its image-analysis
        /// pick sets and tools; the default when the well keeps none of that kind.
        /// </summary>
        T Get<T>();

        /// <summary>The curve of that number (its ID), or null.</summary>
        ICurve FindCurveByNumber(int curveNumber);

        /// <summary>A curve set holding only its depth curve, with no samples yet.</summary>
        ICurveSet NewCurveSet(string shortName, bool irregular);
    }

    public partial interface ICurveSet
    {
        int ID { get; }

        string ShortName { get; set; }

        IWell Well { get; }

        IEnumerable<ICurve> Curves { get; }

        /// <summary>The curve holding the depth of each sample.</summary>
        ICurve DepthCurve { get; }

        double Spacing { get; }

        int NumberOfDepthSamples { get; }

        ICurve NewCurve(string curveName);

        void DeleteCurve(ICurve curve);

        string DisplayName { get; }

        string LongName { get; set; }

        /// <summary>The set's curves, its depth curve included.</summary>
        int CurveCount { get; }

        /// <summary>True when the depths are not evenly spaced: moving to a new depth adds a sample there.</summary>
        bool IsIrregular { get; }

        bool ChangeDepthsToIrregular();

        /// <summary>Resamples the set from topDepth to bottomDepth every spacing; false when that is not a range.</summary>
        bool ChangeDepths(double topDepth, double bottomDepth, double spacing);

        ICurve NewCurve(string curveName, CurveDataType curveDataType);

        /// <summary>A curve of xDimension values (and yDimension rows) at each depth, every sample null.</summary>
        ICurve NewArrayCurve(string curveName, int xDimension, int yDimension, bool isPackedArray);
    }

    public partial interface ICurve
    {
        int ID { get; }

        string FullName { get; }

        string DisplayName { get; set; }

        ICurveSet CurveSet { get; }

        string Units { get; set; }

        string Description { get; set; }

        CurveDataType CurveDataType { get; }

        int NumberOfValues { get; }

        double TopDepth { get; }

        double BottomDepth { get; }

        void SetValue(double value, int depthIndex);

        double Value(int depthIndex);

        /// <summary>The sample at depthIndex, or outOfRangeValue when the index lies outside the curve.</summary>
        double Value(int depthIndex, double outOfRangeValue);

        /// <summary>The index of the sample of the curve set's depth curve nearest to depth.</summary>
        int GetIndex(double depth);

        /// <summary>The unit of the curve's values, from Units; null when it is not known.</summary>
        FENVITEC.IP.Units.Unit MeasurementUnit { get; }

        /// <summary>Values per depth: 1 for a plain curve, more for an array curve.</summary>
        int XDimension { get; }

        /// <summary>The values (columns) of row yIndex (from 1) at sample depthIndex of the curve's set.</summary>
        double[] GetXValues(int depthIndex, int yIndex);

        /// <summary>What the curve measures, such as "GR" or "PHI"; empty when not known.</summary>
        string CurveType { get; set; }

        /// <summary>A locked curve is not written by calculations.</summary>
        bool Locked { get; set; }

        /// <summary>The depth curve that a gradient curve's values refer to, with its kind.</summary>
        ICurve TvdRefCurve { get; set; }

        DepthReferenceType TvdRefCurveType { get; set; }

        /// <summary>Rows of an array curve's values at each depth: 1 for a plain curve.</summary>
        int YDimension { get; }

        /// <summary>Sets every sample to the null value.</summary>
        void NullCurve();

        string Comments { get; set; }

        /// <summary>The curve's named attributes; an attribute not set reads as null.</summary>
        ICurveAttributeAccessor Attribute { get; }

        /// <summary>Keeps the values that still fit when the curve takes xDimension values (yDimension rows) per depth.</summary>
        void ChangeArraySize(int xDimension, int yDimension);

        /// <summary>Tells the displays that the curve's values changed.</summary>
        void RaiseCurveChanged();

        /// <summary>Records that the module of that name has just written the curve.</summary>
        void Update(string moduleName);

        /// <summary>The range of the curve's values, nulls left out.</summary>
        ICurveStatistics Statistics { get; }

        /// <summary>
        /// The values (columns) of row yIndex (from 1) at sample depthIndex of referenceCurveSet:
        /// the curve's sample at that depth, when the curve is of another set.
        /// </summary>
        double[] GetXValues(int depthIndex, int yIndex, ICurveSet referenceCurveSet);
    }

    /// <summary>The values of the iterator's curves at its current depth, by curve.</summary>
    public interface ICurveValueAccessor
    {
        double this[ICurve curve] { get; set; }
    }

    /// <summary>The values of the iterator's array curves at its current depth, by curve, column and row (from 1).</summary>
    public interface IArrayCurveValueAccessor
    {
        double this[ICurve curve, int x, int y] { get; set; }
    }

    /// <summary>
    /// Walks the samples of a curve set, depth by depth, reading and writing the values of its
    /// curves at the current depth.
    /// </summary>
    public partial interface ICurveDataIterator
    {
        void SetReferenceCurveSet(ICurveSet curveSet);

        /// <summary>Iterates over the samples of the curve's curve set.</summary>
        void SetReferenceCurveSet(ICurve curve);

        void Reset();

        bool MoveNext();

        int Index { get; set; }

        double Depth { get; }

        double get_ValueByCurve(ICurve curve);

        void set_ValueByCurve(ICurve curve, double value);

        ICurveValueAccessor ValueByCurve { get; }

        IArrayCurveValueAccessor ArrayValueByCurve { get; }

        /// <summary>
        /// Moves to the first sample at or below depth; false when the curve set ends above it.
        /// With exactMatch only a sample at that depth will do.
        /// </summary>
        bool MoveToDepth(double depth, bool exactMatch);

        /// <summary>The curves that calculations read and write through the iterator.</summary>
        IEnumerable<ICurve> Curves { get; }

        ICurveDataIteratorValue Add(ICurve curve);

        void Remove(ICurve curve);

        bool Contains(ICurve curve);

        /// <summary>Iterates over the samples of the array curve's curve set.</summary>
        void SetArrayReferenceCurve(ICurve arrayReferenceCurve);

        /// <summary>The row, from 1, of the array curves at the current depth; 1 for curves of one row.</summary>
        int ArrayIndex { get; }

        /// <summary>
        /// As MoveToDepth(depth, exactMatch); with restrictWithinReferenceCurveSet false, a depth
        /// outside the reference curve set of an irregular set is added to it too.
        /// </summary>
        bool MoveToDepth(double depth, bool enforceIrregularDepthTolerance, bool restrictWithinReferenceCurveSet);

        ICurveStringValueAccessor ValueByCurveAsString { get; }

        ICurveXValuesAccessor XValuesByCurve { get; }

        double get_ArrayValueByCurve(ICurve curve, int xIndex, int yIndex);

        /// <summary>An iterator over the same curves and reference set, at the same depth.</summary>
        ICurveDataIterator Clone();

        /// <summary>The number of curves the iterator holds.</summary>
        int Count { get; }

        /// <summary>The value at the current depth of the first curve the iterator holds.</summary>
        double Current { get; set; }

        /// <summary>Moves to the sample above; false at the first sample.</summary>
        bool MovePrevious();

        /// <summary>The values as angles, in the curves' own units; a null sample reads as the null value.</summary>
        ICurveValueAccessor ValueByCurveAsAngle { get; }

        /// <summary>Keeps the iteration to the reference samples from topDepth to bottomDepth.</summary>
        void SetRange(double topDepth, double bottomDepth);

        /// <summary>ArrayCurve after SetArrayReferenceCurve, CurveSet otherwise.</summary>
        CurveDataIteratorMode Mode { get; }
    }

    public partial interface IZoneSetManager
    {
        IWell Well { get; }

        IZoneSet CreateZoneSet(string name, ZoneSet zoneSetType);

        IZoneSet FindZoneSet(string zoneSetName);

        /// <summary>The short name of a kind of zone set, as parameter set names begin: "Zon", "Int".</summary>
        string GetStringFromZoneSet(ZoneSet zoneSetType);

        /// <summary>
        /// The well's parameter set (an interpretation that calculates) of that name, the kind's
        /// short name and its number; the kind's name alone gives its first set. Null when none.
        /// </summary>
        IZoneSet GetExecutableZoneSet(string zoneSetName);

        void DeleteZoneSet(IZoneSet zoneSet);

        /// <summary>The zone set of that name that is of that kind, or null.</summary>
        IZoneSet FindZoneSet(string zoneSetName, ZoneSet zoneSetType);
    }

    /// <summary>A zone set that calculates: an interpretation's parameter set.</summary>
    public partial interface IExecutableZoneSet : IZoneSet
    {
        bool CalculateAllZones();
    }

    public static class ZoneSetExtensions
    {
        /// <summary>Calculates every zone of a parameter set; a plain zone set has nothing to calculate.</summary>
        public static bool CalculateAllZones(this IZoneSet zoneSet)
        {
            var executable = zoneSet as IExecutableZoneSet;
            return executable != null && executable.CalculateAllZones();
        }
    }

    /// <summary>
    /// A named set of depth zones; each zone may carry a value for each of the set's attributes.
    /// </summary>
    public partial interface IZoneSet
    {
        int IndexNumber { get; }

        string DisplayName { get; }

        ZoneSet ZoneSetType { get; }

        IWell Well { get; }

        IEnumerable<IZone> Zones { get; }

        int ZoneCount { get; }

        IZone AddZone(double topDepth, double bottomDepth, string name);

        IZone AddZone(double topDepth, double bottomDepth, string name, bool locked);

        IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color);

        /// <summary>With colorAuto the zone takes the next colour of the set's palette.</summary>
        IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, bool colorAuto);

        /// <summary>A zone made for the bed of that ID.</summary>
        IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color, System.Guid bedId);

        IZone FindZone(string name);

        void AddAttribute(string name);
    }

    public partial interface IZone
    {
        string ZoneName { get; set; }

        /// <summary>The zone's number in its zone set, from 1 at the top.</summary>
        int ZoneIndex { get; }

        double TopDepth { get; }

        double BottomDepth { get; }

        bool Locked { get; set; }

        IZoneSet ZoneSet { get; }

        string get_Attribute(string name);

        void set_Attribute(string name, string value);

        /// <summary>The zone's parameter of that number (from 1) in a parameter set; null in a plain zone set.</summary>
        IParameter FindParameter(int parameterNumber);

        string DisplayName { get; }

        System.Drawing.Color Color { get; set; }

        /// <summary>The bed pick a zone was made for; Guid.Empty for other zones.</summary>
        System.Guid BedID { get; set; }

        /// <summary>The pick the zone's top depth follows; empty when none does.</summary>
        string TopDepthPickName { get; set; }

        /// <summary>The pick the zone's bottom depth follows; empty when none does.</summary>
        string BottomDepthPickName { get; set; }

        /// <summary>The units of the zone's depths.</summary>
        string Units { get; }

        /// <summary>The zone's parameters in a parameter set, by number; none in a plain zone set.</summary>
        IEnumerable<IParameter> Parameters { get; }
    }

    /// <summary>The well attributes of a well, one name and value at a time.</summary>
    public partial interface IWellAttributeIterator
    {
    }

    /// <summary>The depth and value of each reading of a curve.</summary>
    public partial interface ILogReadings
    {
    }

    /// <summary>A coordinate reference system as offered to the user.</summary>
    public interface ICoordinateReferenceSystemDisplayObject
    {
        /// <summary>The system's code, as wells store it (GeographicDatumId, GridDatumId).</summary>
        int Id { get; }

        string DisplayText { get; }

        /// <summary>True for a geographic system (longitude and latitude), false for a grid.</summary>
        bool IsLongLat { get; }
    }

    /// <summary>A licence granted to this installation.</summary>
    public interface ILicense
    {
    }
}
