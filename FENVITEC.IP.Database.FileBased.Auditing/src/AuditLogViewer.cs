/*
 * Opens a history file read-side and serves its events, distinct values, stored data and
 * deletions. The constructor probes the Schema table to decide which database class wraps the file
 * and how the current user session id is obtained; every later call forwards to that one database,
 * passing this viewer in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Database.FileBased.Auditing.Database;
using FENVITEC.Database.SQLite;
using System.Data.SQLite;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    public class AuditLogViewer : IAuditLogViewer
    {
        private DatabaseSkeleton database;

        /// <summary>
        /// The schema probe must succeed in the constructor, because every member assumes database
        /// is set.
        /// </summary>
        public AuditLogViewer(string fileName, Func<IEnumerable<LoggerInfo>, Guid> selectLogger, Guid currentUserSessionId)
        {
            this.FileName = fileName;

            // check the database type to see if it's a Pending History or History
            using (SQLiteHelper helper = new SQLiteHelper(fileName))
            {
                // A nonzero Version for the history schema type means a history database; zero
                // falls through to the pending-history check.
                long version = helper.ExecuteScalar<long>(string.Format("select Version from Schema where Type = '{0}'", HistoryDatabase.SchemaType));
                if (version != 0)
                {
                    // real history database, original ArchiveDb
                    this.database = new HistoryDatabase(fileName);
                    // For a history database the session id comes straight from the caller, and
                    // selectLogger is not called.
                    this.CurrentUserSessionId = currentUserSessionId;
                }
                else
                {
                    // new PendingHistoryDatabase
                    version = helper.ExecuteScalar<long>(string.Format("select Version from Schema where Type = '{0}'", PendingHistoryDatabase.SchemaType));
                    if (version != 0)
                    {
                        this.database = new PendingHistoryDatabase(fileName);
                        var logFiles = (this.database as PendingHistoryDatabase).GetLoggerInfo();

                        // select the current userSessionID
                        this.CurrentUserSessionId = selectLogger(logFiles);
                    }
                    else
                    {
                        // Neither schema row gave a nonzero version, so construction fails and no
                        // viewer exists.
                        throw new System.Data.SQLite.SQLiteException(string.Format("\"{0}\" is not a valid history file", fileName));
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the event entry from the history file.
        /// </summary>
        /// <remarks>Intended usage is for when an entry has been cleaned
        /// successfully and is no longer necessary, to save space/memory.</remarks>
        /// <param name="entry">The event entry.</param>
        public void DeleteEvent(IEvent entry)
        {
            this.database.DeleteEvent(this, entry.EventId, entry.SubEventId);
        }

        public IEnumerable<string> GetAllVisibleEventTypes()
        {
            // The visible-types filter is applied inside the database query, then results are
            // sorted alphabetically.
            var items = this.database.GetStringItems(this, "EventType", NonVisibleEventTypes.GetSQLFilter());
            return items.OrderBy(i => i);
        }

        public IEnumerable<string> GetAllObjectIds()
        {
            var items = this.database.GetStringItems(this, "ObjectId", null);
            return items.OrderBy(i => i);
        }

        public IEnumerable<string> GetAllUserNames()
        {
            var items = this.database.GetStringItems(this, "UserName", null);
            return items.OrderBy(i => i);
        }

        /// <summary>
        /// Stored data is compressed text, so it is decoded through AuditLogCompression before
        /// returning; invalid stored data throws there.
        /// </summary>
        public string GetData(IEvent eventEntry)
        {
            // decompress the data
            return AuditLogCompression.UncompressData(this.database.GetData(this, eventEntry.EventId));
        }

        public IList<IEvent> GetEvents(string filter)
        {
            IList<IEvent> events = null;
            var historyFileEvents = this.database.GetEvents(this, filter, 0);
            // ToList runs the query once and gives callers a list.
            events = historyFileEvents.ToList();

            return events;
        }

        public Guid CurrentUserSessionId { get; private set; }

        public string FileName { get; private set; }
    }
}
