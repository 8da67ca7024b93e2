using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    public interface IWellIdentity
    {
        string WellName { get; set; }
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
    public interface IWell
    {
        int DatabaseNumber { get; }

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

        IEnumerable<ICurveSet> CurveSets { get; }

        ICurveSet FindCurveSet(string shortName);

        /// <summary>The well's main curve set, the first one made; null while the well has none.</summary>
        ICurveSet DefaultCurveSet { get; }

        /// <summary>A regularly sampled curve set with its depth curve from topDepth to bottomDepth.</summary>
        ICurveSet NewCurveSet(string shortName, double topDepth, double bottomDepth, double spacing);

        IEnumerable<ICurve> Curves { get; }

        ICurve FindCurve(string curveName);

        IEnumerable<IZoneSet> ZoneSets { get; }

        IZoneSetManager ZoneSetManager { get; }

        ICurveDataIterator GetCurveDataIterator();
    }

    public interface ICurveSet
    {
        int ID { get; }

        string ShortName { get; }

        IWell Well { get; }

        IEnumerable<ICurve> Curves { get; }

        /// <summary>The curve holding the depth of each sample.</summary>
        ICurve DepthCurve { get; }

        double Spacing { get; }

        int NumberOfDepthSamples { get; }

        ICurve NewCurve(string curveName);
    }

    public interface ICurve
    {
        int ID { get; }

        string FullName { get; }

        string DisplayName { get; }

        ICurveSet CurveSet { get; }

        string Units { get; set; }

        string Description { get; set; }

        CurveDataType CurveDataType { get; }

        int NumberOfValues { get; }

        double TopDepth { get; }

        double BottomDepth { get; }

        void SetValue(double value, int depthIndex);
    }

    /// <summary>
    /// Walks the samples of a curve set, depth by depth, reading and writing the values of its
    /// curves at the current depth.
    /// </summary>
    public interface ICurveDataIterator
    {
        void SetReferenceCurveSet(ICurveSet curveSet);

        void Reset();

        bool MoveNext();

        int Index { get; }

        double Depth { get; }

        double get_ValueByCurve(ICurve curve);

        void set_ValueByCurve(ICurve curve, double value);
    }

    public interface IZoneSetManager
    {
        IWell Well { get; }

        IZoneSet CreateZoneSet(string name, ZoneSet zoneSetType);

        IZoneSet FindZoneSet(string zoneSetName);
    }

    /// <summary>
    /// A named set of depth zones; each zone may carry a value for each of the set's attributes.
    /// </summary>
    public interface IZoneSet
    {
        int IndexNumber { get; }

        string DisplayName { get; }

        ZoneSet ZoneSetType { get; }

        IWell Well { get; }

        IEnumerable<IZone> Zones { get; }

        int ZoneCount { get; }

        IZone AddZone(double topDepth, double bottomDepth, string name);

        IZone AddZone(double topDepth, double bottomDepth, string name, bool locked);

        IZone FindZone(string name);

        void AddAttribute(string name);
    }

    public interface IZone
    {
        string ZoneName { get; set; }

        double TopDepth { get; }

        double BottomDepth { get; }

        bool Locked { get; set; }

        IZoneSet ZoneSet { get; }

        string get_Attribute(string name);

        void set_Attribute(string name, string value);
    }

    /// <summary>The well attributes of a well, one name and value at a time.</summary>
    public interface IWellAttributeIterator
    {
    }

    /// <summary>The depth and value of each reading of a curve.</summary>
    public interface ILogReadings
    {
    }

    /// <summary>A coordinate reference system as offered to the user.</summary>
    public interface ICoordinateReferenceSystemDisplayObject
    {
    }

    /// <summary>A licence granted to this installation.</summary>
    public interface ILicense
    {
    }
}
