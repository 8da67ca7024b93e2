/*
 * Holds one well of a file-based database in memory. The constructor reads only the summary
 * header. LoadDataFromDB fills the curve sets, curves, zone sets and attributes under a read-only
 * transaction. SaveDataToDB writes that state back and deletes stored curve sets, curves and
 * zone-set objects the well no longer has. Between load and close, callers create and look up
 * curve sets, curves and zone sets by case-insensitive names, and new ids are one more than the
 * largest in use. Loading, saving and closing are announced through the event aggregator, where
 * saving and closing can be vetoed; Close empties every collection so the same object can be
 * loaded again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database;
using FENVITEC.IP.Events;
using FENVITEC.Utils.LargeArray;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// A well of a file-based database. Loading locks it for this session; a well that is locked
    /// elsewhere, or that its security does not let this user change, is loaded as a copy, which
    /// cannot be saved. Saving writes the whole well (header, curve sets, curves, zone sets,
    /// attributes) in one transaction and stamps it with the current database version.
    /// </summary>
    public partial class Well : IWell, IWellIdentity, IZoneSetManager
    {
        /// <summary>
        /// Each zone set is stored as a miscellaneous object named by this prefix and its index
        /// number, so index 3 is stored as ZoneSet_3; reading and pruning match this prefix
        /// ordinally, so its case matters.
        /// </summary>
        private const string ZoneSetObjectPrefix = "ZoneSet_";
        private const string WellAttributesObject = "WellAttributes";
        private const string LogAttributesObject = "LogAttributes";

        private readonly FileDatabase database;
        private readonly List<CurveSet> curveSets = new List<CurveSet>();
        private readonly List<WellZoneSet> zoneSets = new List<WellZoneSet>();
        /// <summary>
        /// Executable zone sets live only in memory: nothing here reads or writes them, and Close
        /// empties them.
        /// </summary>
        private readonly List<IZoneSet> executableZoneSets = new List<IZoneSet>();
        /// <summary>
        /// Keys compare case-insensitively, so "Field" and "FIELD" name one attribute.
        /// </summary>
        private readonly Dictionary<string, string> wellAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keys here combine a run number and a name, as LogAttributeKey builds them.
        /// </summary>
        private readonly Dictionary<string, string> logAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string name;
        private string comment = "";
        private string units = "m";
        private IWellSecurity security;

        /// <summary>
        /// When the summary comes back null, the well keeps a null name, units "m" and no security
        /// until it is loaded.
        /// </summary>
        internal Well(FileDatabase database, int databaseNumber)
        {
            this.database = database;
            DatabaseNumber = databaseNumber;
            var summary = Access.GetWellSummaryInfo(databaseNumber, TimeoutBehaviour.ReturnAfterDelay);
            if (summary != null)
            {
                name = summary.Name;
                units = summary.Units;
                security = summary.Security;
            }
        }

        /// <summary>
        /// Every database call goes through here, so a closed database raises
        /// InvalidOperationException instead of failing on a null reference; Close reads
        /// database.Access directly so that it can still run then.
        /// </summary>
        private FileBasedDatabaseAccess Access
        {
            get
            {
                if (database.Access == null)
                    throw new InvalidOperationException("The well's database is closed.");
                return database.Access;
            }
        }

        /// <summary>
        /// With no aggregator registered, nothing is published and no error is raised.
        /// </summary>
        internal static void Publish<TEvent, TPayload>(TPayload payload) where TEvent : QueuedEvent<TPayload>, new()
        {
            var aggregator = FENVITEC.IP.Services.Services.Instance.GetService<IEventAggregator>();
            if (aggregator != null)
                aggregator.GetEvent<TEvent>().Publish(payload);
        }

        public int DatabaseNumber { get; private set; }

        /// <summary>A well object stands once for its well in a session, so its database number serves.</summary>
        public int IndexNumber
        {
            get { return DatabaseNumber; }
        }

        public override string DisplayName
        {
            get { return Name; }
            set { Name = value; }
        }

        public string ExtendedPwi
        {
            get { return Name; }
        }

        public string IndexedExtendedPwi
        {
            // For database number 7 and name A-1 this gives "7: A-1".
            get { return IndexNumber + ": " + Name; }
        }

        public int WellVersion { get; private set; }

        private ICurve tvdCurve;
        private bool isMDCurve = true;

        /// <summary>
        /// The file-based database keeps no deviation survey: depths are vertical, unless a curve
        /// of true vertical depths is set, which lasts while the well is open.
        /// </summary>
        public ICurve TVDCurve
        {
            get { return tvdCurve ?? DepthCurve; }
            set
            {
                tvdCurve = value;
                // Clearing the curve or setting it to the depth curve marks depths as measured;
                // IsMDCurve can still be set on its own afterwards.
                isMDCurve = value == null || value == DepthCurve;
            }
        }

        public bool IsMDCurve
        {
            get { return isMDCurve; }
            set { isMDCurve = value; }
        }

        public IWellIdentity Identity
        {
            get { return this; }
        }

        public string WellName
        {
            get { return Name; }
            set { Name = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Units
        {
            get { return units; }
        }

        public WellStatus WellStatus { get; private set; }

        public bool IsLoaded { get; private set; }

        public IDatabase Database
        {
            get { return database; }
        }

        public IWellSecurity Security
        {
            get { return security; }
        }

        /// <summary>
        /// Returns true at once when already loaded; false only when the read-only transaction
        /// cannot begin.
        /// </summary>
        public bool LoadDataFromDB()
        {
            if (IsLoaded)
                return true;
            var access = Access;
            string message = null;
            // A failed lock does not stop the load; the well is then loaded as a copy, and the
            // message is not used.
            bool locked = access.LockWells(new[] { DatabaseNumber }, 1, ref message, AppConstants.Well.LockType.Open);

            IDatabaseSession session;
            if (!access.BeginTransaction(DatabaseNumber, out session, TimeoutBehaviour.ReturnAfterDelay, AppConstants.Database.AccessOptions.ReadOnly))
            {
                // The lock is given back so that a load that could not start leaves no lock
                // behind.
                if (locked)
                    access.UnLockWells(new[] { DatabaseNumber }, 1, ref message);
                return false;
            }
            try
            {
                var summary = access.GetWellSummaryInfo(DatabaseNumber, TimeoutBehaviour.None);
                name = summary.Name;
                comment = summary.Comment;
                units = summary.Units;
                security = access.Security.GetWellSecurity(session);
                // A user without write access gets no lock, so others can still take it, and the
                // well becomes a copy.
                if (locked && security.GetCurrentUsersAccessLevel() != AppConstants.Well.WellAccessLevel.Write)
                {
                    access.UnLockWells(new[] { DatabaseNumber }, 1, ref message);
                    locked = false;
                }
                // The collections are empty here, since Close clears them and a loaded well
                // returns before this point.
                ReadData(access, session);
            }
            finally
            {
                // The transaction ends even when reading throws.
                session.EndTransaction();
            }
            // Only a well that kept its lock is marked Loaded; SaveDataToDB refuses a Copy.
            WellStatus = locked ? WellStatus.Loaded : WellStatus.Copy;
            IsLoaded = true;
            Publish<WellLoadedEvent, WellEventArgs>(new WellEventArgs(this));
            Publish<WellsOpenedEvent, WellsEventArgs>(new WellsEventArgs(new[] { DatabaseNumber }, true));
            return true;
        }

        private void ReadData(FileBasedDatabaseAccess access, IDatabaseSession session)
        {
            // Curve infos are read once for all sets and filtered per set below.
            var curveInfos = access.GetCurveInfos(session);
            foreach (int curveSetId in access.GetCurveSetIDs(session))
            {
                string shortName, longName, colour;
                int depthCurveId;
                bool irregular;
                access.GetCurveSetInfo(session, curveSetId, out shortName, out longName, out depthCurveId, out irregular, out colour);
                var curveSet = new CurveSet(this, curveSetId, shortName) { ColourName = colour };
                // Curves join their set in ascending id order; the one whose id equals the set's
                // depth curve id becomes its depth curve.
                foreach (var info in curveInfos.Values.Where(i => i.SetId == curveSetId).OrderBy(i => i.Id))
                {
                    ILargeArray data = null;
                    System.Collections.IList texts = null;
                    // A text curve leaves data null, so each of its numeric values becomes
                    // Curve.NullValue and its texts are kept as strings.
                    if (info.CurveDataType == CurveDataType.Text)
                        access.GetTextCurveData(session, info.Id, out texts);
                    else
                        access.GetCurveData(session, info.Id, info.NumVals, ref data);
                    // With NumVals 3 and no numeric data, values become three Curve.NullValue
                    // entries.
                    var values = new double[info.NumVals];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = data == null ? Curve.NullValue : data[i];
                    curveSet.Add(new Curve(curveSet, info.Id, info.Name, values)
                    {
                        Units = info.Units, Description = info.Description, CurveType = info.CrvType, XDimension = info.NumXArrayVals, Texts = texts == null ? null : texts.Cast<string>().ToArray()
                    }, info.Id == depthCurveId);
                }
                curveSets.Add(curveSet);
            }

            // Only miscellaneous objects with the zone-set prefix are read as zone sets; they are
            // then ordered by index number, not by stored order.
            foreach (string objectName in access.GetMiscObjectNames(session).Where(n => n.StartsWith(ZoneSetObjectPrefix, StringComparison.Ordinal)))
                zoneSets.Add(WellZoneSet.Read(this, access.GetMiscObject(session, objectName)));
            zoneSets.Sort((a, b) => a.IndexNumber.CompareTo(b.IndexNumber));

            byte[] version = access.GetMiscObject(session, "DatabaseVersion");
            // The version is four bytes read from offset 0; a well with no version object counts
            // as the current version.
            WellVersion = version == null ? FileBasedDatabaseAccess.CurrentDatabaseVersion : BitConverter.ToInt32(version, 0);

            // A missing attribute object leaves its dictionary empty.
            ReadAttributes(access.GetMiscObject(session, WellAttributesObject), wellAttributes);
            ReadAttributes(access.GetMiscObject(session, LogAttributesObject), logAttributes);
            ReadBinaryData(access, session);
            MarkCurvesSaved();
        }

        /// <summary>
        /// Format: an Int32 count, then that many key and value pairs of length-prefixed strings; a
        /// later duplicate key, compared case-insensitively, overwrites an earlier one.
        /// </summary>
        private static void ReadAttributes(byte[] blob, Dictionary<string, string> attributes)
        {
            if (blob == null)
                return;
            var reader = new BinaryReader(new MemoryStream(blob));
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
                attributes[reader.ReadString()] = reader.ReadString();
        }

        private static byte[] WriteAttributes(Dictionary<string, string> attributes)
        {
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            // The count goes first, as ReadAttributes expects it.
            writer.Write(attributes.Count);
            foreach (var attribute in attributes)
            {
                writer.Write(attribute.Key);
                // A null value is written as an empty string, so it reads back as "".
                writer.Write(attribute.Value ?? "");
            }
            // ToArray returns the whole stream whatever its position.
            return memory.ToArray();
        }

        /// <summary>
        /// False when the well is not loaded, was loaded as a copy, its file stays busy, or a
        /// subscriber of WellSavingEvent cancels the save.
        /// </summary>
        public bool SaveDataToDB(ref bool askUserToConfirmSave)
        {
            if (!IsLoaded || WellStatus == WellStatus.Copy)
                return false;
            // Subscribers are asked before any transaction begins, so a cancelled save writes
            // nothing.
            var saving = new WellSavingEventArgs(this, false);
            Publish<WellSavingEvent, WellSavingEventArgs>(saving);
            if (saving.Cancelled)
                return false;

            var access = Access;
            IDatabaseSession session;
            // Unlike loading, this transaction is opened without the read-only option.
            if (!access.BeginTransaction(DatabaseNumber, out session, TimeoutBehaviour.ReturnAfterDelay))
                return false;
            try
            {
                WriteData(access, session);
            }
            catch
            {
                // Any failure aborts every transaction of the well and rethrows, so nothing
                // written so far is committed and askUserToConfirmSave keeps its value.
                access.AbortAllTransactions(DatabaseNumber);
                throw;
            }
            // The commit happens only after WriteData has finished every step.
            access.EndAllTransactions(DatabaseNumber, null, null);
            MarkCurvesSaved();
            // The flag is cleared only after a committed save.
            askUserToConfirmSave = false;
            Publish<WellSavedEvent, WellSavedEventArgs>(new WellSavedEventArgs(this, session));
            Publish<WellsSavedEvent, WellsEventArgs>(new WellsEventArgs(new[] { DatabaseNumber }, true));
            return true;
        }

        private void WriteData(FileBasedDatabaseAccess access, IDatabaseSession session)
        {
            // Sets with 100–500 and 50–300 depth curves give a header range of 50–500; depth
            // curves without values are skipped, and with none the range is 0 to 0.
            var depthCurves = curveSets.Select(s => s.DepthCurve).Where(c => c.NumberOfValues > 0).ToList();
            access.SetWellName(session, name, comment,
                depthCurves.Count == 0 ? 0 : depthCurves.Min(c => c.TopDepth),
                depthCurves.Count == 0 ? 0 : depthCurves.Max(c => c.BottomDepth), units);

            // Stored curve sets and curves whose ids are no longer in memory are deleted, so
            // removing them in memory removes them from the file on save.
            var curveSetIds = new HashSet<int>(curveSets.Select(s => s.ID));
            foreach (int stored in access.GetCurveSetIDs(session).Where(id => !curveSetIds.Contains(id)))
                access.DeleteCurveSet(session, stored);
            var curveIds = new HashSet<int>(curveSets.SelectMany(s => s.AllCurves).Select(c => c.ID));
            foreach (int stored in access.GetCurveIDs(session).Where(id => !curveIds.Contains(id)))
                access.DeleteCurve(session, stored);

            foreach (var curveSet in curveSets)
            {
                var depth = curveSet.DepthCurve;
                // The long name is written as the short name, the set is always written as
                // regular, and the set takes the well's units.
                access.SetCurveSetInfo(session, curveSet.ID, curveSet.ShortName, curveSet.ShortName, depth.ID, false, curveSet.ColourName ?? "",
                    curveSet.Spacing, units, depth.TopDepth, depth.BottomDepth);
                foreach (var curve in curveSet.AllCurves)
                {
                    var info = new CurveInfo
                    {
                        Id = curve.ID, SetId = curveSet.ID, WellId = DatabaseNumber, Name = curve.FullName,
                        Units = curve.Units, Description = curve.Description, CurveDataType = curve.CurveDataType,
                        DataType = DataType.Float, NumVals = curve.NumberOfValues, TopDep = curve.TopDepth, BottomDep = curve.BottomDepth,
                        NumXArrayVals = curve.XDimension, CrvType = curve.CurveType
                    };
                    bool dataIsDirty = false;
                    // The dirty flag it returns is not used; data is written for every curve.
                    access.SetCurveInfo(session, info, ref dataIsDirty);
                    // A text curve stores only its texts; its numeric values are not written.
                    if (curve.Texts != null)
                    {
                        access.SetTextCurveData(session, curve.ID, curve.Texts);
                        continue;
                    }
                    // Values are copied one by one into a LargeArray for the database call.
                    var data = new LargeArray(curve.NumberOfValues);
                    for (int i = 0; i < curve.NumberOfValues; i++)
                        data[i] = curve.Values[i];
                    access.SetCurveData(session, curve.ID, curve.NumberOfValues, data, null);
                }
            }

            var zoneSetObjects = new HashSet<string>(zoneSets.Select(z => ZoneSetObjectPrefix + z.IndexNumber));
            // The names are collected with ToList before any deletion, so the deletions do not run
            // while the name list is still being read.
            foreach (string stored in access.GetMiscObjectNames(session).Where(n => n.StartsWith(ZoneSetObjectPrefix, StringComparison.Ordinal) && !zoneSetObjects.Contains(n)).ToList())
                access.DeleteMiscObject(session, stored);
            foreach (var zoneSet in zoneSets)
            {
                byte[] blob = zoneSet.Write();
                // The object name here matches the one the pruning above keeps, so a saved zone
                // set is not deleted.
                access.SetZoneSet(session, ZoneSetObjectPrefix + zoneSet.IndexNumber, blob.Length, blob, units, null);
            }

            byte[] attributes = WriteAttributes(wellAttributes);
            access.SetMiscObject(session, WellAttributesObject, attributes.Length, attributes);
            attributes = WriteAttributes(logAttributes);
            access.SetMiscObject(session, LogAttributesObject, attributes.Length, attributes);
            // The version is written as four bytes, which ReadData reads back with
            // BitConverter.ToInt32 at offset 0.
            access.SetMiscObject(session, "DatabaseVersion", 4, BitConverter.GetBytes(FileBasedDatabaseAccess.CurrentDatabaseVersion));
            WriteBinaryData(access, session);
            SaveImageAnalysis(session);
        }

        /// <summary>
        /// Drops the well's data without saving it and releases its lock and any open transaction.
        /// False when a subscriber of WellClosingEvent keeps a loaded well open.
        /// </summary>
        public bool Close()
        {
            // Only a loaded well announces closing and can have its close cancelled; an unloaded
            // well is just released.
            if (IsLoaded)
            {
                var closing = new WellClosingEventArgs(this);
                Publish<WellClosingEvent, WellClosingEventArgs>(closing);
                if (closing.Cancellation.Cancelled)
                    return false;
                Publish<WellsClosingEvent, WellsEventArgs>(new WellsEventArgs(new[] { DatabaseNumber }, true));
            }
            // When the database is already closed, locks and transactions are skipped and only the
            // memory is dropped.
            if (database.Access != null)
            {
                string message = null;
                // Unsaved changes are lost: open transactions are aborted, not committed, before
                // the lock is released.
                database.Access.AbortAllTransactions(DatabaseNumber);
                database.Access.UnLockWells(new[] { DatabaseNumber }, 1, ref message);
            }
            // Taken before IsLoaded is reset, so WellClosedEvent is published only for a well that
            // was loaded.
            bool wasLoaded = IsLoaded;
            curveSets.Clear();
            zoneSets.Clear();
            executableZoneSets.Clear();
            imageAnalysis = null;
            wellAttributes.Clear();
            logAttributes.Clear();
            binaryData.Clear();
            tvdCurve = null;
            // A later load starts again with depths from the depth curve as measured depths.
            isMDCurve = true;
            IsLoaded = false;
            WellStatus = WellStatus.Undefined;
            if (wasLoaded)
                Publish<WellClosedEvent, WellDBNumberEventArgs>(new WellDBNumberEventArgs(DatabaseNumber));
            return true;
        }

        /// <summary>WellName and WellDatabaseNumber read the well's header; an attribute not set reads as empty.</summary>
        public string get_WellAttribute(string name)
        {
            if (string.Equals(name, "WellName", StringComparison.OrdinalIgnoreCase))
                return Name;
            if (string.Equals(name, "WellDatabaseNumber", StringComparison.OrdinalIgnoreCase))
                return DatabaseNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string value;
            return wellAttributes.TryGetValue(name, out value) ? value : "";
        }

        public void set_WellAttribute(string name, string value)
        {
            // A null value is stored as is; a save writes it as "".
            wellAttributes[name] = value;
        }

        private static string LogAttributeKey(string name, int run)
        {
            // Name BHT in run 2 gives the key "2\nBHT"; the newline keeps run numbers and names
            // from running together.
            return run + "\n" + name;
        }

        public string get_LogAttribute(string name, int run)
        {
            string value;
            return logAttributes.TryGetValue(LogAttributeKey(name, run), out value) ? value : "";
        }

        public void set_LogAttribute(string name, int run, string value)
        {
            logAttributes[LogAttributeKey(name, run)] = value;
        }

        public IEnumerable<ICurveSet> CurveSets
        {
            // A copy is returned, so callers cannot change the well's list and can enumerate it
            // while sets are added.
            get { return curveSets.ToArray(); }
        }

        /// <summary>
        /// Handed out by DefaultCurveSet while the well has no sets, and reused by CreateCurveSet
        /// for the first set made.
        /// </summary>
        private CurveSet emptyDefaultCurveSet;

        /// <summary>
        /// The well's first curve set. A well with none has a set named Default with no depth
        /// curve yet; it becomes the first set the well makes (NewDepthCurve fills it).
        /// </summary>
        public ICurveSet DefaultCurveSet
        {
            get { return curveSets.FirstOrDefault() ?? (emptyDefaultCurveSet ?? (emptyDefaultCurveSet = new CurveSet(this, 1, "Default"))); }
        }

        /// <summary>A set for the well to add: its first is the Default set handed out while it had none.</summary>
        private CurveSet CreateCurveSet(string shortName)
        {
            // With set ids 1 and 4 a new set gets id 5; the reused Default set keeps id 1 and is
            // renamed below.
            var curveSet = curveSets.Count == 0 && emptyDefaultCurveSet != null ? emptyDefaultCurveSet
                : new CurveSet(this, curveSets.Select(s => s.ID).DefaultIfEmpty(0).Max() + 1, shortName);
            emptyDefaultCurveSet = null;
            curveSet.ShortName = shortName;
            return curveSet;
        }

        public ICurve DepthCurve
        {
            get { return DefaultCurveSet.DepthCurve; }
        }

        public ICurveSet FindCurveSet(string shortName)
        {
            return curveSets.FirstOrDefault(s => string.Equals(s.ShortName, shortName, StringComparison.OrdinalIgnoreCase));
        }

        internal int NextCurveId()
        {
            // Ids are unique across the whole well, not per set: curves 1, 2 and 7 in two sets
            // make the next id 8.
            return curveSets.SelectMany(s => s.AllCurves).Select(c => c.ID).DefaultIfEmpty(0).Max() + 1;
        }

        public ICurveSet NewCurveSet(string shortName, double topDepth, double bottomDepth, double spacing)
        {
            // Short names are unique when compared without regard to case.
            if (FindCurveSet(shortName) != null)
                throw new ArgumentException("The well already has a curve set " + shortName + ".", "shortName");
            if (spacing <= 0 || bottomDepth < topDepth)
                throw new ArgumentException("A curve set runs down from its top depth in steps greater than zero.");
            // Top 1000, bottom 1002 and spacing 0.5 give depths 1000, 1000.5 and so on; each is
            // top plus i times spacing, so rounding errors do not add up.
            int count = CurveSet.RegularDepthCount(topDepth, bottomDepth, spacing);
            var depths = new double[count];
            for (int i = 0; i < count; i++)
                depths[i] = topDepth + i * spacing;
            var curveSet = CreateCurveSet(shortName);
            // The depth curve's id comes from the sets already in the well, since this set is
            // added only afterwards.
            curveSet.Add(new Curve(curveSet, NextCurveId(), "DEPTH", depths) { Units = units }, true);
            curveSets.Add(curveSet);
            Publish<CurveSetCreatedEvent, CurveSetEventArgs>(new CurveSetEventArgs(curveSet));
            return curveSet;
        }

        public IEnumerable<ICurve> Curves
        {
            get { return curveSets.SelectMany(s => s.Curves).ToArray(); }
        }

        /// <summary>The curve of that name; a name "CurveSet:Curve" also finds the curve in that curve set.</summary>
        public ICurve FindCurve(string curveName)
        {
            // An exact match of the full name wins before the name is split at a colon.
            var curve = Curves.FirstOrDefault(c => string.Equals(c.FullName, curveName, StringComparison.OrdinalIgnoreCase));
            int colon = (curveName ?? "").IndexOf(':');
            // The colon must come after at least one character, so ":GR" is not read as a set
            // name.
            var curveSet = curve == null && colon > 0 ? FindCurveSet(curveName.Substring(0, colon).Trim()) : null;
            if (curveSet != null)
                // A set's depth curve is found by its set-qualified name too (such as "MAIN:DEPTH").
                curve = curveSet.Curves.Concat(new[] { curveSet.DepthCurve }).FirstOrDefault(c => string.Equals(c.FullName, curveName.Substring(colon + 1).Trim(), StringComparison.OrdinalIgnoreCase));
            return curve;
        }

        public ICurve FindCurve(string curveName, bool ignoreCurveSet)
        {
            var curve = FindCurve(curveName);
            int colon = (curveName ?? "").IndexOf(':');
            // When no curve matches, the part after the colon is looked up in every set:
            // "OTHER:GR" with no set OTHER finds a GR anywhere in the well.
            if (curve == null && ignoreCurveSet && colon >= 0)
                curve = FindCurve(curveName.Substring(colon + 1).Trim());
            return curve;
        }

        public ICurve FindCurveByType(string curveType)
        {
            // A null or empty type finds nothing, rather than matching a curve that has no type.
            return string.IsNullOrEmpty(curveType) ? null
                : Curves.FirstOrDefault(c => string.Equals(c.CurveType, curveType, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<IZoneSet> ZoneSets
        {
            get { return zoneSets.ToArray(); }
        }

        public IZoneSetManager ZoneSetManager
        {
            get { return this; }
        }

        IWell IZoneSetManager.Well
        {
            get { return this; }
        }

        public IZoneSet CreateZoneSet(string name, ZoneSet zoneSetType)
        {
            // Zone sets numbered 1 and 3 give the new set number 4; the first set gets 1.
            var zoneSet = new WellZoneSet(this, zoneSets.Select(z => z.IndexNumber).DefaultIfEmpty(0).Max() + 1, name, zoneSetType);
            zoneSets.Add(zoneSet);
            return zoneSet;
        }

        public IZoneSet FindZoneSet(string zoneSetName)
        {
            return zoneSets.FirstOrDefault(z => string.Equals(z.DisplayName, zoneSetName, StringComparison.OrdinalIgnoreCase));
        }

        public string GetStringFromZoneSet(ZoneSet zoneSetType)
        {
            // These short prefixes build the names that GetExecutableZoneSet matches; other types
            // use the enum name.
            switch (zoneSetType)
            {
                case ZoneSet.Zones: return "Zon";
                case ZoneSet.DepthZone: return "Dep";
                case ZoneSet.CoreZone: return "Cor";
                case ZoneSet.PotentialZone: return "Pot";
                case ZoneSet.Int: return "Int";
                default: return zoneSetType.ToString();
            }
        }

        public IZoneSet GetExecutableZoneSet(string zoneSetName)
        {
            // "Zon2" first matches the Zones set numbered 2; when none matches, "Zon" alone
            // returns the first Zones set in the list.
            return executableZoneSets.FirstOrDefault(z => string.Equals(GetStringFromZoneSet(z.ZoneSetType) + z.IndexNumber, zoneSetName, StringComparison.OrdinalIgnoreCase))
                ?? executableZoneSets.FirstOrDefault(z => string.Equals(GetStringFromZoneSet(z.ZoneSetType), zoneSetName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A parameter set of the well joins it when it is made; one of the same name and number is replaced.</summary>
        public void AddExecutableZoneSet(IZoneSet zoneSet)
        {
            // A set of the same type and index number is removed first, so each type and number
            // appears once.
            executableZoneSets.RemoveAll(z => z.ZoneSetType == zoneSet.ZoneSetType && z.IndexNumber == zoneSet.IndexNumber);
            executableZoneSets.Add(zoneSet);
        }

        public ICurveDataIterator GetCurveDataIterator()
        {
            // The iterator covers only the first curve set, and gets null when the well has none.
            return new CurveDataIterator(curveSets.FirstOrDefault());
        }
    }
}
