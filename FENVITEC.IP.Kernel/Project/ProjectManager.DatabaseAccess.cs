/*
 * Makes the project manager an IDatabaseAccess by forwarding every member to its Database
 * property. IProjectManager declares nothing of its own, so the manager can be passed wherever an
 * IDatabaseAccess is expected. Each member reads Database anew on every call or property read, and
 * nothing is cached. Counts, units and capability flags therefore describe the database open at
 * that moment, and a series of calls across a reopen talks to two databases. Arguments, including
 * ref and out parameters, pass through unchanged, and results and exceptions come back as the
 * database gives them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.Utils.LargeArray;

namespace FENVITEC.IP.Project
{
    /// <summary>The project manager as the parts see it: the open database's operations.</summary>
    public interface IProjectManager : IDatabaseAccess
    {
    }

    /// <summary>
    /// The project manager stands for the open database: each database operation goes to it, and
    /// throws when no database is open.
    /// </summary>
    public partial class ProjectManager : IProjectManager
    {
        /// <summary>
        /// Reads the open database's identity each time, so the value changes when another database
        /// is opened.
        /// </summary>
        public string ID => Database.ID;
        /// <summary>
        /// The manager keeps no state of its own to set up; initialising goes wholly to the open
        /// database.
        /// </summary>
        public void Initialise() => Database.Initialise();
        public IWellActivityNotifier WellActivityNotifier => Database.WellActivityNotifier;
        /// <summary>
        /// The caller's wellId is handed in by reference, so whatever the database writes back
        /// lands in the caller's variable; tempWellId and the UWI pass as given.
        /// </summary>
        public bool CreateWell(ref int wellId, int tempWellId, string UWI) => Database.CreateWell(ref wellId, tempWellId, UWI);
        public bool DeleteWell(int wellId) => Database.DeleteWell(wellId);
        public void RemoveWellFromMemory(int wellId) => Database.RemoveWellFromMemory(wellId);
        /// <summary>
        /// Counted by the open database on each read, not stored here.
        /// </summary>
        public int WellCount => Database.WellCount;
        public int MaximumNumberOfWells => Database.MaximumNumberOfWells;
        public string WellSubFolderStringFormat => Database.WellSubFolderStringFormat;
        public string WellSubFolderRenameMask => Database.WellSubFolderRenameMask;
        /// <summary>
        /// The sequence is returned without ToArray, so any deferred work runs when the caller
        /// enumerates it, against the database that produced it.
        /// </summary>
        public IEnumerable<int> GetNextAvailableWellNumbers(int amount) => Database.GetNextAvailableWellNumbers(amount);
        /// <summary>
        /// Like the other Supports flags and limits below, this is read from the open database at
        /// every access. A caller that checks a flag and then acts on it relies on the same
        /// database staying open between the two calls.
        /// </summary>
        public bool SupportsUserSpecifiedWellNumber => Database.SupportsUserSpecifiedWellNumber;
        public bool SupportsCopyingWells => Database.SupportsCopyingWells;
        public bool SupportsDeletingWells => Database.SupportsDeletingWells;
        public ReadOnlyWellApproach ReadOnlyWellApproach => Database.ReadOnlyWellApproach;
        public bool SupportsUpdatingWellUwi => Database.SupportsUpdatingWellUwi;
        public bool SupportsImportingZones => Database.SupportsImportingZones;
        public bool SupportsExportingZones => Database.SupportsExportingZones;
        public bool SupportsImportingPicks => Database.SupportsImportingPicks;
        public bool SupportsExportingPicks => Database.SupportsExportingPicks;
        public int MaximumUwiLength => Database.MaximumUwiLength;
        public int MaximumSessionNameLength => Database.MaximumSessionNameLength;
        public bool SupportsSavingDepthWells => Database.SupportsSavingDepthWells;
        public bool SupportsSavingDateTimeWells => Database.SupportsSavingDateTimeWells;
        public bool SupportsSavingTimeWells => Database.SupportsSavingTimeWells;
        public bool SupportsSavingDoubleCurves => Database.SupportsSavingDoubleCurves;
        public bool SupportsSavingStringCurves => Database.SupportsSavingStringCurves;
        public bool SupportsSavingArrayCurves => Database.SupportsSavingArrayCurves;
        public bool SupportsSettingCurveUnitsOnFirstLoad => Database.SupportsSettingCurveUnitsOnFirstLoad;
        public bool SupportsCurveStatisticsPersistence => Database.SupportsCurveStatisticsPersistence;
        public bool SupportsArrayCurveAveragePersistence => Database.SupportsArrayCurveAveragePersistence;
        public bool SupportsMixedWellDepthUnits => Database.SupportsMixedWellDepthUnits;
        /// <summary>
        /// Units come from the database open at the time of the read, so a stored copy can go stale
        /// after a reopen.
        /// </summary>
        public string DepthUnits => Database.DepthUnits;
        public bool ShouldDisplayUpgradeWarning => Database.ShouldDisplayUpgradeWarning;
        public ProtectionType ProtectionType => Database.ProtectionType;
        /// <summary>
        /// The source may be any IDatabaseAccess; the copy is made by, and lands in, the database
        /// open now, which chooses the returned well number.
        /// </summary>
        public int CopyWellFrom(IDatabaseAccess sourceDatabase, int sourceWellId) => Database.CopyWellFrom(sourceDatabase, sourceWellId);
        /// <summary>
        /// Passes the chosen destination number through; any check that it is free is left to the
        /// database.
        /// </summary>
        public int CopyWellFrom(IDatabaseAccess sourceDatabase, int sourceWellId, int destinationWellId)
            => Database.CopyWellFrom(sourceDatabase, sourceWellId, destinationWellId);
        public string GetWellRelatedFileNamePrefix(int wellId) => Database.GetWellRelatedFileNamePrefix(wellId);
        public string GetWellRelatedFileNameSearchPatternPrefix() => Database.GetWellRelatedFileNameSearchPatternPrefix();
        public int GetWellIdFromWellRelatedFileName(string fileName) => Database.GetWellIdFromWellRelatedFileName(fileName);
        public IAuditLogger GetAuditLoggerForWell(int wellId) => Database.GetAuditLoggerForWell(wellId);
        public Guid GetSessionIdForWell(int wellId) => Database.GetSessionIdForWell(wellId);
        /// <summary>
        /// The array and its count go through as given, with no check here that they agree. errMsg
        /// is passed by reference, so a message the database sets reaches the caller.
        /// </summary>
        public bool LockWells(int[] wellIds, int numWells, ref String errMsg, AppConstants.Well.LockType reason)
            => Database.LockWells(wellIds, numWells, ref errMsg, reason);
        /// <summary>
        /// The same lock with a user name passed on; the manager adds no user of its own.
        /// </summary>
        public bool LockWells(int[] wellIds, int numWells, ref String errMsg, AppConstants.Well.LockType reason, string userName)
            => Database.LockWells(wellIds, numWells, ref errMsg, reason, userName);
        public bool UnLockWells(int[] wellIds, int numWells, ref String errMsg) => Database.UnLockWells(wellIds, numWells, ref errMsg);
        public IEnumerable<string> GetUsersWhoCanOpenOrHaveOpenedWell(int wellId) => Database.GetUsersWhoCanOpenOrHaveOpenedWell(wellId);
        public bool SupportsGrantingOtherUsersAccess => Database.SupportsGrantingOtherUsersAccess;
        public IWellSummaryInformation GetWellSummaryInfo(int wellId, TimeoutBehaviour timeoutBehaviour)
            => Database.GetWellSummaryInfo(wellId, timeoutBehaviour);
        public IWellSummaryInformationSubSet GetWellSummaryInfoSubSet(int wellId) => Database.GetWellSummaryInfoSubSet(wellId);
        /// <summary>
        /// Each GetWellSummaryInfos overload forwards to the database overload of the same shape,
        /// so any defaults for the start well, timeout or count are decided there.
        /// </summary>
        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos() => Database.GetWellSummaryInfos();
        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId) => Database.GetWellSummaryInfos(startWellId);
        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(TimeoutBehaviour timeoutBehaviour)
            => Database.GetWellSummaryInfos(timeoutBehaviour);
        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId, TimeoutBehaviour timeoutBehaviour)
            => Database.GetWellSummaryInfos(startWellId, timeoutBehaviour);
        public IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId, TimeoutBehaviour timeoutBehaviour, int numberOfWellsToReturn)
            => Database.GetWellSummaryInfos(startWellId, timeoutBehaviour, numberOfWellsToReturn);
        public IEnumerable<IWellSummaryInformationWithUTMZone> GetWellSummaryInfosWithUTMZones()
            => Database.GetWellSummaryInfosWithUTMZones();
        public bool SetWellName(IDatabaseSession session, string wellName, string comment, double topDepth, double bottomDepth, string units)
            => Database.SetWellName(session, wellName, comment, topDepth, bottomDepth, units);
        /// <summary>
        /// The long run of same-typed string arguments is forwarded strictly in declared order. If
        /// the interface's order changes, this list must change with it, since the compiler cannot
        /// catch two swapped strings.
        /// </summary>
        public bool SetWellInfo(IDatabaseSession session, string contractor, string company, string field, string country, string state, string location, string permanentDatum, string elevationPermanentDatum, string loggingMeasuredFrom, string drillingMeasuredFrom, string abovePermanentDatum, string kellyBushingElevation, string drillFloorElevation, string groundLevelElevation, string firstLoggingdate, string api, string uwi, string section, string township, string range, string posX, string posY, string earthModel, string utmZone, int tvdCurveType, int tvdCurveNumber, int northDistWellPathCurveNumber, int eastDistWellPathCurveNumber, int wellPathFormat, bool isTodWell, IWellAttributeIterator wellAttributeIterator)
            => Database.SetWellInfo(session, contractor, company, field, country, state, location, permanentDatum, elevationPermanentDatum, loggingMeasuredFrom, drillingMeasuredFrom, abovePermanentDatum, kellyBushingElevation, drillFloorElevation, groundLevelElevation, firstLoggingdate, api, uwi, section, township, range, posX, posY, earthModel, utmZone, tvdCurveType, tvdCurveNumber, northDistWellPathCurveNumber, eastDistWellPathCurveNumber, wellPathFormat, isTodWell, wellAttributeIterator);
        /// <summary>
        /// Each ref variable is shared with the database's call, so values it writes back land
        /// directly in the caller's variables; the order rule above holds here too.
        /// </summary>
        public bool GetWellInfo(IDatabaseSession session, ref string contractor, ref string company, ref string field, ref string country, ref string state, ref string location, ref string permanentDatum, ref string elevationPermanentDatum, ref string loggingMeasuredFrom, ref string drillingMeasuredFrom, ref string abovePermanentDatum, ref string kellyBushingElevation, ref string drillFloorElevation, ref string groundLevelElevation, ref string firstLoggingdate, ref string api, ref string uwi, ref string section, ref string township, ref string range, ref string posX, ref string posY, ref string earthModel, ref string utmZone, ref int tvdCurveType, ref int tvdCurveNumber, ref int northDistWellPathCurveNumber, ref int eastDistWellPathCurveNumber, ref int wellPathFormat, ref bool isTodWell)
            => Database.GetWellInfo(session, ref contractor, ref company, ref field, ref country, ref state, ref location, ref permanentDatum, ref elevationPermanentDatum, ref loggingMeasuredFrom, ref drillingMeasuredFrom, ref abovePermanentDatum, ref kellyBushingElevation, ref drillFloorElevation, ref groundLevelElevation, ref firstLoggingdate, ref api, ref uwi, ref section, ref township, ref range, ref posX, ref posY, ref earthModel, ref utmZone, ref tvdCurveType, ref tvdCurveNumber, ref northDistWellPathCurveNumber, ref eastDistWellPathCurveNumber, ref wellPathFormat, ref isTodWell);
        public bool SupportsDatumUserEntry => Database.SupportsDatumUserEntry;
        public bool IsWellReadable(IDatabaseSession session) => Database.IsWellReadable(session);
        /// <summary>
        /// The message is an out parameter filled by the database, whether or not the well can be
        /// written.
        /// </summary>
        public bool IsWellWriteable(IDatabaseSession session, out string informationMessage)
            => Database.IsWellWriteable(session, out informationMessage);
        public ISecurity Security => Database.Security;
        public void DeleteCurve(IDatabaseSession session, int curveId) => Database.DeleteCurve(session, curveId);
        public void DeleteImageCurve(IDatabaseSession session, int imageCurveId) => Database.DeleteImageCurve(session, imageCurveId);
        public void DeleteTextCurve(IDatabaseSession session, int textCurveId) => Database.DeleteTextCurve(session, textCurveId);
        public IEnumerable<int> GetCurveIDs(IDatabaseSession session) => Database.GetCurveIDs(session);
        /// <summary>
        /// The caller's ICurveInfo reference is passed by ref, so the database may fill the object
        /// or replace it.
        /// </summary>
        public bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo)
            => Database.GetCurveInfo(session, curveId, ref curveInfo);
        public bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo, QueueReadingBehaviour queueReadingBehaviour)
            => Database.GetCurveInfo(session, curveId, ref curveInfo, queueReadingBehaviour);
        /// <summary>
        /// The dictionaries are the database's own objects, returned without copying.
        /// </summary>
        public Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session) => Database.GetCurveInfos(session);
        public Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour)
            => Database.GetCurveInfos(session, queueReadingBehaviour);
        public Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, IEnumerable<int> curveIds)
            => Database.GetCurveInfos(session, curveIds);
        /// <summary>
        /// The dirty flag is passed by reference, so the database can both read the caller's value
        /// and report back through it.
        /// </summary>
        public bool SetCurveInfo(IDatabaseSession session, ICurveInfo curveInfo, ref bool curveDataIsDirty)
            => Database.SetCurveInfo(session, curveInfo, ref curveDataIsDirty);
        /// <summary>
        /// The array reference is passed by ref, so the database may fill the caller's array or
        /// hand back a new one.
        /// </summary>
        public bool GetCurveData(IDatabaseSession session, int curveId, long numberOfSamples, ref ILargeArray largeArray)
            => Database.GetCurveData(session, curveId, numberOfSamples, ref largeArray);
        public bool SetCurveData(IDatabaseSession session, int curveId, long numberOfSamples, ILargeArray largeArray, ILogReadings logReadings)
            => Database.SetCurveData(session, curveId, numberOfSamples, largeArray, logReadings);
        /// <summary>
        /// The begin and end calls are forwarded separately, and the manager does not track that
        /// they pair up. If a different database is opened between them, the end call goes to that
        /// database.
        /// </summary>
        public void BeginCurveDataSave(IDatabaseSession session) => Database.BeginCurveDataSave(session);
        public void EndCurveDataSave(IDatabaseSession session) => Database.EndCurveDataSave(session);
        public bool HasCurveDataChangedSinceLastAccessed(IDatabaseSession session, int curveId)
            => Database.HasCurveDataChangedSinceLastAccessed(session, curveId);
        public bool SupportsSavingCurve(DataType curveType, bool isArrayData, bool isDepthCurve)
            => Database.SupportsSavingCurve(curveType, isArrayData, isDepthCurve);
        public bool SupportsCurvePreload => Database.SupportsCurvePreload;
        public bool SupportsCurveCompacting => Database.SupportsCurveCompacting;
        public int CurvePreloadMaxDegreeOfParallelism => Database.CurvePreloadMaxDegreeOfParallelism;
        public bool DefaultsToNegativeTVD => Database.DefaultsToNegativeTVD;
        public bool CanRenameCurve(int wellId, int curveId) => Database.CanRenameCurve(wellId, curveId);
        /// <summary>
        /// All eleven ref arguments go through as given, so each is both read and written back by
        /// the database.
        /// </summary>
        public bool GetImageCurveInfo( IDatabaseSession session, int imageCurveId, ref string imageCurveName, ref string imageCurveCreationModule, ref string imageCurveUpdateModule, ref string imageCurveComments, ref int arraySize, ref double dateCreate, ref double dateUpdate, ref string createUser, ref string updateUser, ref int version)
            => Database.GetImageCurveInfo(session, imageCurveId, ref imageCurveName, ref imageCurveCreationModule, ref imageCurveUpdateModule, ref imageCurveComments, ref arraySize, ref dateCreate, ref dateUpdate, ref createUser, ref updateUser, ref version);
        /// <summary>
        /// The buffer and its stated size go through as a pair; any check that they agree is up to
        /// the database.
        /// </summary>
        public bool SetImageCurveInfo( IDatabaseSession session, int imageCurveId, string imageCurveName, string imageCurveCreationModule, string imageCurveUpdateModule, string imageCurveComments, int arraySize, double dateCreate, double dateUpdate, string createUser, string updateUser, int bufferSize, byte[] buffer)
            => Database.SetImageCurveInfo(session, imageCurveId, imageCurveName, imageCurveCreationModule, imageCurveUpdateModule, imageCurveComments, arraySize, dateCreate, dateUpdate, createUser, updateUser, bufferSize, buffer);
        public byte[] GetImageCurveData(IDatabaseSession session, int imageCurveId) => Database.GetImageCurveData(session, imageCurveId);
        public IEnumerable<int> GetPictureCurveIDs(IDatabaseSession session) => Database.GetPictureCurveIDs(session);
        public bool GetTextCurveInfo(IDatabaseSession session, int textCurveId, ref string crvName, ref string crvCreationModule, ref string crvUpdateModule, ref string crvComments, ref string crvColor, ref string backup, ref int alignment, ref int arraySize, ref double dateCreated, ref double dateUpdated, ref string createUser, ref string updateUser)
            => Database.GetTextCurveInfo(session, textCurveId, ref crvName, ref crvCreationModule, ref crvUpdateModule, ref crvComments, ref crvColor, ref backup, ref alignment, ref arraySize, ref dateCreated, ref dateUpdated, ref createUser, ref updateUser);
        /// <summary>
        /// The list is an out parameter produced by the database.
        /// </summary>
        public bool GetTextCurveData(IDatabaseSession session, int textCurveId, out System.Collections.IList list)
            => Database.GetTextCurveData(session, textCurveId, out list);
        /// <summary>
        /// The legacy set arrays are passed by ref, so the database may replace each array the
        /// caller passed in.
        /// </summary>
        public bool GetLegacyCurveSetsInfo(IDatabaseSession session, ref string[] setShortSname, ref string[] setName, ref int[] depthCurveNum, ref bool[] isIrregular, ref string[] setColor, ref int numArrayVals)
            => Database.GetLegacyCurveSetsInfo(session, ref setShortSname, ref setName, ref depthCurveNum, ref isIrregular, ref setColor, ref numArrayVals);
        public bool SetCurveSetInfo(IDatabaseSession session, int curveSetId, string shortName, string longName, int depthCurveNumber, bool isIrregular, string colour, double depthStep, string depthUnits, double topDepth, double bottomDepth)
            => Database.SetCurveSetInfo(session, curveSetId, shortName, longName, depthCurveNumber, isIrregular, colour, depthStep, depthUnits, topDepth, bottomDepth);
        /// <summary>
        /// Both GetCurveSetInfo overloads return their five values through out parameters filled by
        /// the database.
        /// </summary>
        public bool GetCurveSetInfo(IDatabaseSession session, int curveSetId, out string shortName, out string longName, out int depthCurveNumber, out bool isIrregular, out string colour)
            => Database.GetCurveSetInfo(session, curveSetId, out shortName, out longName, out depthCurveNumber, out isIrregular, out colour);
        public bool GetCurveSetInfo(IDatabaseSession session, int curveSetId, out string shortName, out string longName, out int depthCurveNumber, out bool isIrregular, out string colour, QueueReadingBehaviour queueReadingBehaviour)
            => Database.GetCurveSetInfo(session, curveSetId, out shortName, out longName, out depthCurveNumber, out isIrregular, out colour, queueReadingBehaviour);
        public IEnumerable<int> GetCurveSetIDs(IDatabaseSession session) => Database.GetCurveSetIDs(session);
        public void DeleteCurveSet(IDatabaseSession session, int curveSetId) => Database.DeleteCurveSet(session, curveSetId);
        public bool SupportsMultipleCurveSets => Database.SupportsMultipleCurveSets;
        /// <summary>
        /// The zone-set bytes, their size and the duplicator go through untouched.
        /// </summary>
        public bool SetZoneSet(IDatabaseSession session, string name, long size, byte[] buffer, string indexUnits, IZoneSetDuplicator zoneSetDuplicator)
            => Database.SetZoneSet(session, name, size, buffer, indexUnits, zoneSetDuplicator);
        public bool SetMiscObjectAPI(IDatabaseSession session, string objectName, long size, byte[] buffer)
            => Database.SetMiscObjectAPI(session, objectName, size, buffer);
        public bool SetMiscObject(IDatabaseSession session, string objectName, long size, byte[] buffer)
            => Database.SetMiscObject(session, objectName, size, buffer);
        /// <summary>
        /// The stream is passed on as given, and the manager neither reads nor closes it.
        /// </summary>
        public bool SetMiscObjectStream(IDatabaseSession session, string objectName, long size, Stream stream)
            => Database.SetMiscObjectStream(session, objectName, size, stream);
        /// <summary>
        /// The stream is returned as the database gives it, neither wrapped nor disposed here.
        /// </summary>
        public Stream GetMiscObjectStream(IDatabaseSession session, string objectName) => Database.GetMiscObjectStream(session, objectName);
        public bool DeleteMiscObject(IDatabaseSession session, string objectName) => Database.DeleteMiscObject(session, objectName);
        public IEnumerable<string> GetMiscObjectNames(IDatabaseSession session) => Database.GetMiscObjectNames(session);
        public IEnumerable<string> GetMiscObjectNames(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour)
            => Database.GetMiscObjectNames(session, queueReadingBehaviour);
        /// <summary>
        /// The current-user object calls take no session; objects are picked by name in the open
        /// database.
        /// </summary>
        public IEnumerable<string> GetCurrentUserObjectNames() => Database.GetCurrentUserObjectNames();
        public byte[] GetCurrentUserObject(string objectName) => Database.GetCurrentUserObject(objectName);
        public bool SetCurrentUserObject(string objectName, long size, byte[] buffer)
            => Database.SetCurrentUserObject(objectName, size, buffer);
        public bool SetCurrentUserObjects(IEnumerable<IBinaryObject> userObjects) => Database.SetCurrentUserObjects(userObjects);
        public bool DeleteCurrentUserObject(string objectName) => Database.DeleteCurrentUserObject(objectName);
        public byte[] GetDatabaseObject(string objectName) => Database.GetDatabaseObject(objectName);
        public bool SetDatabaseObject(string objectName, long size, byte[] buffer) => Database.SetDatabaseObject(objectName, size, buffer);
        /// <summary>
        /// The session returned here is used with the session-taking members above, which again go
        /// to Database, so they match only while the same database stays open.
        /// </summary>
        public bool BeginTransaction(int wellId, out IDatabaseSession session) => Database.BeginTransaction(wellId, out session);
        public bool BeginTransaction(int wellId, out IDatabaseSession session, TimeoutBehaviour behaviour, AppConstants.Database.AccessOptions options)
            => Database.BeginTransaction(wellId, out session, behaviour, options);
        /// <summary>
        /// The conflict assistant and info provider go through to the database, which produces the
        /// result returned.
        /// </summary>
        public TransactionResult EndAllTransactions(int wellId, IWellConflictResolverAssistant wellAssistant, IDatabaseInfoProvider databaseInfoProvider)
            => Database.EndAllTransactions(wellId, wellAssistant, databaseInfoProvider);
        public void AbortAllTransactions(int wellId) => Database.AbortAllTransactions(wellId);
        public bool IsTransactionActive(int wellId) => Database.IsTransactionActive(wellId);
        public IEnumerable<ICoordinateReferenceSystemDisplayObject> GetAllReferenceSystems() => Database.GetAllReferenceSystems();
        /// <summary>
        /// Both converted coordinates are out parameters filled by the database; the bool result is
        /// passed back unchanged.
        /// </summary>
        public bool ConvertValue(double xCoordinate, double yCoordinate, ICoordinateReferenceSystemDisplayObject sourceCoordinateSystem, ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem, out double convertedXCoordinate, out double convertedYCoordinate)
            => Database.ConvertValue(xCoordinate, yCoordinate, sourceCoordinateSystem, destinationCoordinateSystem, out convertedXCoordinate, out convertedYCoordinate);
        public IEnumerable<ICoordinateConversion> BulkConvert(IEnumerable<ICoordinateConversion> convertList, ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem)
            => Database.BulkConvert(convertList, destinationCoordinateSystem);
        public bool UpdateWellAttributeTable(IDatabaseSession session, DataTable attributeDataTable)
            => Database.UpdateWellAttributeTable(session, attributeDataTable);
        /// <summary>
        /// The requested service type goes through as the type argument, so what comes back is
        /// decided by the open database.
        /// </summary>
        public T GetService<T>() => Database.GetService<T>();
        /// <summary>
        /// Disposing the manager disposes the database it has open, and nothing else is released
        /// here.
        /// </summary>
        public void Dispose() => Database.Dispose();
    }
}
