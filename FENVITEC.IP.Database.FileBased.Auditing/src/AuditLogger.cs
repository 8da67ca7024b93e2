using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using FENVITEC.Database.SQLite;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.API.Logging;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Database.FileBased.Auditing.Database;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    /// <summary>
    /// Exposed to COM and remoting. Events go to the pending store first and are pushed into the
    /// history file when it is saved.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("C463A94A-12BF-41e9-A1A7-389941405317")]
    [ComVisible(true)]
    public class AuditLogger : MarshalByRefObject, IAuditLogger, IDisposable, IAuditLogViewer, IFileBasedAuditLogger
    {
        #region Types

        /// <summary>
        /// Builds the history database for a path. With checkSchema true the schema is checked.
        /// </summary>
        public delegate IHistoryDatabase HistoryDatabaseCreator(string databasePath, bool checkSchema = false);

        #endregion


        #region Fields

        /// <summary>
        /// Stack of open code modules. Start pushes one and End removes the most recent entry with
        /// the same name.
        /// </summary>
        private List<CodeModule> codeModules = new List<CodeModule>();
        private IHistoryDatabase historyDatabase;

        /// <summary>
        /// Set by pause and resume events and read before each event is logged.
        /// </summary>
        private bool isLoggingEnabled = true;

        private PendingHistoryDatabase pendingHistoryDatabase;
        private string pendingFileName;
        /// <summary>
        /// Legacy files whose contents reached the pending store. They are deleted only after a
        /// save has pushed and cleared pending history.
        /// </summary>
        private List<string> importedFiles = new List<string>();
        /// <summary>
        /// Non-null while a save is running. A new save does not start until WaitForSave clears it.
        /// </summary>
        private Task saveTask;
        protected HistoryDatabaseCreator NewHistoryDatabase;
        /// <summary>
        /// When false, the history store is not a plain file. The file at FileName is then only a
        /// source to upgrade from.
        /// </summary>
        private bool isFileBasedDb = true;

        #endregion

        #region Ctor

        protected AuditLogger()
        {
        }

        public AuditLogger(string historyFileName, string pendingFileName, Guid currentUserSessionId, HistoryDatabaseCreator newHistoryDatabaseCreator, bool isFileBasedDatabase)
        {
            isFileBasedDb = isFileBasedDatabase;
            NewHistoryDatabase = newHistoryDatabaseCreator;
            Init(historyFileName, pendingFileName, currentUserSessionId);
        }

        public AuditLogger(string historyFileName, string pendingFileName, Guid currentUserSessionId)
        {
            isFileBasedDb = true;
            NewHistoryDatabase = GetNewHistoryDatabase;
            Init(historyFileName, pendingFileName, currentUserSessionId);
        }

        protected void Init(string historyFileName, string pendingFileName, Guid currentUserSessionId)
        {
            this.CurrentUserSessionId = currentUserSessionId;
            this.pendingFileName = pendingFileName;
            Initialise(historyFileName, pendingFileName);
        }

        public IHistoryDatabase GetNewHistoryDatabase(string fileName, bool checkSchema = false)
        {
            return new HistoryDatabase(fileName, checkSchema);
        }

        #endregion

        public override string ToString()
        {
            return string.Format("Logger for {0}", this.FileName);
        }

        #region Private Methods
        /// <summary>
        /// works out if we need to enable or disable logging based on the args
        /// </summary>
        /// <param name="args"></param>
        private void EnableOrDisableLogging(IAuditEventArgs args)
        {
            switch (args.EventType)
            {
                case AuditEventType.PauseAuditLogging:
                    this.isLoggingEnabled = false;
                    break;
                case AuditEventType.ResumeAuditLogging:
                    this.isLoggingEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// 
        /// will log our event if we have logging enabled
        /// 
        /// Checks for code modules start and ends
        /// </summary>
        /// <param name="args"></param>
        [ComVisible(false)]
        public void LogEvent(object sender, IAuditEventArgs args)
        {
            // The pause or resume state is updated first, so a resume event is itself logged and a
            // pause event is not.
            this.EnableOrDisableLogging(args);
            if (this.isLoggingEnabled)
            {
                this.LogEvent(args);
            }
        }

        private void LogEvent(IAuditEventArgs args)
        {
            EnableOrDisableLogging(args);

            // are we logging this event?
            if (!isLoggingEnabled)
            {
                // not logging so do nothing here
                return;
            }

            CodeModule codeModule;
            switch (args.EventType)
            {
                case AuditEventType.StartCodeModule:
                    // code module has been started so create a new event for the action
                    codeModule = new CodeModule();
                    this.codeModules.Add(codeModule);
                    codeModule.EventId = Guid.NewGuid();
                    codeModule.Name = args.ObjectID;
                    // Events from StartCodeModule up to the matching EndCodeModule are grouped
                    // into one pending transaction.
                    this.pendingHistoryDatabase.BeginTransactionIfNeeded();

                    break;
                case AuditEventType.EndCodeModule:
                    // end of a code module

                    // don't remove the code module here as it is used by log event listeners
                    // to determine if the code has changed even at log listener time
                    codeModule = this.codeModules.LastOrDefault(m => m.Name.Equals(args.ObjectID));

                    // if codeModule is null, the StartCodeModule event didn't occur, maybe auditing was disabled
                    if (codeModule != null)
                    {
                        pendingHistoryDatabase.CommitTransaction();
                        this.codeModules.Remove(codeModule);
                    }
                    break;
                default:
                    // run old entries by looking for codemodule entries if we don't have any then we are either running old code or there are no code module 
                    // entries at all
                    codeModule = this.codeModules.LastOrDefault(m => m.Name.Equals(AuditingDecode.AuditEvent(args.EventType)));

                    try
                    {
                        var entry = EventEntry.FromArgs(args, codeModule);
                        pendingHistoryDatabase.AddEvent(this, entry, false);
                    }
                    catch
                    {
                        // don't want all events up until here to fail 
                        pendingHistoryDatabase.RollbackTransaction();
                        pendingHistoryDatabase.BeginTransactionIfNeeded();
                        // don't re-throw here as it destroys the whole stack, hides where the error was caused
                        throw;
                    }
                    break;
            }
        }

        /// <summary>
        /// Log event with ObjectID, ObjectType, EventType, and Comments
        /// </summary>
        /// <param name="objectID">Object ID to log</param>
        /// <param name="objectType">Object Type eg. "Curve"/param>
        /// <param name="eventType">Event type enum</param>
        /// <param name="comments">Comments associated with the object being logged</param>
        public void LogEvent(string objectID, string objectType, AuditEventType eventType, string comments)
        {
            this.LogEvent(new AuditEventArgs(objectID, objectType, eventType, comments));
        }

        /// <summary>
        /// Log event with ObjectID, ObjectType, EventType, and Comments
        /// </summary>
        /// <param name="objectID">Object ID to log</param>
        /// <param name="objectType">Object Type eg. "Curve"/param>
        /// <param name="eventType">Event type enum</param>
        /// <param name="comments">Comments associated with the object being logged</param>
        /// <param name="data">Data associated with the change e.g. object xml if new, or xml diff if modified</param>
        public void LogEvent(string objectID, string objectType, AuditEventType eventType, string comments, string data)
        {
            this.LogEvent(new AuditEventArgs(objectID, objectType, eventType, comments, data));
        }

        /// <summary>
        /// Log event with ObjectID, ObjectType, EventType, and Comments
        /// </summary>
        /// <param name="uniqueID">Unique ID to log</param>
        /// <param name="objectID">Object ID to log</param>
        /// <param name="objectType">Object Type eg. "Curve"/param>
        /// <param name="eventType">Event type enum</param>
        /// <param name="comments">Comments associated with the object being logged</param>
        /// <param name="data">Data associated with the change e.g. object xml if new, or xml diff if modified</param>
        public void LogEvent(string uniqueID, string objectID, string objectType, AuditEventType eventType, string comments, string data)
        {
            var args = new AuditEventArgs(uniqueID, objectID, objectType, eventType, comments, data);
            this.LogEvent(args);
        }

        /// <summary>
        /// initialise some variables and create class instances that need it
        /// </summary>
        private void Initialise(string historyFileName, string pendingFileName)
        {
            this.FileName = historyFileName;

            // The factory may hand back a pending store shared by several loggers, which is why
            // this logger records its own history file name in it.
            var factory = PendingHistoryDatabaseFactory.Create(pendingFileName);
            this.pendingHistoryDatabase = factory;
            this.pendingHistoryDatabase.RecordLoggerFileName(this, historyFileName);
            // Runs after the pending store exists, because legacy data is imported into it.
            this.UpgradeFromOldFileFormats();
        }

        /// <summary>
        /// check for old formats of file and upgrade our file format
        /// </summary>
        private void UpgradeFromOldFileFormats()
        {
            // Legacy files are read only when the current history file is missing. Uncompressed
            // .ale data takes precedence over a .alz archive.
            if (!File.Exists(this.FileName))
            {
                if (File.Exists(this.EventsFileName) && new FileInfo(this.EventsFileName).Length > 0)
                {
                    this.UpgradeFromUncompressedFiles(this.EventsFileName, this.DataFileName);
                }
                else if (File.Exists(this.ZipFileName))
                {
                    this.UpgradeFromCompressedFile(this.ZipFileName);
                }
            }
        }

        private void UpgradeFromCompressedFile(string fileName)
        {
            using (DataSetAuditing dataSet = new DataSetAuditing())
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var zipStream = new ZipInputStream(stream))
                    {
                        bool finished = false;
                        // The loop ends when an entry named HistoryEntry is found. Any other entry
                        // is skipped; an archive without one is left as it is and nothing is imported.
                        while (!finished)
                        {
                            var entry = zipStream.GetNextEntry();
                            if (entry == null)
                            {
                                return;
                            }

                            if (entry.Name == "HistoryEntry")
                            {
                                var entrySize = entry.Size;

                                dataSet.ReadXml(zipStream);
                                finished = true;
                            }
                        }

                        // uncompressed files stored the Data field in the event table with a common structure
                        // compressed files stored the Data field with different structure for diffent events
                        // to compress we need to store the Data field with a common structure to enable decompression
                        for (int i = 0; i < dataSet.TableAuditEventData.Rows.Count; i++)
                        {
                            // Re-encodes each Data value in the compressed form that GetData
                            // expects when reading it back.
                            dataSet.TableAuditEventData.Rows[i]["Data"] = AuditLogCompression.CompressData(dataSet.TableAuditEventData.Rows[i]["Data"].ToString());
                        }

                        if (this.pendingHistoryDatabase.ImportFromDataSet(this, dataSet, new List<string>{ fileName }))
                        {
                            if (!this.importedFiles.Contains(fileName))
                            {
                                this.importedFiles.Add(fileName);
                            }
                        }
                    }
                }
            }
        }

        private void UpgradeFromUncompressedFiles(string eventsFileName, string dataFileName)
        {
            using (DataSetAuditing dataSet = new DataSetAuditing())
            {
                try
                {
                    dataSet.ReadXml(eventsFileName);

                    if (File.Exists(dataFileName))
                    {
                        using (DataSetAuditing dataSetData = new DataSetAuditing())
                        {
                            try
                            {
                                dataSetData.ReadXml(dataFileName);
                                dataSet.Merge(dataSetData);
                            }
                            catch (XmlException)
                            {
                                // If the data file cannot be parsed, the events are cleared as
                                // well, so nothing partial is imported.
                                dataSet.Clear();
                            }
                        }
                    }

                    if (this.pendingHistoryDatabase.ImportFromDataSet(this, dataSet, new List<string> { eventsFileName, dataFileName }))
                    {
                        if (!this.importedFiles.Contains(eventsFileName))
                        {
                            this.importedFiles.Add(eventsFileName);
                        }

                        if (!this.importedFiles.Contains(dataFileName))
                        {
                            this.importedFiles.Add(dataFileName);
                        }
                    }
                }
                catch (XmlException)
                {
                    // If the events file is malformed, nothing is imported and the legacy files
                    // are left in place.
                    dataSet.Clear();
                }
            }
        }

        #endregion

        #region IAuditLogger Members

        public void Save()
        {
            this.Save(true);
        }
       
        private void Save(bool flushPendingHistory)
        {
            // A save that is not file-based needs a wellbore UID to know its target. Without one,
            // Save does nothing.
            if (this.isFileBasedDb || !string.IsNullOrEmpty(this.WellboreNativeUid))
            { 
                // Only one save runs at a time. A call made while saveTask is still set is ignored
                // without any notice.
                if (this.saveTask == null && this.NewHistoryDatabase != null)
                {
                    // Commits the open transaction on the calling thread, so the background pull
                    // sees every event logged so far.
                    this.FlushPendingHistoryTransactions();

                    IHistoryDatabase newHistoryDatabase = null;
                    newHistoryDatabase = this.NewHistoryDatabase(this.FileName, true);

                    // Runs before the push, so data still in a legacy file-based history is moved
                    // into the new store first.
                    AuditLogger.UpgradeFilebasedDatabaseIfRequired(this, this.isFileBasedDb, newHistoryDatabase, this.FileName);

                    this.saveTask = Task.Factory.StartNew((object db) =>
                    {
                        
                        IHistoryDatabase newDb = db as IHistoryDatabase;
                        if (newDb != null)
                        {
                            using (newDb)
                            {
                                // Opens its own connection to the pending file, because the shared
                                // instance is used by the calling thread.
                                using (PendingHistoryDatabase pendingHistoryDb = new PendingHistoryDatabase(this.pendingFileName, false))
                                {
                                    // touch history files to push into, and allow merge of changes
                                    if (newDb.PullHistory(this, pendingHistoryDb))
                                    {
                                        // When false, as in SaveCopyAs, pending history is kept so
                                        // the real history file can still receive it later.
                                        if (flushPendingHistory)
                                        {
                                            // after a successful push we have to clear out the existing pending history
                                            pendingHistoryDb.RemovePendingHistory(this, false);

                                            // imported files are no longer required because we have pushed the data
                                            // to the new history file and then cleared pending history
                                            if (this.importedFiles.Count > 0)
                                            {
                                                this.DeleteImportedFiles();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    , newHistoryDatabase);
                }
            }

            return;
        }

        /// <summary>
        /// will wait for a save to complete, will remove the "Saving" state of the  audit log
        /// </summary>
        private void WaitForSave()
        {
            this.WaitForSave(new List<IAuditLogger> { this });
        }

        public void WaitForSave(IEnumerable<IAuditLogger> auditLoggers)
        {
            List<Task> saveTasks = new List<Task>();
            // Every logger passed in must be an AuditLogger, or the cast yields null and the
            // property access throws.
            var cachedAuditLoggers = auditLoggers.Where(l => (l as AuditLogger).saveTask != null);
            foreach (AuditLogger auditLogger in cachedAuditLoggers)
            {
                saveTasks.Add(auditLogger.saveTask);
            }

            if (saveTasks.Count > 0)
            {
                // Faulted tasks are not waited on, and their exceptions are not observed. Every
                // task is then disposed and cleared anyway.
                Task.WaitAll(saveTasks.Where(t => !t.IsFaulted).ToArray());
                var tasksToDispose = auditLoggers.Where(l => (l as AuditLogger).saveTask != null);
                foreach (AuditLogger auditLogger in tasksToDispose)
                {
                    auditLogger.saveTask.Dispose();
                    auditLogger.saveTask = null;
                }
            }
        }

        private void FlushPendingHistoryTransactions()
        {
            this.pendingHistoryDatabase.CommitTransaction();
            this.codeModules.Clear();
        }

        public void Save(string fileName)
        {
            this.ChangeFileName(fileName);
            this.Save(true);
        }

        public void SaveCopyAs(string fileName)
        {
            // Points the logger at the copy only for the length of the save, and waits for it to
            // finish before switching back.
            string currentFileName = this.FileName;

            this.ChangeFileName(fileName);
            this.Save(false);

            this.WaitForSave();

            this.ChangeFileName(currentFileName);
        }

        private void ChangeFileName(string fileName)
        {
            // The name comparison ignores case, matching Windows paths. A cached history database
            // is dropped so the new path gets reopened.
            if (fileName.ToLower() != this.FileName.ToLower())
            {
                this.FileName = fileName;
                this.pendingHistoryDatabase.RecordLoggerFileName(this, this.FileName);

                if (historyDatabase != null)
                {
                    this.historyDatabase.Dispose();
                    this.historyDatabase = null;
                }
            }
        }

        private void DeleteImportedFiles()
        {
            // Runs backwards so that removing an entry does not shift the ones still to be
            // visited. Files that fail to delete stay listed for the next save.
            for (int i = importedFiles.Count - 1; i >= 0; i--)
            {
                string fileName = importedFiles[i];
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    importedFiles.Remove(fileName);
                }
                catch
                {
                    // do nothing here
                }
            }
        }
        #endregion

        #region IAuditLogViewer Members

        public IList<IEvent> GetEvents(string filter)
        {
            // Commits first, so events inside an open code module can be seen by the query.
            this.FlushPendingHistoryTransactions();

            IList<IEvent> events;

            var history = this.GetHistoryDatabase(false);
            if (history != null)
            {
                IEnumerable<IEvent> historyEntries = history.GetEvents(this, filter, 0);
                // Pending display ids continue after the highest id in history. If history ends at
                // 120, the first pending event shows as 121.
                long maxDisplayID = history.GetMaximumDisplayId();

                IEnumerable<IEvent> pendingEntries = this.pendingHistoryDatabase.GetEvents(this, filter, maxDisplayID);
                events = historyEntries.Concat(pendingEntries).ToList();
            }
            else
            {
                events = this.pendingHistoryDatabase.GetEvents(this, filter, 0).ToList();
            }

            return events;
        }

        public string GetData(IEvent eventEntry)
        {
            // only return data for this method.  To reduce memory used by loading Audit Log.
            if (!eventEntry.HasData)
            {
                return null;
            }

            string compressedData = null;
            // Pending events are read from the pending store and Changed events from the history
            // file. Any other state returns null.
            switch (eventEntry.State)
            {
                case EventState.Pending:
                    compressedData = this.pendingHistoryDatabase.GetData(this, eventEntry.EventId);
                    break;
                case EventState.Changed:
                    var history = this.GetHistoryDatabase(false);
                    if (history != null)
                    {
                        compressedData = history.GetData(this, eventEntry.EventId);
                    }
                    break;
            }

            if (compressedData == null)
            {
                return null;
            }
            else
            {
                // decompress and return the data
                return AuditLogCompression.UncompressData(compressedData);
            }
        }

        public void DeleteEvent(IEvent eventEntry)
        {
            switch (eventEntry.State)
            {
                case EventState.Pending:
                    this.pendingHistoryDatabase.DeleteEvent(this, eventEntry.EventId, eventEntry.SubEventId);
                    break;
                case EventState.Changed:
                    var history = this.GetHistoryDatabase(false);
                    if (history != null)
                    {
                        history.DeleteEvent(this, eventEntry.EventId, eventEntry.SubEventId);
                    }
                    break;
            }
        }

        public IEnumerable<string> GetAllUserNames()
        {
            return this.GetStringItems("UserName");
        }

        public IEnumerable<string> GetAllVisibleEventTypes()
        {
            return this.GetStringItems("EventType", NonVisibleEventTypes.GetSQLFilter());
        }

        public IEnumerable<string> GetAllObjectIds()
        {
            return this.GetStringItems("ObjectId");
        }

        private IEnumerable<string> GetStringItems(string columnName)
        {
            return GetStringItems(columnName, null);
        }
        private IEnumerable<string> GetStringItems(string columnName, string filter)
        {
            IEnumerable<string> items;
            var history = this.GetHistoryDatabase(false);
            if (history != null)
            {
                var historyItems = history.GetStringItems(this, columnName, filter);
                var pendingItems = this.pendingHistoryDatabase.GetStringItems(this, columnName, filter);

                // Union removes values that appear in both stores.
                items = historyItems.Union(pendingItems);
            }
            else
            {
                items = this.pendingHistoryDatabase.GetStringItems(this, columnName, filter);
            }

            return items.OrderBy(i => i);
        }

        #endregion

        /// <summary>
        /// Returns null when the store is file-based, the file is missing and createIfRequired is
        /// false.
        /// </summary>
        private IHistoryDatabase GetHistoryDatabase(bool createIfRequired)
        {
            if (this.historyDatabase == null)
            {
                // after pushing changes to history, we need to keep the history open so we can keep
                // pulling changes to the history when writing to the pending history
                if (!isFileBasedDb || File.Exists(this.FileName) || createIfRequired)
                {
                    this.historyDatabase = this.NewHistoryDatabase(this.FileName, createIfRequired);
                }

                AuditLogger.UpgradeFilebasedDatabaseIfRequired(this, this.isFileBasedDb, this.historyDatabase, this.FileName);

                
            }

            return this.historyDatabase;
        }

        static private void UpgradeFilebasedDatabaseIfRequired(AuditLogger auditLogger, bool isFileBasedDb, IHistoryDatabase historyDatabase, string fileName)
        {
            // Moves data from an old SQLite file into a history store that is not file-based, then
            // deletes the file. If the delete fails with an IOException, the file is left.
            if (!isFileBasedDb && historyDatabase != null && File.Exists(fileName))
            {
                if (historyDatabase is IUpgradeableHistoryDatabase)
                {
                    bool isUpgraded = false;

                    using (var database = new HistoryDatabase(fileName))
                    {
                        isUpgraded = (historyDatabase as IUpgradeableHistoryDatabase).UpgradeDatabase(auditLogger, database);
                    }

                    if (isUpgraded)
                    {
                        TryDeleteFile(fileName);
                    }
                }
            }
        }

        #region IDisposable Memebers

        /// <summary>
        /// Waits for any save first, then rolls back the open transaction, so events that were
        /// never committed are dropped.
        /// </summary>
        public void Dispose()
        {
            if (saveTask != null)
            {
                WaitForSave();
            }

            if (this.pendingHistoryDatabase != null)
            {
                // discard the pendingHistory uncommitted transaction
                this.pendingHistoryDatabase.RollbackTransaction();
            }

            if (historyDatabase != null)
            {
                this.historyDatabase.Dispose();
                this.historyDatabase = null;
            }

            if (this.pendingHistoryDatabase != null)
            {
                PendingHistoryDatabaseFactory.Remove(this.pendingHistoryDatabase, this);
                this.pendingHistoryDatabase = null;
            }
        }

        /// <summary>
        /// Tries to delete a file.
        /// Used to suppress IOException thrown by File.Delete.
        /// </summary>
        /// <param name="fileName">Path of the file to delete.</param>
        static private void TryDeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
            }
            catch (System.IO.IOException)
            {
                //ignore
            }
        }

        #endregion

        #region IAuditLogger Members

        public Guid CurrentUserSessionId { get; private set; }

        public string FileName { get; private set; }

        /// <summary>
        /// Moves pending events recorded under the old session id to the new one, so they are not
        /// left behind.
        /// </summary>
        public void UpdateCurrentUserSessionId(Guid newSessionId)
        {
            if (this.pendingHistoryDatabase != null)
            {
                this.pendingHistoryDatabase.UpdatePendingHistoryLoggerId(this.CurrentUserSessionId, newSessionId);
            }

            this.CurrentUserSessionId = newSessionId;
        }

        public long LoggedEventCount
        {
            get
            {
                var count = this.pendingHistoryDatabase.GetEventCount(this);

                var history = this.GetHistoryDatabase(false);
                if (history != null)
                {
                    return count + history.GetEventCount(this);
                }
                else
                {
                    return count;
                }
            }
        }

        #endregion

        private string ZipFileName
        {
            get
            {
                return Path.ChangeExtension(this.FileName, ".alz");
            }
        }

        private string EventsFileName
        {
            get
            {
                return Path.ChangeExtension(this.FileName, ".ale");
            }
        }

        private string DataFileName
        {
            get
            {
                return Path.ChangeExtension(this.FileName, ".ald");
            }
        }

        public int WellId { get; set; }

        public string WellPwi { get; set; }

        public string WellboreNativeUid { get; set; }

        /// <summary>
        /// Reads UniqueID, HistoryType and HistoryID by reflection. Without HistoryType, the CLR
        /// type name is used. A null auditable throws here rather than returning false.
        /// </summary>
        private bool GetAuditableInformation(IAuditable auditable, out string uniqueID, out string objectType, out string objectID)
        {
            uniqueID = "";
            objectType = "";
            objectID = "";

            if (auditable.GetType() == null)
            {
                return false;
            }

            if (auditable.GetType().GetProperty("UniqueID") != null)
            {
                uniqueID = auditable.GetType().GetProperty("UniqueID").GetValue(auditable, null).ToString();
            }

            if (auditable.GetType().GetProperty("HistoryType") != null)
            {
                objectType = auditable.GetType().GetProperty("HistoryType").GetValue(auditable, null).ToString();
            }
            else
            {
                objectType = auditable.GetType().Name;
            }

            if (auditable.GetType().GetProperty("HistoryID") != null)
            {
                objectID = auditable.GetType().GetProperty("HistoryID").GetValue(auditable, null).ToString();
            }

            return true;
        }

        private static string EscapeFilterText(string value, string quote)
        {
            // Doubles the quote character so the value cannot end the quoted literal. For example,
            // O'Neil becomes O''Neil.
            return value == null ? null : value.Replace(quote, quote + quote);
        }

        public void CloneEvents(IAuditable sourceItem, IAuditable destinationItem)
        {
            CloneEvents(sourceItem, destinationItem, this);
        }


        public void CloneEvents(IAuditable sourceItem, IAuditable destinationItem, IAuditLogger destinationAuditLogger)
        {
            // get the pending history database from the AuditLogger if exists
            PendingHistoryDatabase pendingHistoryDatabase = null;
            if (destinationAuditLogger != null)
            {
                pendingHistoryDatabase = (destinationAuditLogger as AuditLogger).pendingHistoryDatabase;
            }

            // if we don't have a pending history database, then we can't clone events into one
            if (pendingHistoryDatabase == null)
            {
                return;
            }

            // get the unique ID and object type for the sourceItem
            string sourceUniqueID;
            string sourceObjectType;
            string sourceObjectID; // unused
            if (!GetAuditableInformation(sourceItem, out sourceUniqueID, out sourceObjectType, out sourceObjectID))
            {
                // if we can't get the unique ID or object type, then we can't do the cloning, so just return
                return;
            }

            // get the unique ID, object type and object ID for the destinationItem
            string destinationUniqueID;
            string destinationObjectType;
            string destinationObjectID;
            if (!GetAuditableInformation(destinationItem, out destinationUniqueID, out destinationObjectType, out destinationObjectID))
            {
                // if we can't get the unique ID or object type, then we can't do the cloning, so just return
                return;
            }

            // get all events for the Auditable ID and ObjectType
            string objectTypeFilter;
            // Curve and Wellbore events are also matched under the older type names TCurve and
            // TWell.
            if (sourceObjectType == "Curve")
            {
                objectTypeFilter = "ObjectType IN ('Curve', 'TCurve')";
            }
            else if (sourceObjectType == "Wellbore")
            {
                objectTypeFilter = "ObjectType IN ('Wellbore', 'TWell')";
            }
            else
            {
                objectTypeFilter = String.Format("ObjectType = '{0}'", EscapeFilterText(sourceObjectType, "'"));
            }
            var events = this.GetEvents(String.Format("UniqueId = \"{0}\" and {1}", EscapeFilterText(sourceUniqueID, "\""), objectTypeFilter));

            // Maps each source EventId to one new EventId, so sub-events of one change stay
            // grouped on the destination.
            Dictionary<Guid, Guid> eventIDDictionary = new Dictionary<Guid, Guid>();

            // 
            // Cloning method, to retain all events, added for each event:
            // - the source event is added as an event on the new object
            // - a new event is added using the same information, but with the UniqueID, ObjectID and ObjectType of the destination
            //
            // This will mean that the source audit log for the source object, and the destination audit log for the destination object
            // will contain a similar or duplicate set of information, but with different Unique ID, Object ID and Object Type
            //

            // for each event clone - retain the source events, and re-create with destination objectIDs
            foreach (IEvent historyEvent in events)
            {
                EventEntry historyEventCast = historyEvent as EventEntry;

                if (historyEventCast != null)
                {
                    // for each history event, two history events will be created, the original on the source object, and a new event that matches the same information
                    // but with the destination ID information, but we need to keep track of the event's EventId to make multiple changes to a single object, so we don't have
                    // many new events listed for different EventIds
                    Guid newEventId;

                    // using the same EventId for all events from this object clone, we want to store a unique EventID for each individual object we clone to
                    if (!eventIDDictionary.TryGetValue(historyEventCast.EventId, out newEventId))
                    {
                        newEventId = Guid.NewGuid();
                        eventIDDictionary.Add(historyEventCast.EventId, newEventId);
                    }

                    // get the compressed data - data may be unnecessary in some cases and may cause memory problems such
                    // as importing images or large auditing entries (e.g. Survey entries)
                    string data = null;
                    if (historyEventCast.HasData)
                    {
                        data = GetData(historyEvent);
                    }

                    EventEntry destinationEvent = EventEntry.CloneToNewEvent(historyEventCast, data, newEventId, destinationUniqueID, destinationObjectID);
                    // clone event to destination
                    pendingHistoryDatabase.AddEvent((destinationAuditLogger as AuditLogger), destinationEvent, true);
                }
            }
        }
    }
}
