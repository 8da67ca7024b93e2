/*
 * Maps the database-access calls onto one slot file per well. A fixed numbering scheme turns the
 * well header, object names, curve set ids and curve ids into slot numbers, and each session call
 * reaches its SlotFile through the DatabaseSession it was handed. This instance caches SlotFile
 * objects, audit loggers and the latest session per well number; locks live in WellLocks, and
 * security records live in FileBasedSecurity, which stores them as named objects through this
 * class. A caller begins a transaction, reads and writes on that session, then ends it to commit.
 * EndAllTransactions and AbortAllTransactions settle every session of a well at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using BinObject;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Database.FileBased.Auditing;
using FENVITEC.IP.Project;
using FENVITEC.Utils.LargeArray;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// The file-based well database. The database is a folder; each well is one slot file in it,
    /// IPDBWell0001.dat for well 1, and is locked by the file IPDBWell0001.lck beside it. Inside a
    /// well file the slots hold the well header, the names of the well's named (misc) objects,
    /// one header per curve set, one header and one data slot per curve, and the named objects.
    /// Every read and write of a well happens in a session begun with BeginTransaction.
    /// Coordinate conversion, image, text and array curves and database objects are not part of
    /// this database: those members throw NotSupportedException. The current user's named
    /// objects are files of the database's UserObjects folder of the user.
    /// </summary>
    public class FileBasedDatabaseAccess : IDatabaseAccess
    {
        public const string WellFilePrefix = "IPDBWell";
        /// <summary>
        /// Holds the well header: name, comment, top depth, bottom depth and units, in that order.
        /// </summary>
        private const int HeaderSlot = 1;
        /// <summary>
        /// Holds the directory that maps object names to their slots; see ReadMiscDirectory.
        /// </summary>
        private const int MiscDirectorySlot = 2;
        /// <summary>
        /// Curve set n lives in slot 1000 + n, so ids 1..998999 fill slots 1001..999999, just below
        /// the first curve slot.
        /// </summary>
        private const int CurveSetSlotBase = 1000;
        private const int MaximumCurveSetId = 998999;
        /// <summary>
        /// Curve n takes two slots: header 1000000 + 2n and data one above. Id 1 uses 1000002 and
        /// 1000003, and id 499999999 ends at 1000999999, below the object slots.
        /// </summary>
        private const int CurveSlotBase = 1000000;
        private const int MaximumCurveId = 499999999;
        /// <summary>
        /// Named objects are numbered upward from here, one slot per name.
        /// </summary>
        private const int MiscObjectSlotBase = 2000000000;

        /// <summary>
        /// One SlotFile per well, created on first use and reused by every later session on that
        /// well.
        /// </summary>
        private readonly Dictionary<int, SlotFile> slotFiles = new Dictionary<int, SlotFile>();
        /// <summary>
        /// Only the latest session begun on each well is kept; GetSessionIdForWell reports it.
        /// </summary>
        private readonly Dictionary<int, DatabaseSession> sessions = new Dictionary<int, DatabaseSession>();
        private readonly WellLocks locks;
        private readonly FileBasedSecurity security;
        /// <summary>
        /// One audit logger per well, created by GetAuditLoggerForWell and saved in
        /// EndAllTransactions.
        /// </summary>
        private readonly Dictionary<int, AuditLogger> auditLoggers = new Dictionary<int, AuditLogger>();

        public FileBasedDatabaseAccess(string databasePath)
        {
            DatabasePath = databasePath;
            // Lock files sit beside the well files under the same prefix, for example
            // IPDBWell0003.lck.
            locks = new WellLocks(wellId => Path.Combine(DatabasePath, GetWellRelatedFileNamePrefix(wellId) + ".lck"));
            security = new FileBasedSecurity(this);
        }

        public string DatabasePath { get; private set; }

        public string ID
        {
            get { return DatabasePath; }
        }

        /// <summary>Checks that the database folder exists.</summary>
        public void Initialise()
        {
            // Only the folder is checked; an empty folder is a valid database with no wells.
            if (!Directory.Exists(DatabasePath))
                throw new DirectoryNotFoundException("The database folder " + DatabasePath + " does not exist.");
        }

        private string WellFileName(int wellId)
        {
            return Path.Combine(DatabasePath, GetWellRelatedFileNamePrefix(wellId) + ".dat");
        }

        public bool WellExists(int wellId)
        {
            // Numbers of 0 or less never match a well.
            return wellId > 0 && File.Exists(WellFileName(wellId));
        }

        /// <summary>The numbers of the wells in the database, in order.</summary>
        public IEnumerable<int> GetWellIds()
        {
            // Names whose four characters after the prefix are not digits parse to 0 and are
            // dropped, and the rest are sorted by number.
            return Directory.EnumerateFiles(DatabasePath, GetWellRelatedFileNameSearchPatternPrefix() + ".dat")
                .Select(GetWellIdFromWellRelatedFileName).Where(id => id > 0).OrderBy(id => id).ToArray();
        }

        private SlotFile SlotFileOf(int wellId)
        {
            SlotFile slotFile;
            // The SlotFile is created lazily, so asking only builds the object and does not touch
            // the file.
            if (!slotFiles.TryGetValue(wellId, out slotFile))
            {
                slotFile = new SlotFile(WellFileName(wellId));
                slotFiles.Add(wellId, slotFile);
            }
            return slotFile;
        }

        private static SlotFile SlotFileOf(IDatabaseSession session)
        {
            var databaseSession = session as DatabaseSession;
            // Every session-based member goes through this check. A caller must hold a session
            // from BeginTransaction that has not yet ended, or these members throw
            // InvalidOperationException.
            if (databaseSession == null || !databaseSession.SlotFile.IsTransactionActive())
                throw new InvalidOperationException("The session is not an active session of this database.");
            return databaseSession.SlotFile;
        }

        #region Wells

        public IWellActivityNotifier WellActivityNotifier
        {
            // Well activity is not reported.
            get { return null; }
        }

        /// <summary>
        /// Makes the well's file with its header, its version and a security record that lets
        /// every user write. A wellId of 0 or less takes the next free number.
        /// </summary>
        public bool CreateWell(ref int wellId, int tempWellId, string UWI)
        {
            // When all 9999 numbers are taken, the list of free numbers is empty and First throws
            // InvalidOperationException.
            if (wellId <= 0)
                wellId = GetNextAvailableWellNumbers(1).First();
            // This keeps numbers within the four digits that GetWellIdFromWellRelatedFileName
            // reads back.
            if (wellId > MaximumNumberOfWells)
                return false;
            try
            {
                // CreateNew raises IOException when the file already exists, so an existing well
                // is never overwritten. The empty file then makes WellExists true for
                // BeginTransaction.
                using (new FileStream(WellFileName(wellId), FileMode.CreateNew, FileAccess.Write))
                {
                }
            }
            catch (IOException)
            {
                return false;
            }

            IDatabaseSession session;
            // None is passed as the timeout behaviour.
            if (!BeginTransaction(wellId, out session, TimeoutBehaviour.None))
                return false;
            // Well 7 starts as "Well 7" with depths 0 to 0 in metres.
            SetWellName(session, "Well " + wellId, "", 0, 0, "m");
            // The version is stored as the 4 bytes that BitConverter gives for an int.
            SetMiscObject(session, "DatabaseVersion", 4, BitConverter.GetBytes(CurrentDatabaseVersion));
            security.SetWellSecurity(session, security.CreateWellSecurity());
            // Ending the session commits the header, version and security record together.
            session.EndTransaction();
            return true;
        }

        /// <summary>The version stamped on a well each time it is saved (5.0).</summary>
        public const int CurrentDatabaseVersion = 500000;

        public bool DeleteWell(int wellId)
        {
            string message = null;
            // A well that another user holds cannot be deleted, and neither can an unknown number.
            if (!WellExists(wellId) || !CanWellBeLocked(wellId, ref message))
                return false;
            // Open transactions are discarded and the lock released before the file goes, so no
            // later commit writes to a deleted well.
            AbortAllTransactions(wellId);
            locks.Unlock(wellId);
            File.Delete(WellFileName(wellId));
            return true;
        }

        public void RemoveWellFromMemory(int wellId)
        {
            AbortAllTransactions(wellId);
            // Dropping the cached SlotFile makes the next access build a fresh one.
            slotFiles.Remove(wellId);
        }

        public int WellCount
        {
            // The database folder is scanned on each read.
            get { return GetWellIds().Count(); }
        }

        public int MaximumNumberOfWells
        {
            get { return 9999; }
        }

        public string WellSubFolderStringFormat
        {
            get { throw new NotSupportedException(); }
        }

        public string WellSubFolderRenameMask
        {
            get { throw new NotSupportedException(); }
        }

        public IEnumerable<int> GetNextAvailableWellNumbers(int amount)
        {
            var used = new HashSet<int>(GetWellIds());
            var free = new List<int>();
            // The lowest unused numbers come first: with wells 1, 2 and 4 and an amount of 2, it
            // returns 3 and 5. It returns fewer when the range runs out.
            for (int id = 1; free.Count < amount && id <= MaximumNumberOfWells; id++)
                if (!used.Contains(id))
                    free.Add(id);
            return free;
        }

        /// <summary>
        /// These capability answers are fixed for this database, whatever the well.
        /// </summary>
        public bool SupportsUserSpecifiedWellNumber { get { return true; } }
        public bool SupportsCopyingWells { get { return false; } }
        public bool SupportsDeletingWells { get { return true; } }
        public ReadOnlyWellApproach ReadOnlyWellApproach { get { return ReadOnlyWellApproach.CopyWellOnLoad; } }
        public bool SupportsUpdatingWellUwi { get { return false; } }
        public bool SupportsImportingZones { get { return false; } }
        public bool SupportsExportingZones { get { return false; } }
        public bool SupportsImportingPicks { get { return false; } }
        public bool SupportsExportingPicks { get { return false; } }
        public int MaximumUwiLength { get { return 0; } }
        public int MaximumSessionNameLength { get { return 0; } }
        public bool SupportsSavingDepthWells { get { return true; } }
        public bool SupportsSavingDateTimeWells { get { return false; } }
        public bool SupportsSavingTimeWells { get { return false; } }
        public bool SupportsSavingDoubleCurves { get { return true; } }
        public bool SupportsSavingStringCurves { get { return true; } }
        public bool SupportsSavingArrayCurves { get { return true; } }
        public bool SupportsSettingCurveUnitsOnFirstLoad { get { return true; } }
        public bool SupportsCurveStatisticsPersistence { get { return false; } }
        public bool SupportsArrayCurveAveragePersistence { get { return false; } }
        public bool SupportsMixedWellDepthUnits { get { return true; } }
        public string DepthUnits { get { return null; } }
        public bool ShouldDisplayUpgradeWarning { get { return false; } }
        public ProtectionType ProtectionType { get { return ProtectionType.NotSupported; } }
        public bool SupportsGrantingOtherUsersAccess { get { return false; } }
        public bool SupportsDatumUserEntry { get { return false; } }
        public bool SupportsCurvePreload { get { return false; } }
        public bool SupportsCurveCompacting { get { return false; } }
        public int CurvePreloadMaxDegreeOfParallelism { get { return 1; } }
        public bool DefaultsToNegativeTVD { get { return false; } }
        public bool SupportsMultipleCurveSets { get { return true; } }

        public int CopyWellFrom(IDatabaseAccess sourceDatabase, int sourceWellId)
        {
            throw new NotSupportedException();
        }

        public int CopyWellFrom(IDatabaseAccess sourceDatabase, int sourceWellId, int destinationWellId)
        {
            throw new NotSupportedException();
        }

        public string GetWellRelatedFileNamePrefix(int wellId)
        {
            // The number is padded to four digits with the invariant culture: well 7 gives
            // IPDBWell0007.
            return WellFilePrefix + wellId.ToString("0000", CultureInfo.InvariantCulture);
        }

        public string GetWellRelatedFileNameSearchPatternPrefix()
        {
            // Each ? stands for one character of the well number in the file search.
            return WellFilePrefix + "????";
        }

        /// <summary>The well number in a name such as IPDBWell0012.dat, or 0 when there is none.</summary>
        public int GetWellIdFromWellRelatedFileName(string fileName)
        {
            string name = Path.GetFileName(fileName);
            int wellId;
            // The prefix is matched ignoring case, and NumberStyles.None allows digits only.
            // IPDBWell0012.dat gives 12; IPDBWellAB12.dat and names shorter than the prefix plus
            // four characters give 0.
            if (name.Length >= WellFilePrefix.Length + 4 && name.StartsWith(WellFilePrefix, StringComparison.OrdinalIgnoreCase)
                && int.TryParse(name.Substring(WellFilePrefix.Length, 4), NumberStyles.None, CultureInfo.InvariantCulture, out wellId))
                return wellId;
            return 0;
        }

        /// <summary>
        /// The well's audit log: its history is the file IPDBWell0001.history beside the well file,
        /// its unsaved events wait in the current user's pending file of the database; saving the
        /// well moves them into the history.
        /// </summary>
        public IAuditLogger GetAuditLoggerForWell(int wellId)
        {
            AuditLogger logger;
            // A logger is made once per well and only for a well that exists; for an unknown well,
            // null is returned. Each logger gets its own new Guid.
            if (!auditLoggers.TryGetValue(wellId, out logger) && WellExists(wellId))
                auditLoggers.Add(wellId, logger = new AuditLogger(
                    Path.Combine(DatabasePath, GetWellRelatedFileNamePrefix(wellId) + ".history"),
                    Path.Combine(DatabasePath, "UserObjects", Environment.UserName, "PendingHistory.db"), Guid.NewGuid()));
            return logger;
        }

        public Guid GetSessionIdForWell(int wellId)
        {
            DatabaseSession session;
            // This gives Guid.Empty when no session was begun on the well or its transaction has
            // ended.
            return sessions.TryGetValue(wellId, out session) && session.SlotFile.IsTransactionActive() ? session.Id : Guid.Empty;
        }

        #endregion

        #region Locks

        public bool LockWells(int[] wellIds, int numWells, ref string errMsg, AppConstants.Well.LockType reason)
        {
            // Locks are taken in the current user's name.
            return LockWells(wellIds, numWells, ref errMsg, reason, Environment.UserName);
        }

        /// <summary>Locks all the wells or none of them.</summary>
        public bool LockWells(int[] wellIds, int numWells, ref string errMsg, AppConstants.Well.LockType reason, string userName)
        {
            var taken = new List<int>();
            // Only the first numWells entries are used; Take stops early if the array is shorter.
            foreach (int wellId in wellIds.Take(numWells))
            {
                // A lock this instance already held before the call is not released on failure, so
                // the rollback undoes only what this call took. With wells 1, 2 and 3 where 2 is
                // unknown, the new lock on 1 is released and errMsg names well 2.
                bool wasHeld = locks.IsHeld(wellId);
                if (!WellExists(wellId))
                    errMsg = UnknownWellMessage(wellId);
                else if (locks.TryLock(wellId, userName, reason, ref errMsg))
                {
                    if (!wasHeld)
                        taken.Add(wellId);
                    continue;
                }
                foreach (int id in taken)
                    locks.Unlock(id);
                return false;
            }
            return true;
        }

        public bool UnLockWells(int[] wellIds, int numWells, ref string errMsg)
        {
            // This always reports success; unlocking a well that is not held is passed to
            // WellLocks as is.
            foreach (int wellId in wellIds.Take(numWells))
                locks.Unlock(wellId);
            return true;
        }

        public bool CanWellBeLocked(int wellId, ref string message)
        {
            if (!WellExists(wellId))
            {
                message = UnknownWellMessage(wellId);
                return false;
            }
            // For an existing well, the answer and the message come from the lock files.
            return locks.CanLock(wellId, ref message);
        }

        private static string UnknownWellMessage(int wellId)
        {
            return "Well " + wellId + " does not exist in the database.";
        }

        public IEnumerable<string> GetUsersWhoCanOpenOrHaveOpenedWell(int wellId)
        {
            string holder = locks.Holder(wellId);
            // At most one name comes back: the current lock holder, or none.
            return holder == null ? Enumerable.Empty<string>() : new[] { holder };
        }

        #endregion

        #region Well header

        private IWellSummaryInformation ReadSummary(int wellId, TimeoutBehaviour timeoutBehaviour)
        {
            IDatabaseSession session;
            // The session is read-only, and null comes back when the file stays busy past the
            // timeout.
            if (!BeginTransaction(wellId, out session, timeoutBehaviour, AppConstants.Database.AccessOptions.ReadOnly))
                return null;
            try
            {
                var reader = new BinaryReader(new MemoryStream(SlotFileOf(session).GetBlob(HeaderSlot)));
                // The fields are read in the order SetWellName writes them, followed by the
                // security record.
                return new WellSummaryInformation(wellId, reader.ReadString(), reader.ReadString(), reader.ReadDouble(),
                    reader.ReadDouble(), reader.ReadString(), security.GetWellSecurity(session));
            }
            finally
            {
                // The session ends even when a read throws.
                session.EndTransaction();
            }
        }

        public IWellSummaryInformation GetWellSummaryInfo(int wellId, TimeoutBehaviour timeoutBehaviour)
        {
            // An unknown well gives null without trying to open a file.
            return WellExists(wellId) ? ReadSummary(wellId, timeoutBehaviour) : null;
        }

        public IWellSummaryInformationSubSet GetWellSummaryInfoSubSet(int wellId)
        {
            // This waits a limited time instead of forever.
            return GetWellSummaryInfo(wellId, TimeoutBehaviour.ReturnAfterDelay);
        }

        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos()
        {
            return GetWellSummaryInfos(0, TimeoutBehaviour.ReturnAfterDelay, int.MaxValue);
        }

        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId)
        {
            return GetWellSummaryInfos(startWellId, TimeoutBehaviour.ReturnAfterDelay, int.MaxValue);
        }

        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(TimeoutBehaviour timeoutBehaviour)
        {
            return GetWellSummaryInfos(0, timeoutBehaviour, int.MaxValue);
        }

        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId, TimeoutBehaviour timeoutBehaviour)
        {
            return GetWellSummaryInfos(startWellId, timeoutBehaviour, int.MaxValue);
        }

        /// <summary>Wells whose file is busy past the timeout are left out.</summary>
        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId, TimeoutBehaviour timeoutBehaviour, int numberOfWellsToReturn)
        {
            // Each well is read in its own read-only session. Busy wells are dropped before Take,
            // so numberOfWellsToReturn counts wells actually read; ToList forces every read now.
            return GetWellIds().Where(id => id >= startWellId).Select(id => ReadSummary(id, timeoutBehaviour))
                .Where(info => info != null).Take(numberOfWellsToReturn).ToList();
        }

        public IEnumerable<IWellSummaryInformationWithUTMZone> GetWellSummaryInfosWithUTMZones()
        {
            return GetWellSummaryInfos().Cast<IWellSummaryInformationWithUTMZone>().ToList();
        }

        public bool SetWellName(IDatabaseSession session, string wellName, string comment, double topDepth, double bottomDepth, string units)
        {
            // Nulls are written as empty strings. The layout must match what ReadSummary reads:
            // three strings interleaved with two doubles.
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            writer.Write(wellName ?? "");
            writer.Write(comment ?? "");
            writer.Write(topDepth);
            writer.Write(bottomDepth);
            writer.Write(units ?? "");
            byte[] blob = memory.ToArray();
            return SlotFileOf(session).SetBlob(HeaderSlot, blob, blob.Length);
        }

        public bool SetWellInfo(IDatabaseSession session, string contractor, string company, string field, string country,
            string state, string location, string permanentDatum, string elevationPermanentDatum,
            string loggingMeasuredFrom, string drillingMeasuredFrom, string abovePermanentDatum,
            string kellyBushingElevation, string drillFloorElevation, string groundLevelElevation,
            string firstLoggingdate, string api, string uwi, string section, string township, string range,
            string posX, string posY,
            string earthModel, string utmZone, int tvdCurveType, int tvdCurveNumber, int northDistWellPathCurveNumber,
            int eastDistWellPathCurveNumber, int wellPathFormat, bool isTodWell,
            IWellAttributeIterator wellAttributeIterator)
        {
            // Extended well information is not stored here.
            throw new NotSupportedException();
        }

        public bool GetWellInfo(IDatabaseSession session, ref string contractor, ref string company, ref string field,
            ref string country, ref string state, ref string location, ref string permanentDatum,
            ref string elevationPermanentDatum, ref string loggingMeasuredFrom, ref string drillingMeasuredFrom,
            ref string abovePermanentDatum, ref string kellyBushingElevation, ref string drillFloorElevation,
            ref string groundLevelElevation, ref string firstLoggingdate, ref string api, ref string uwi, ref string section, ref string township, ref string range,
            ref string posX, ref string posY,
            ref string earthModel, ref string utmZone, ref int tvdCurveType, ref int tvdCurveNumber,
            ref int northDistWellPathCurveNumber, ref int eastDistWellPathCurveNumber, ref int wellPathFormat, ref bool isTodWell)
        {
            throw new NotSupportedException();
        }

        public bool IsWellReadable(IDatabaseSession session)
        {
            // Only an access level of None makes a well unreadable.
            return security.GetWellSecurity(session).GetCurrentUsersAccessLevel() != AppConstants.Well.WellAccessLevel.None;
        }

        public bool IsWellWriteable(IDatabaseSession session, out string informationMessage)
        {
            informationMessage = null;
            // A read-only session is reported before the security check, so the message names the
            // first reason that applies.
            if ((session.Options & AppConstants.Database.AccessOptions.ReadOnly) != 0)
                informationMessage = "Well " + session.WellId + " was opened read-only.";
            else if (security.GetWellSecurity(session).GetCurrentUsersAccessLevel() != AppConstants.Well.WellAccessLevel.Write)
                informationMessage = "The security of well " + session.WellId + " does not let " + Environment.UserName + " change it.";
            return informationMessage == null;
        }

        public ISecurity Security
        {
            get { return security; }
        }

        #endregion

        #region Curves

        private static int CurveHeaderSlot(int curveId)
        {
            // Curve 5's header is in slot 1000010, and its data is in 1000011.
            return CurveSlotBase + 2 * curveId;
        }

        private static int CurveDataSlot(int curveId)
        {
            return CurveSlotBase + 2 * curveId + 1;
        }

        public void DeleteCurve(IDatabaseSession session, int curveId)
        {
            // Both the header and the data slot go, so no orphan data is left under the id.
            SlotFileOf(session).DeleteObject(CurveHeaderSlot(curveId));
            SlotFileOf(session).DeleteObject(CurveDataSlot(curveId));
        }

        public void DeleteImageCurve(IDatabaseSession session, int imageCurveId)
        {
            throw new NotSupportedException();
        }

        public void DeleteTextCurve(IDatabaseSession session, int textCurveId)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<int> GetCurveIDs(IDatabaseSession session)
        {
            // Only even offsets from CurveSlotBase are header slots, so data slots are dropped.
            // Slot 1000010 gives id 5, while 1000011 is skipped.
            return SlotFileOf(session).GetSlotsInUse(new[] { new SlotRange(CurveHeaderSlot(1), CurveHeaderSlot(MaximumCurveId)) })
                .Where(slot => (slot - CurveSlotBase) % 2 == 0).Select(slot => (slot - CurveSlotBase) / 2).ToList();
        }

        public bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo)
        {
            byte[] blob = SlotFileOf(session).GetBlob(CurveHeaderSlot(curveId));
            if (blob == null)
                return false;
            // The well number is passed so that the curve info knows its well.
            curveInfo = CurveInfo.Read(blob, session.WellId);
            return true;
        }

        public bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo, QueueReadingBehaviour queueReadingBehaviour)
        {
            // The reading behaviour is ignored; every read is immediate.
            return GetCurveInfo(session, curveId, ref curveInfo);
        }

        public Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session)
        {
            return GetCurveInfos(session, GetCurveIDs(session));
        }

        public Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour)
        {
            return GetCurveInfos(session);
        }

        public Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, IEnumerable<int> curveIds)
        {
            var infos = new Dictionary<int, ICurveInfo>();
            foreach (int curveId in curveIds)
            {
                ICurveInfo info = null;
                // Ids that have no header slot are left out of the dictionary without an error.
                if (GetCurveInfo(session, curveId, ref info))
                    infos.Add(curveId, info);
            }
            return infos;
        }

        /// <summary>curveDataIsDirty comes back true when the stored data no longer fits the header.</summary>
        public bool SetCurveInfo(IDatabaseSession session, ICurveInfo curveInfo, ref bool curveDataIsDirty)
        {
            // Ids outside 1..499999999 would run into the named-object slots or past the curve
            // range.
            if (curveInfo.Id <= 0 || curveInfo.Id > MaximumCurveId)
                throw new ArgumentOutOfRangeException("curveInfo", "Curve ids run from 1 to " + MaximumCurveId + ".");
            var slotFile = SlotFileOf(session);
            byte[] data = slotFile.GetBlob(CurveDataSlot(curveInfo.Id));
            // Stored data fits only when it is NumVals doubles: NumVals 2000 needs 16000 bytes. A
            // missing data slot also counts as dirty. The flag is only ever set true here, so the
            // caller's earlier value is otherwise kept.
            if (data == null || data.Length != curveInfo.NumVals * sizeof(double))
                curveDataIsDirty = true;
            byte[] blob = CurveInfo.Write(curveInfo);
            return slotFile.SetBlob(CurveHeaderSlot(curveInfo.Id), blob, blob.Length);
        }

        public bool GetCurveData(IDatabaseSession session, int curveId, long numberOfSamples, ref ILargeArray largeArray)
        {
            // The caller's array is reused when it is large enough; otherwise a new one of
            // numberOfSamples is made and handed back.
            if (largeArray == null || largeArray.Length < numberOfSamples)
                largeArray = new LargeArray(numberOfSamples);
            return SlotFileOf(session).GetCurve(CurveDataSlot(curveId), largeArray, numberOfSamples);
        }

        public bool SetCurveData(IDatabaseSession session, int curveId, long numberOfSamples, ILargeArray largeArray, ILogReadings logReadings)
        {
            // Only the samples are written to the data slot; logReadings is not stored.
            return SlotFileOf(session).SetCurve(CurveDataSlot(curveId), largeArray, numberOfSamples);
        }

        /// <summary>
        /// Curve saves need no bracketing here, so both hooks do nothing.
        /// </summary>
        public void BeginCurveDataSave(IDatabaseSession session)
        {
        }

        public void EndCurveDataSave(IDatabaseSession session)
        {
        }

        public bool HasCurveDataChangedSinceLastAccessed(IDatabaseSession session, int curveId)
        {
            // Stored curves are never reported as changed by others.
            return false;
        }

        public bool SupportsSavingCurve(DataType curveType, bool isArrayData, bool isDepthCurve)
        {
            // String curves and array data are refused; every other type, depth curves included,
            // can be saved.
            return curveType != DataType.String && !isArrayData;
        }

        public bool CanRenameCurve(int wellId, int curveId)
        {
            return true;
        }

        public bool GetImageCurveInfo(IDatabaseSession session, int imageCurveId, ref string imageCurveName, ref string imageCurveCreationModule,
            ref string imageCurveUpdateModule, ref string imageCurveComments, ref int arraySize, ref double dateCreate, ref double dateUpdate,
            ref string createUser, ref string updateUser, ref int version)
        {
            throw new NotSupportedException();
        }

        public bool SetImageCurveInfo(IDatabaseSession session, int imageCurveId, string imageCurveName, string imageCurveCreationModule,
            string imageCurveUpdateModule, string imageCurveComments, int arraySize, double dateCreate, double dateUpdate,
            string createUser, string updateUser, int bufferSize, byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public byte[] GetImageCurveData(IDatabaseSession session, int imageCurveId)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<int> GetPictureCurveIDs(IDatabaseSession session)
        {
            // This database has no picture curves, so the list is always empty.
            return Enumerable.Empty<int>();
        }

        public bool GetTextCurveInfo(IDatabaseSession session, int textCurveId, ref string crvName, ref string crvCreationModule,
            ref string crvUpdateModule, ref string crvComments, ref string crvColor, ref string backup, ref int alignment,
            ref int arraySize, ref double dateCreated, ref double dateUpdated, ref string createUser, ref string updateUser)
        {
            throw new NotSupportedException();
        }

        /// <summary>A text curve is a curve whose data slot holds its texts, one a depth.</summary>
        public bool GetTextCurveData(IDatabaseSession session, int textCurveId, out System.Collections.IList list)
        {
            // A text curve uses the same data slot as a numeric curve of that id. Its layout is an
            // Int32 count followed by that many strings.
            byte[] blob = SlotFileOf(session).GetBlob(CurveDataSlot(textCurveId));
            list = null;
            if (blob == null)
                return false;
            var reader = new BinaryReader(new MemoryStream(blob));
            var texts = new string[reader.ReadInt32()];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = reader.ReadString();
            list = texts;
            return true;
        }

        public bool SetTextCurveData(IDatabaseSession session, int textCurveId, string[] texts)
        {
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            writer.Write(texts.Length);
            foreach (string text in texts)
                writer.Write(text ?? "");
            byte[] blob = memory.ToArray();
            return SlotFileOf(session).SetBlob(CurveDataSlot(textCurveId), blob, blob.Length);
        }

        #endregion

        #region Curve sets

        public bool GetLegacyCurveSetsInfo(IDatabaseSession session, ref string[] setShortSname, ref string[] setName,
            ref int[] depthCurveNum, ref bool[] isIrregular, ref string[] setColor, ref int numArrayVals)
        {
            // Wells here hold no legacy curve set table.
            return false;
        }

        public bool SetCurveSetInfo(IDatabaseSession session, int curveSetId, string shortName, string longName,
            int depthCurveNumber, bool isIrregular, string colour, double depthStep,
            string depthUnits, double topDepth, double bottomDepth)
        {
            // Set 3's record lives in slot 1003.
            if (curveSetId <= 0 || curveSetId > MaximumCurveSetId)
                throw new ArgumentOutOfRangeException("curveSetId", "Curve set ids run from 1 to " + MaximumCurveSetId + ".");
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            // GetCurveSetInfo reads back only the first five fields. The depth step, units and
            // depth range are written after them, so the order must stay.
            writer.Write(shortName ?? "");
            writer.Write(longName ?? "");
            writer.Write(depthCurveNumber);
            writer.Write(isIrregular);
            writer.Write(colour ?? "");
            writer.Write(depthStep);
            writer.Write(depthUnits ?? "");
            writer.Write(topDepth);
            writer.Write(bottomDepth);
            byte[] blob = memory.ToArray();
            return SlotFileOf(session).SetBlob(CurveSetSlotBase + curveSetId, blob, blob.Length);
        }

        public bool GetCurveSetInfo(IDatabaseSession session, int curveSetId, out string shortName, out string longName,
            out int depthCurveNumber, out bool isIrregular, out string colour)
        {
            byte[] blob = SlotFileOf(session).GetBlob(CurveSetSlotBase + curveSetId);
            // The outputs are set before the check, so a missing set yields nulls, 0 and false
            // along with the false result.
            shortName = longName = colour = null;
            depthCurveNumber = 0;
            isIrregular = false;
            if (blob == null)
                return false;
            var reader = new BinaryReader(new MemoryStream(blob));
            shortName = reader.ReadString();
            longName = reader.ReadString();
            depthCurveNumber = reader.ReadInt32();
            isIrregular = reader.ReadBoolean();
            colour = reader.ReadString();
            return true;
        }

        public bool GetCurveSetInfo(IDatabaseSession session, int curveSetId, out string shortName, out string longName,
            out int depthCurveNumber, out bool isIrregular, out string colour, QueueReadingBehaviour queueReadingBehaviour)
        {
            return GetCurveSetInfo(session, curveSetId, out shortName, out longName, out depthCurveNumber, out isIrregular, out colour);
        }

        public IEnumerable<int> GetCurveSetIDs(IDatabaseSession session)
        {
            // Every used slot from 1001 to 999999 maps back to its set id.
            return SlotFileOf(session).GetSlotsInUse(new[] { new SlotRange(CurveSetSlotBase + 1, CurveSetSlotBase + MaximumCurveSetId) })
                .Select(slot => slot - CurveSetSlotBase).ToList();
        }

        /// <summary>Deletes the curve set and every curve in it.</summary>
        public void DeleteCurveSet(IDatabaseSession session, int curveSetId)
        {
            // Every curve header in the well is read to find the set's curves, and their slots are
            // deleted before the set's own record.
            foreach (var info in GetCurveInfos(session).Values.Where(i => i.SetId == curveSetId))
                DeleteCurve(session, info.Id);
            SlotFileOf(session).DeleteObject(CurveSetSlotBase + curveSetId);
        }

        #endregion

        #region Named (misc) objects

        private Dictionary<string, int> ReadMiscDirectory(SlotFile slotFile)
        {
            // Object names are compared ignoring case. The blob is an Int32 count followed by
            // name-and-slot pairs.
            var directory = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            byte[] blob = slotFile.GetBlob(MiscDirectorySlot);
            if (blob != null)
            {
                var reader = new BinaryReader(new MemoryStream(blob));
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                    directory.Add(reader.ReadString(), reader.ReadInt32());
            }
            return directory;
        }

        private void WriteMiscDirectory(SlotFile slotFile, Dictionary<string, int> directory)
        {
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            writer.Write(directory.Count);
            foreach (var entry in directory)
            {
                writer.Write(entry.Key);
                writer.Write(entry.Value);
            }
            byte[] blob = memory.ToArray();
            slotFile.SetBlob(MiscDirectorySlot, blob, blob.Length);
        }

        /// <summary>A zone set is kept as the named object of that name.</summary>
        public bool SetZoneSet(IDatabaseSession session, string name, long size, byte[] buffer, string indexUnits, IZoneSetDuplicator zoneSetDuplicator)
        {
            // Only the name, size and bytes are stored; the index units and duplicator play no
            // part.
            return SetMiscObject(session, name, size, buffer);
        }

        public bool SetMiscObjectAPI(IDatabaseSession session, string objectName, long size, byte[] buffer)
        {
            return SetMiscObject(session, objectName, size, buffer);
        }

        public bool SetMiscObject(IDatabaseSession session, string objectName, long size, byte[] buffer)
        {
            var slotFile = SlotFileOf(session);
            var directory = ReadMiscDirectory(slotFile);
            int slotId;
            if (!directory.TryGetValue(objectName, out slotId))
            {
                // A new name takes one more than the highest slot in use. With slots 2000000000 to
                // 2000000002, after deleting 2000000001 the next name gets 2000000003, so a freed
                // slot is reused only if it was the highest.
                slotId = directory.Count == 0 ? MiscObjectSlotBase : directory.Values.Max() + 1;
                directory.Add(objectName, slotId);
                // The directory is rewritten only when a name is new; overwriting an existing
                // object keeps its slot.
                WriteMiscDirectory(slotFile, directory);
            }
            // The first size bytes of the buffer are stored.
            return slotFile.SetBlob(slotId, buffer, size);
        }

        public bool SetMiscObjectStream(IDatabaseSession session, string objectName, long size, Stream stream)
        {
            // Read may return fewer bytes than asked, so the loop runs until size bytes have
            // arrived. A stream that ends early raises EndOfStreamException.
            var buffer = new byte[size];
            int read = 0;
            while (read < size)
            {
                int n = stream.Read(buffer, read, (int)(size - read));
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return SetMiscObject(session, objectName, size, buffer);
        }

        /// <summary>The object's bytes, or null when the well has no object of that name.</summary>
        public byte[] GetMiscObject(IDatabaseSession session, string objectName)
        {
            var slotFile = SlotFileOf(session);
            int slotId;
            // The name lookup ignores case, as SetMiscObject's does.
            return ReadMiscDirectory(slotFile).TryGetValue(objectName, out slotId) ? slotFile.GetBlob(slotId) : null;
        }

        public Stream GetMiscObjectStream(IDatabaseSession session, string objectName)
        {
            byte[] blob = GetMiscObject(session, objectName);
            // The stream is read-only over the stored bytes.
            return blob == null ? null : new MemoryStream(blob, false);
        }

        public bool DeleteMiscObject(IDatabaseSession session, string objectName)
        {
            var slotFile = SlotFileOf(session);
            var directory = ReadMiscDirectory(slotFile);
            int slotId;
            if (!directory.TryGetValue(objectName, out slotId))
                return false;
            // The directory entry goes first, so the name is no longer listed even if the slot
            // delete reports false.
            directory.Remove(objectName);
            WriteMiscDirectory(slotFile, directory);
            return slotFile.DeleteObject(slotId);
        }

        public IEnumerable<string> GetMiscObjectNames(IDatabaseSession session)
        {
            // The list includes entries this class writes itself, such as "DatabaseVersion" and
            // "WellSecurity".
            return ReadMiscDirectory(SlotFileOf(session)).Keys.ToList();
        }

        public IEnumerable<string> GetMiscObjectNames(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour)
        {
            return GetMiscObjectNames(session);
        }

        public IEnumerable<string> GetCurrentUserObjectNames() { throw new NotSupportedException(); }
        private string CurrentUserObjectPath(string objectName)
        {
            // Each user object is DatabasePath\UserObjects\<user>\<name>.bin, with the name used
            // as given.
            return Path.Combine(DatabasePath, "UserObjects", Environment.UserName, objectName + ".bin");
        }

        /// <summary>The object the current user saved under that name, or null.</summary>
        public byte[] GetCurrentUserObject(string objectName)
        {
            string path = CurrentUserObjectPath(objectName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public bool SetCurrentUserObject(string objectName, long size, byte[] buffer)
        {
            string path = CurrentUserObjectPath(objectName);
            // The user's folder is made on first save; File.Create replaces an existing object.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = File.Create(path))
                file.Write(buffer, 0, (int)size);
            return true;
        }
        public bool SetCurrentUserObjects(IEnumerable<IBinaryObject> userObjects) { throw new NotSupportedException(); }
        public bool DeleteCurrentUserObject(string objectName) { throw new NotSupportedException(); }
        public byte[] GetDatabaseObject(string objectName) { throw new NotSupportedException(); }
        public bool SetDatabaseObject(string objectName, long size, byte[] buffer) { throw new NotSupportedException(); }

        #endregion

        #region Transactions

        public bool BeginTransaction(int wellId, out IDatabaseSession session)
        {
            // This waits as long as the file stays busy.
            return BeginTransaction(wellId, out session, TimeoutBehaviour.WaitForever);
        }

        public bool BeginTransaction(int wellId, out IDatabaseSession session, TimeoutBehaviour behaviour)
        {
            // The session opens for reading and writing.
            return BeginTransaction(wellId, out session, behaviour, AppConstants.Database.AccessOptions.None);
        }

        /// <summary>
        /// Opens a session on the well's file. False when the well does not exist, or when its
        /// file stays busy past what the timeout behaviour allows. A session begun while another
        /// one of this database is active on the well joins its transaction.
        /// </summary>
        public bool BeginTransaction(int wellId, out IDatabaseSession session, TimeoutBehaviour behaviour, AppConstants.Database.AccessOptions options)
        {
            session = null;
            // An unknown well gives false with a null session.
            if (!WellExists(wellId))
                return false;
            var slotFile = SlotFileOf(wellId);
            // A read-only session opens the file for reading only.
            bool readOnly = (options & AppConstants.Database.AccessOptions.ReadOnly) != 0;
            if (!slotFile.BeginTransaction(readOnly ? FileAccess.Read : FileAccess.ReadWrite, behaviour))
                return false;
            var databaseSession = new DatabaseSession(wellId, slotFile, options);
            // The newest session replaces any earlier one in the map.
            sessions[wellId] = databaseSession;
            session = databaseSession;
            return true;
        }

        /// <summary>Ends every transaction on the well, committing what its sessions wrote.</summary>
        public TransactionResult EndAllTransactions(int wellId, IWellConflictResolverAssistant wellAssistant, IDatabaseInfoProvider databaseInfoProvider)
        {
            // A well with no cached SlotFile has nothing to commit.
            SlotFile slotFile;
            if (slotFiles.TryGetValue(wellId, out slotFile))
                slotFile.EndAllTransactions();
            AuditLogger logger;
            if (auditLoggers.TryGetValue(wellId, out logger))
            {
                // The audit log is saved after the data commit and waited for before returning.
                // The result is Successful in every case; the assistant and provider are not
                // consulted.
                logger.Save();
                logger.WaitForSave(new IAuditLogger[] { logger });
            }
            return TransactionResult.Successful;
        }

        public void AbortAllTransactions(int wellId)
        {
            SlotFile slotFile;
            // Only wells that have a cached SlotFile have transactions to abort.
            if (slotFiles.TryGetValue(wellId, out slotFile))
                slotFile.AbortAllTransactions();
        }

        public bool IsTransactionActive(int wellId)
        {
            SlotFile slotFile;
            // This is false for a well that was never opened through this instance.
            return slotFiles.TryGetValue(wellId, out slotFile) && slotFile.IsTransactionActive();
        }

        #endregion

        #region Not part of this database

        public IEnumerable<ICoordinateReferenceSystemDisplayObject> GetAllReferenceSystems()
        {
            throw new NotSupportedException();
        }

        public bool ConvertValue(double xCoordinate, double yCoordinate, ICoordinateReferenceSystemDisplayObject sourceCoordinateSystem,
            ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem, out double convertedXCoordinate, out double convertedYCoordinate)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<ICoordinateConversion> BulkConvert(IEnumerable<ICoordinateConversion> convertList, ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem)
        {
            throw new NotSupportedException();
        }

        public bool UpdateWellAttributeTable(IDatabaseSession session, DataTable attributeDataTable)
        {
            throw new NotSupportedException();
        }

        public T GetService<T>()
        {
            // No extra services are offered: reference types give null.
            return default(T);
        }

        #endregion

        /// <summary>Ends every open transaction without committing and releases every lock.</summary>
        public void Dispose()
        {
            // Uncommitted writes are discarded, the caches are cleared, and the locks and loggers
            // are disposed.
            foreach (var slotFile in slotFiles.Values)
                slotFile.AbortAllTransactions();
            slotFiles.Clear();
            locks.Dispose();
            foreach (var logger in auditLoggers.Values)
                logger.Dispose();
            auditLoggers.Clear();
        }
    }

    /// <summary>
    /// Keeps each well's security record as its "WellSecurity" object.
    /// </summary>
    public class FileBasedSecurity : ISecurity
    {
        /// <summary>
        /// The record is stored through SetMiscObject, so it sits in the well's named-object
        /// directory under this name.
        /// </summary>
        private const string ObjectName = "WellSecurity";
        private readonly FileBasedDatabaseAccess database;

        public FileBasedSecurity(FileBasedDatabaseAccess database)
        {
            this.database = database;
        }

        public bool SupportsIPSecurityModel
        {
            get { return true; }
        }

        /// <summary>A record owned by the current user that lets every user write.</summary>
        public IWellSecurity CreateWellSecurity()
        {
            return CreateWellSecurity(AppConstants.Well.WellAccessLevel.Write);
        }

        public IWellSecurity CreateWellSecurity(AppConstants.Well.WellAccessLevel allUsersAccessLevel)
        {
            // The current user becomes the owner.
            return new TWellSecurity(Environment.UserName, allUsersAccessLevel);
        }

        /// <summary>A well without a record lets every user write.</summary>
        public IWellSecurity GetWellSecurity(IDatabaseSession session)
        {
            // With no record, a record with an empty owner that lets every user write stands in.
            byte[] blob = database.GetMiscObject(session, ObjectName);
            if (blob == null)
                return new TWellSecurity("", AppConstants.Well.WellAccessLevel.Write);
            var buffer = new TbinObj();
            // The stored bytes are loaded into a TbinObj buffer for TWellSecurity to parse, with
            // the database path passed along.
            buffer.SetObj(blob, blob.Length);
            return TWellSecurity.ReadFromDataFile(database.DatabasePath, buffer);
        }

        public IWellSecurity GetWellSecurity(int wellId)
        {
            IDatabaseSession session;
            // The record is read in its own read-only session with a limited wait. The result is
            // null when the well is unknown or its file stays busy.
            if (!database.BeginTransaction(wellId, out session, TimeoutBehaviour.ReturnAfterDelay, AppConstants.Database.AccessOptions.ReadOnly))
                return null;
            try
            {
                return GetWellSecurity(session);
            }
            finally
            {
                // The session ends even when reading the record throws.
                session.EndTransaction();
            }
        }

        public bool SetWellSecurity(IDatabaseSession session, IWellSecurity wellSecurity)
        {
            // Only TWellSecurity records can be stored; any other implementation raises
            // InvalidCastException here.
            var buffer = new TbinObj();
            ((TWellSecurity)wellSecurity).WriteToDataFile(buffer);
            byte[] blob = buffer.GetObj();
            // This saves through the same named-object path as every other object, inside the
            // caller's session.
            return database.SetMiscObject(session, ObjectName, blob.Length, blob);
        }
    }
}
