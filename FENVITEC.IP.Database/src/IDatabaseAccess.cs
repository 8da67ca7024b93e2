using FENVITEC.IP.API;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.Utils.LargeArray;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Per-well storage contract. Most reads and writes need an IDatabaseSession obtained from
    /// BeginTransaction for that well, and the Supports* flags say which operations a given store
    /// allows.
    /// </summary>
    public interface IDatabaseAccess : IDisposable
    {
        string ID { get; }

        /// <summary>
        /// Make the database itself
        /// </summary>
        void Initialise();
        
        IWellActivityNotifier WellActivityNotifier { get; }

        /// <summary>
        /// wellId is passed by ref because the store may assign a different number from the one
        /// requested.
        /// </summary>
        bool CreateWell(ref int wellId, int tempWellId, string UWI);
        bool DeleteWell(int wellId);
        /// <summary>
        /// Drops cached state for the well without deleting anything from storage.
        /// </summary>
        void RemoveWellFromMemory(int wellId);

        /// <summary>
        /// The number of wells.
        /// </summary>
        int WellCount { get; }

        /// <summary>
        /// The maximum number of wells.
        /// </summary>
        int MaximumNumberOfWells { get; }

        /// <summary>
        /// The structure of how to save the wells in a drive.
        /// </summary>
        /// <remarks>Each {x} represents an integer from 0.</remarks>
        string WellSubFolderStringFormat { get; }

        /// <summary>
        /// The masking of a folder that represents a well.
        /// </summary>
        string WellSubFolderRenameMask { get; }

        /// <summary>
        /// Reserves nothing; it only suggests numbers that are free at the moment of the call.
        /// </summary>
        IEnumerable<int> GetNextAvailableWellNumbers(int amount);

        bool SupportsUserSpecifiedWellNumber { get; }

        bool SupportsCopyingWells { get; }
        bool SupportsDeletingWells { get; }
        ReadOnlyWellApproach ReadOnlyWellApproach { get; }
        bool SupportsUpdatingWellUwi { get; }
        bool SupportsImportingZones { get; }
        bool SupportsExportingZones { get; }
        bool SupportsImportingPicks { get; }
        bool SupportsExportingPicks { get; }
        int MaximumUwiLength { get; }
        int MaximumSessionNameLength { get; }
        bool SupportsSavingDepthWells { get; }
        bool SupportsSavingDateTimeWells { get; }
        bool SupportsSavingTimeWells { get; }
        bool SupportsSavingDoubleCurves { get; }
        bool SupportsSavingStringCurves { get; }
        bool SupportsSavingArrayCurves { get; }
        bool SupportsSettingCurveUnitsOnFirstLoad { get; }

        /// <summary>
        /// Determines whether curve statistics are persistent across calls to Initialise.
        /// </summary>
        bool SupportsCurveStatisticsPersistence { get; }
        bool SupportsArrayCurveAveragePersistence { get; }
        bool SupportsMixedWellDepthUnits { get; }
        string DepthUnits { get; }
        bool ShouldDisplayUpgradeWarning { get; }
        ProtectionType ProtectionType { get; }

        /// <summary>
        /// Returns the id of the new well. The overload with a destination id lets the caller
        /// choose that number.
        /// </summary>
        int CopyWellFrom(IDatabaseAccess sourceDatabase, int sourceWellId);
        int CopyWellFrom(IDatabaseAccess sourceDatabase, int sourceWellId, int destinationWellId);
        string GetWellRelatedFileNamePrefix(int wellId);
        string GetWellRelatedFileNameSearchPatternPrefix();
        int GetWellIdFromWellRelatedFileName(string fileName);
        IAuditLogger GetAuditLoggerForWell(int wellId);
        Guid GetSessionIdForWell(int wellId);

        /// <summary>
        /// Locks wells so other users who try to open it will be unable to until it's unlocked.
        /// It gracefully fails if:
        /// 1. Any of the wells passed is currently being edited.
        /// 2. Any of the wells is already locked.
        ///
        /// In this event it gives a list of edit clashes (<see cref="IDatabaseAccess.ErrorMessages"/>).
        /// </summary>
        /// <param name="wellIds">List of well IDs</param>
        /// <param name="numWells">Number of wells to lock</param>
        /// <param name="errMsg">Error message if you could not lock one or more wells</param>
        /// <param name="reason">Reason - from <see cref="AppConstants.Well"/></param>
        /// <returns>If lock successful.  Returns false when an error message is returned (<see cref="IDatabaseAccess.ErrorMessages"/>)</returns>
        bool LockWells(int[] wellIds, int numWells, ref String errMsg, AppConstants.Well.LockType reason);
        /// <summary>
        /// Same as the overload above, but the lock is recorded against the given user instead of
        /// the current one.
        /// </summary>
        bool LockWells(int[] wellIds, int numWells, ref String errMsg, AppConstants.Well.LockType reason, string userName);
        /// <summary>
        /// numWells gives how many entries of wellIds to use, so the array may be larger than the
        /// count.
        /// </summary>
        bool UnLockWells(int[] wellIds, int numWells, ref String errMsg);
        bool CanWellBeLocked(int wellId, ref string message);
        IEnumerable<string> GetUsersWhoCanOpenOrHaveOpenedWell(int wellId);

        bool SupportsGrantingOtherUsersAccess { get; }

        /// <summary>
        /// timeoutBehaviour controls what happens if the well is busy when its summary is
        /// requested.
        /// </summary>
        IWellSummaryInformation GetWellSummaryInfo(int wellId, TimeoutBehaviour timeoutBehaviour);
        IWellSummaryInformationSubSet GetWellSummaryInfoSubSet(int wellId);

        /// <summary>
        /// Get details of all wells
        /// </summary>
        /// <remarks>
        /// This method signature should be phased into the database, replacing <see cref="GetWellSummaryInfos(Int32, TimeoutBehaviour)"/>
        /// </remarks>
        IEnumerable<IWellSummaryInformation> GetWellSummaryInfos();

        /// <summary>
        /// Get details of all wells from startWellId
        /// </summary>
        IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId);

        IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(TimeoutBehaviour timeoutBehaviour);

        /// <summary>
        /// Get the list of wells but sorted by TODusagned.
        /// </summary>
        /// <param name="startWellId">The starting well Id of the wells required.</param>
        /// <param name="timeoutBehaviour"></param>
        /// <returns></returns>
        IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId, TimeoutBehaviour timeoutBehaviour);

        /// <summary>
        /// Get the list of wells but sorted by TODusagned limited by number of wells.
        /// </summary>
        /// <param name="startWellId">The starting well Id of the wells required.</param>
        /// <param name="timeoutBehaviour"></param>
        /// <param name="numberOfWellsToReturn"></param>
        /// <returns></returns>
        IEnumerable<IWellSummaryInformation> GetWellSummaryInfos(int startWellId, TimeoutBehaviour timeoutBehaviour, int numberOfWellsToReturn);

        IEnumerable<IWellSummaryInformationWithUTMZone> GetWellSummaryInfosWithUTMZones();

        /// <summary>
        /// Needs a session on the well being renamed.
        /// </summary>
        bool SetWellName(IDatabaseSession session, string wellName, string comment, double topDepth,
            double bottomDepth, string units);

        /// <summary>
        /// Writes the full well header in one call; the values are passed as strings in the units
        /// stored for the well.
        /// </summary>
        bool SetWellInfo(IDatabaseSession session, string contractor, string company, string field, string country,
            string state, string location, string permanentDatum, string elevationPermanentDatum, 
            string loggingMeasuredFrom, string drillingMeasuredFrom, string abovePermanentDatum, 
            string kellyBushingElevation, string drillFloorElevation, string groundLevelElevation, 
            string firstLoggingdate, string api, string uwi, string section, string township, string range,
            string posX, string posY, 
            string earthModel, string utmZone, int tvdCurveType, int tvdCurveNumber, int northDistWellPathCurveNumber,
            int eastDistWellPathCurveNumber, int wellPathFormat, bool isTodWell,
            IWellAttributeIterator wellAttributeIterator);

        /// <summary>
        /// Reads into ref parameters in the same order that SetWellInfo takes them.
        /// </summary>
        bool GetWellInfo(IDatabaseSession session, ref string contractor, ref string company, ref string field,
            ref string country, ref string state, ref string location, ref string permanentDatum,
            ref string elevationPermanentDatum, ref string loggingMeasuredFrom, ref string drillingMeasuredFrom,
            ref string abovePermanentDatum, ref string kellyBushingElevation, ref string drillFloorElevation,
            ref string groundLevelElevation, ref string firstLoggingdate, ref string api, ref string uwi, ref string section, ref string township, ref string range,
            ref string posX, ref string posY,
            ref string earthModel, ref string utmZone, ref int tvdCurveType, ref int tvdCurveNumber,
            ref int northDistWellPathCurveNumber, ref int eastDistWellPathCurveNumber, ref int wellPathFormat, ref bool isTodWell);

        bool SupportsDatumUserEntry { get; }

        bool IsWellReadable(IDatabaseSession session);
        /// <summary>
        /// When this returns false, informationMessage explains why the well cannot be written.
        /// </summary>
        bool IsWellWriteable(IDatabaseSession session, out string informationMessage);
        ISecurity Security { get; }

        void DeleteCurve(IDatabaseSession session, int curveId);

        void DeleteImageCurve(IDatabaseSession session, int imageCurveId);

        void DeleteTextCurve(IDatabaseSession session, int textCurveId);

        IEnumerable<int> GetCurveIDs(IDatabaseSession session);

        /// <summary>
        /// Get curve info for single curve.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="curveId"></param>
        /// <param name="curveInfo"></param>
        /// <returns></returns>
        bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo);

        /// <summary>
        /// Get curve info for the given curve.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="curveId"></param>
        /// <param name="curveInfo"></param>
        /// <param name="queueReadingBehaviour"></param>
        /// <returns></returns>
        bool GetCurveInfo(IDatabaseSession session, int curveId, ref ICurveInfo curveInfo, QueueReadingBehaviour queueReadingBehaviour);

        /// <summary>
        /// Get curve info for all curves in a well.
        /// </summary>
        /// <param name="session"></param>
        /// <returns>A dictionary with (key, value) = (curveId, curveInfo).</returns>
        Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session);

        /// <summary>
        /// Get curve info for all curves in a well. This supports streaming (because
        /// it returns a dictionary -- rather than simply storing curve ID -- we
        /// can stream curve infos as they are read).
        /// </summary>
        /// <param name="session"></param>
        /// <returns>A dictionary with (key, value) = (curveId, curveInfo).</returns>
        Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour);

        /// <summary>
        /// Get the curve info for the curves specified by the provided curve ids.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="curveIds">The curve ids for the curves we wish to retrieve curve info for.</param>
        /// <returns>A dictionary with (key, value) = (curveId, curveInfo).</returns>
        Dictionary<int, ICurveInfo> GetCurveInfos(IDatabaseSession session, IEnumerable<int> curveIds);

        /// <summary>
        /// The store sets curveDataIsDirty when the header change also requires the curve data to
        /// be rewritten.
        /// </summary>
        bool SetCurveInfo(IDatabaseSession session, ICurveInfo curveInfo, ref bool curveDataIsDirty);

        /// <summary>
        /// Get curve data from a specific curve.
        /// </summary>
        /// <param name="session">The database session</param>
        /// <param name="curveId">The curve id for the curve we wish to acquire data for</param>
        /// <param name="numberOfSamples">The number of curve samples we wish to acquire</param>
        /// <param name="largeArray">The array we wish to put the curve data into.</param>
        /// <returns>False if there are no samples to get.</returns>
        bool GetCurveData(IDatabaseSession session, int curveId, long numberOfSamples, ref ILargeArray largeArray);

        /// <summary>
        /// Set curve data for a specific curve.
        /// </summary>
        /// <param name="session">The database session</param>
        /// <param name="curveId">The curve id we are setting data for.</param>
        /// <param name="numberOfSamples">The number of curve samples</param>
        /// <param name="largeArray">Curve data</param>
        /// <param name="logReadings">Accumulator for statistics.</param>
        /// <returns></returns>
        bool SetCurveData(IDatabaseSession session, int curveId, long numberOfSamples, ILargeArray largeArray, ILogReadings logReadings);
    
        /// <summary>
        /// Brackets a batch of SetCurveData calls; every Begin must be matched by an End on the
        /// same session.
        /// </summary>
        void BeginCurveDataSave(IDatabaseSession session);
        void EndCurveDataSave(IDatabaseSession session);

        /// <summary>
        /// Used before a save to detect whether another user changed the data.
        /// </summary>
        bool HasCurveDataChangedSinceLastAccessed(IDatabaseSession session, int curveId);

        /// <summary>
        /// Indicate whether or not a given kind of curve can be saved.
        /// </summary>
        /// <param name="curveType">The type of curve wishing to be saved.</param>
        /// <param name="isArrayData">Array data.</param>
        /// <param name="isDepthCurve">Is this curve a depth curve?</param>
        /// <returns>True if the curve can be saved; false otherwise.</returns>
        bool SupportsSavingCurve(DataType curveType, bool isArrayData, bool isDepthCurve);

        bool SupportsCurvePreload { get; }
        bool SupportsCurveCompacting { get; }
        /// <summary>
        /// Upper limit on parallel loads when curves are preloaded.
        /// </summary>
        int CurvePreloadMaxDegreeOfParallelism { get; }

        /// <summary>
        /// Returns true if the default behaviour when creating wells with depth curves is to create negative tvd depth curves.
        /// </summary>
        bool DefaultsToNegativeTVD { get; }

        /// <summary>
        /// Returns true if the well allows renaming a curve in the database while at the same
        /// time the application has curve data loaded into memory.
        /// </summary>
        /// <param name="wellId">The well id</param>
        /// <param name="curveId">The curve id</param>
        /// <returns>True if the curve name can be changed for the given well.</returns>
        bool CanRenameCurve(int wellId, int curveId);

        bool GetImageCurveInfo(
            IDatabaseSession session,
            int imageCurveId,
            ref string imageCurveName,
            ref string imageCurveCreationModule,
            ref string imageCurveUpdateModule,
            ref string imageCurveComments,
            ref int arraySize,
            ref double dateCreate,
            ref double dateUpdate,
            ref string createUser,
            ref string updateUser,
            ref int version);

        bool SetImageCurveInfo(
            IDatabaseSession session,
            int imageCurveId,
            string imageCurveName,
            string imageCurveCreationModule,
            string imageCurveUpdateModule,
            string imageCurveComments,
            int arraySize,
            double dateCreate,
            double dateUpdate,
            string createUser,
            string updateUser,
            int bufferSize,
            byte[] buffer);

        byte[] GetImageCurveData(IDatabaseSession session, int imageCurveId);

        IEnumerable<int> GetPictureCurveIDs(IDatabaseSession session);

    /// <summary>
    /// Text curves are read through ref parameters, one per header field.
    /// </summary>
    bool GetTextCurveInfo(IDatabaseSession session, int textCurveId, ref string crvName,
      ref string crvCreationModule, ref string crvUpdateModule, ref string crvComments,
      ref string crvColor, ref string backup, ref int alignment, ref int arraySize,
      ref double dateCreated, ref double dateUpdated, ref string createUser, ref string updateUser);

        bool GetTextCurveData(IDatabaseSession session, int textCurveId, out System.Collections.IList list);

        /// <summary>
        /// The arrays are parallel and indexed by curve set; numArrayVals is returned alongside
        /// them.
        /// </summary>
        bool GetLegacyCurveSetsInfo(IDatabaseSession session,
            ref string[] setShortSname,
            ref string[] setName,
            ref int[] depthCurveNum,
            ref bool[] isIrregular,
            ref string[] setColor,
            ref int numArrayVals);

        /// <summary>
        /// Modify curve set's header info.
        /// </summary>
        bool SetCurveSetInfo(IDatabaseSession session, int curveSetId, string shortName, string longName,
            int depthCurveNumber, bool isIrregular, string colour, double depthStep,
            string depthUnits, double topDepth, double bottomDepth);

        bool GetCurveSetInfo(IDatabaseSession session, int curveSetId, out string shortName, out string longName,
            out int depthCurveNumber, out bool isIrregular, out string colour);

        bool GetCurveSetInfo(IDatabaseSession session, int curveSetId, out string shortName, out string longName,
            out int depthCurveNumber, out bool isIrregular, out string colour, QueueReadingBehaviour queueReadingBehaviour);

        IEnumerable<int> GetCurveSetIDs(IDatabaseSession session);

        void DeleteCurveSet(IDatabaseSession session, int curveSetId);

        bool SupportsMultipleCurveSets { get; }

        /// <summary>
        /// Saves a zone set to persistent storage.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="name"></param>
        /// <param name="size"></param>
        /// <param name="buffer">The actual zone set data.</param>
        /// <param name="indexUnits">Expected to be either the empty string or a well plane depth unit as manipulated by OS/Measurement.</param>
        /// <returns></returns>
        bool SetZoneSet(IDatabaseSession session, string name, long size, byte[] buffer, string indexUnits, IZoneSetDuplicator zoneSetDuplicator);
        /// <summary>
        /// Variant of SetMiscObject used by the API path.
        /// </summary>
        bool SetMiscObjectAPI(IDatabaseSession session, string objectName, long size, byte[] buffer);

        /// <summary>
        /// Save a misc object in the database.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="objectName"></param>
        /// <param name="size"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        bool SetMiscObject(IDatabaseSession session, string objectName, long size, byte[] buffer);

        /// <summary>
        /// Save a misc object in the database by loading it from a stream.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="objectName">The name of the object (as per the actual database row inside the database.)</param>
        /// <param name="size">Size of the stream. Should be specified, but value of zero means we make the effort to figure it out</param>
        /// <param name="stream">The stream holding the object.</param>
        /// <returns>True if successful</returns>
        bool SetMiscObjectStream(IDatabaseSession session, string objectName, long size, Stream stream);

        /// <summary>
        /// Reads the whole object into memory; use GetMiscObjectStream for large objects.
        /// </summary>
        byte[] GetMiscObject(IDatabaseSession session, string objectName);

        Stream GetMiscObjectStream(IDatabaseSession session, string objectName);

        bool DeleteMiscObject(IDatabaseSession session, string objectName);

        IEnumerable<string> GetMiscObjectNames(IDatabaseSession session);
        
        IEnumerable<string> GetMiscObjectNames(IDatabaseSession session, QueueReadingBehaviour queueReadingBehaviour);

        /// <summary>
        /// These user objects belong to the current user and are not tied to a well, so they need
        /// no session.
        /// </summary>
        IEnumerable<string> GetCurrentUserObjectNames();
        byte[] GetCurrentUserObject(string objectName);
        bool SetCurrentUserObject(string objectName, long size, byte[] buffer);
        bool SetCurrentUserObjects(IEnumerable<IBinaryObject> userObjects);
        bool DeleteCurrentUserObject(string objectName);
        /// <summary>
        /// Objects stored at database level, not per well or per user.
        /// </summary>
        byte[] GetDatabaseObject(string objectName);
        bool SetDatabaseObject(string objectName, long size, byte[] buffer);

        /// <summary>
        /// Start a transaction on a specific well.
        /// </summary>
        /// <param name="wellId"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        bool BeginTransaction(int wellId, out IDatabaseSession session);

        /// <summary>
        /// Start a transaction on a specific well. Specify the behaviour to use when trying to begin a transaction.
        /// </summary>
        /// <param name="wellId"></param>
        /// <param name="session"></param>
        /// <param name="behaviour"></param>
        /// <returns></returns>
        bool BeginTransaction(int wellId, out IDatabaseSession session, TimeoutBehaviour behaviour);

        /// <summary>
        /// Start a transaction on a specific well. Specify the behaviour to use when trying to begin a transaction, and also specify
        /// the manner in which the transaction should be opened.
        /// </summary>
        /// <param name="wellId"></param>
        /// <param name="session"></param>
        /// <param name="behaviour"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        bool BeginTransaction(int wellId, out IDatabaseSession session, TimeoutBehaviour behaviour, AppConstants.Database.AccessOptions options);

        /// <summary>
        /// End all transactions on a given well. Specific database resolvers will be passed in to deal with any conflicts that arise
        /// while executing the end transaction.
        /// </summary>
        /// <param name="wellId"></param>
        TransactionResult EndAllTransactions(int wellId, IWellConflictResolverAssistant wellAssistant, IDatabaseInfoProvider databaseInfoProvider);

        /// <summary>
        /// Abort all transactions on a given well.
        /// </summary>
        /// <param name="wellId"></param>
        void AbortAllTransactions(int wellId);

        /// <summary>
        /// Works for checking read state only
        /// </summary>
        /// <param name="wellId"></param>
        /// <returns></returns>
        bool IsTransactionActive(int wellId);

        /// <summary>
        /// Coordinate systems a caller can choose as a source or target for conversion.
        /// </summary>
        IEnumerable<ICoordinateReferenceSystemDisplayObject> GetAllReferenceSystems();
        /// <summary>
        /// Returns false when the conversion cannot be done; the out values are then unreliable.
        /// </summary>
        bool ConvertValue(double xCoordinate, double yCoordinate,
                            ICoordinateReferenceSystemDisplayObject sourceCoordinateSystem,
                            ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem,
                            out double convertedXCoordinate, out double convertedYCoordinate);

        /// <summary>
        /// Converts each entry to the one destination system and returns the entries with their
        /// converted values filled in.
        /// </summary>
        IEnumerable<ICoordinateConversion> BulkConvert(IEnumerable<ICoordinateConversion> convertList, ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem);

        /// <summary>
        /// Updates the mf_headers for well attributes with the passed in data.
        /// </summary>
        /// <param name="attributeDataTable"></param>
        /// <returns></returns>
        bool UpdateWellAttributeTable(IDatabaseSession session, DataTable attributeDataTable);

        /// <summary>
        /// Gets optional capabilities that are not on this interface; the result may be absent if
        /// the store does not provide T.
        /// </summary>
        T GetService<T>();
    }
}
