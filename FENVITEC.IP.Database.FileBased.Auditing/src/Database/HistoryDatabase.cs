/*
 * Keeps the permanent audit history in an SQLite file: it creates the Events, Data and DisplayIds
 * tables, copies rows in from a PendingHistoryDatabase, and serves reads and deletions.
 * PullHistory copies all pending events and then all pending data inside one transaction, so a
 * failure leaves the history as it was. As events of visible types arrive, each EventId gets one
 * sequential display number. Reads return SQLite readers or scalars over the same three tables.
 * The explicit IHistoryDatabase members forward AuditLogger calls to the public overrides.
 */
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.Database.Auditing;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace FENVITEC.IP.Database.FileBased.Auditing.Database
{
    public class HistoryDatabase : DatabaseSkeleton, IHistoryDatabase, IDisposable, IHistoryDataProvider
    {
        public const string SchemaType = "History";
        public const int SchemaVersion = 1;

        public HistoryDatabase(string fileName)
            : base(fileName, SchemaType, SchemaVersion)
        {
        }

        public HistoryDatabase(string fileName, bool checkSchema)
            : base(fileName, SchemaType, SchemaVersion, checkSchema)
        {
        }

        protected internal override EventState EventState => EventState.Changed;

        /// <summary>
        /// Events is keyed on EventId plus SubEventId, so one EventId can hold many sub-events,
        /// while Data and DisplayIds hold at most one row per EventId, shared by all of its
        /// sub-events. The unique clause on DisplayIds ignores a repeated EventId instead of
        /// failing, and autoincrement keeps the numbers of deleted rows from being handed out
        /// again. Each statement uses if not exists, so opening an existing file keeps its rows.
        /// </summary>
        protected override void CreateSpecificSchema()
        {
            // Transaction exists due to call from base class constructor
            CheckTransaction();

            // Create main events
            SQLite.ExecuteNonQuery(
                "create table if not exists Events " +
                    "(EventId text, SubEventId text, EventType text, DateTime datetime, ObjectType text, ObjectId text, UserName text, Comments text, UniqueId text, primary key (EventId, SubEventId))", 
                Transaction);

            // Create event data table
            SQLite.ExecuteNonQuery(
                "create table if not exists Data " +
                    "(EventId text, Data string, primary key (EventId))",
                Transaction);

            // Create display ids table
            SQLite.ExecuteNonQuery(
                "create table if not exists DisplayIds " +
                    "(DisplayId integer primary key autoincrement, EventId text, unique (EventId) on conflict ignore)",
                Transaction);
        }

        /// <summary>
        /// Any exception rolls back the whole pull and is rethrown, so the method either returns
        /// true or throws and never returns false. One such exception is an event whose key is
        /// already in Events. Nothing here clears the pending store.
        /// </summary>
        public bool PullHistory(IAuditLogger logger, PendingHistoryDatabase pendingHistoryDatabase)
        {
            using (var transaction = SQLite.BeginTransaction())
            {
                try
                {
                    PullEvents(logger, pendingHistoryDatabase, transaction);
                    PullData(logger, pendingHistoryDatabase, transaction);
                    SQLite.CommitTransaction(transaction);
                    return true;
                }
                catch
                {
                    SQLite.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void PullEvents(IAuditLogger logger, PendingHistoryDatabase pendingHistoryDatabase, SQLiteTransaction transaction)
        {
            using (var reader = pendingHistoryDatabase.GetAllEventsReader(logger, false))
            {
                while (reader.Read())
                {
                    // The column names double as parameter names, so this list must stay in step
                    // with the column list of the Events insert in AddEvent.
                    var parameters = GetParametersFromReader(reader, "EventID", "SubEventId", "EventType", "DateTime", "ObjectType", "ObjectId", "UserName", "Comments", "UniqueId");
                    AddEvent(parameters, transaction);
                }
            }
        }

        /// <summary>
        /// Runs after PullEvents in the same transaction. Data is keyed on EventId alone, so a
        /// second row for an EventId already in history fails the insert and rolls back the pull.
        /// </summary>
        private void PullData(IAuditLogger logger, PendingHistoryDatabase pendingHistoryDatabase, SQLiteTransaction transaction)
        {
            using (var reader = pendingHistoryDatabase.GetAllDataReader(logger))
            {
                while (reader.Read())
                {
                    var parameters = GetParametersFromReader(reader, "EventID", "Data");
                    AddData(parameters, transaction);
                }
            }
        }

        private IEnumerable<SQLiteParameter> GetParametersFromReader(SQLiteDataReader reader, params string[] names)
        {
            var parameters = new List<SQLiteParameter>();
            foreach (var name in names)
            {
                var parameter = new SQLiteParameter("@" + name, reader[name]);
                parameters.Add(parameter);
            }
            return parameters;
        }

        private void AddEvent(IEnumerable<SQLiteParameter> parameters, SQLiteTransaction transaction)
        {
            // The display number is settled before the row itself is inserted, and its check keys
            // only on EventId. The first visible sub-event of an EventId therefore gets the
            // number, and later sub-events reuse it.
            AddDisplayIdIfRequired(parameters, transaction);

            SQLite.ExecuteNonQuery(
                "insert into Events " +
                    "(EventId, SubEventId, EventType, DateTime, ObjectType, ObjectId, UserName, Comments, UniqueId) " +
                    "values (@EventId, @SubEventId, @EventType, @DateTime, @ObjectType, @ObjectId, @UserName, @Comments, @UniqueId)",
                    transaction,
                    parameters.ToArray());
        }

        private void AddDisplayIdIfRequired(IEnumerable<SQLiteParameter> parameters, SQLiteTransaction transaction)
        {
            if (IsVisibleEventType(parameters))
            {
                var sqlParameters = parameters.ToArray();
                // The full parameter set is passed, but only @EventId is referenced. For example,
                // with sub-events S1 and S2 of E pulled in turn, S1 finds count 0 and inserts E,
                // taking the next DisplayId; S2 then finds count 1 and adds nothing.
                var count = SQLite.ExecuteScalar<long>("select count(*) from DisplayIds where EventId = @EventId", sqlParameters);
                if (count == 0)
                {
                    SQLite.ExecuteNonQuery("insert into DisplayIds (EventId) values (@EventId)", transaction, sqlParameters);
                }
            }
        }

        private void AddData(IEnumerable<SQLiteParameter> parameters, SQLiteTransaction transaction)
        {
            SQLite.ExecuteNonQuery(
            "insert into Data " +
                    "(EventId, Data) " +
                    "values (@EventId, @Data)",
                    transaction,
                    parameters.ToArray());
        }

        /// <summary>
        /// Each row carries Events.* plus two extra columns, which EventEntry.FromDataReader reads.
        /// DisplayId is null when the EventId has no display number, and DataCount is 0 or 1
        /// because Data is keyed on EventId. The filter is appended verbatim as the where clause,
        /// so it must be a valid SQL condition; a null, empty or whitespace filter adds none.
        /// </summary>
        public override SQLiteDataReader GetEventsReader(IAuditLogViewer logger, string filter, long displayIdOffset)
        {
            var sql =
                    "select " +
                        "(select DisplayId from DisplayIds where DisplayIds.EventId = Events.EventId) as DisplayId, " +
                        "Events.*, " +
                        "(select count(*) from Data where Data.EventId = Events.EventId) as DataCount " +
                    "from Events";

            if (!string.IsNullOrWhiteSpace(filter))
            {
                sql = sql + " where " + filter;
            }

            return SQLite.ExecuteReader(sql);
        }

        /// <summary>
        /// Event ids are stored as Guid.ToString text, so the lookup converts the Guid the same
        /// way. Every sub-event of the id shares this one Data row.
        /// </summary>
        public override string GetData(IAuditLogViewer logger, Guid eventId)
        {
            var idParam = new SQLiteParameter("@EventId", eventId.ToString());
            return SQLite.ExecuteScalar<string>("select Data from Data where EventId = @EventId", idParam);
        }

        /// <summary>
        /// Counts rows, not distinct EventIds, so an EventId with three sub-events adds three.
        /// </summary>
        public override long GetEventCount(IAuditLogger logger) { return SQLite.ExecuteScalar<long>("select count(*) from Events");  }

        /// <summary>
        /// The caller supplies the whole select, and the filter becomes its where clause, so sql
        /// must not already contain one. Unlike GetEventsReader, only a null or empty filter is
        /// skipped.
        /// </summary>
        public override SQLiteDataReader GetStringItemsReader(IAuditLogViewer logger, string sql, string filter)
        {
            if (!String.IsNullOrEmpty(filter))
            {
                sql = $"{sql} where {filter}";
            }

            return SQLite.ExecuteReader(sql);
        }

        /// <summary>
        /// Reports the largest number still present. Because autoincrement does not reuse numbers,
        /// deleting the highest rows lowers this value below numbers already handed out.
        /// </summary>
        public long GetMaximumDisplayId() { return SQLite.ExecuteScalar<long>("select max(DisplayId) from DisplayIds"); }

        /// <summary>
        /// Removes one sub-event, then drops the EventId's Data and DisplayIds rows only if no
        /// sub-event of it remains; the Events delete must run first so those counts see the row
        /// gone. For example, if E has S1 and S2, deleting S1 leaves a count of 1 and keeps both
        /// rows, and deleting S2 makes it 0 and removes them. All three steps commit or roll back
        /// together.
        /// </summary>
        public override void DeleteEvent(IAuditLogViewer logger, Guid eventId, Guid subEventId)
        {
            using (var transaction = SQLite.BeginTransaction())
            {
                try
                {
                    var idParam = new SQLiteParameter("EventId", eventId.ToString());
                    var subIdParam = new SQLiteParameter("SubEventId", subEventId.ToString());
                    SQLite.ExecuteNonQuery("delete from Events where EventId = @EventId and SubEventId = @SubEventId", transaction, idParam, subIdParam);
                    SQLite.ExecuteNonQuery("delete from Data where EventId = @EventId and (select count(*) from Events where EventId = @EventId) = 0", transaction, idParam);
                    SQLite.ExecuteNonQuery("delete from DisplayIds where EventId = @EventId and (select count(*) from Events where EventId = @EventId) = 0", transaction, idParam);
                    SQLite.CommitTransaction(transaction);
                }
                catch
                {
                    SQLite.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        /// <summary>
        /// Empties all three tables in one transaction: either all are emptied or, on error, none
        /// are.
        /// </summary>
        private void ClearAllData()
        {
            using (var transaction = SQLite.BeginTransaction())
            {
                try
                {
                    SQLite.ExecuteNonQuery("delete from Data", transaction);
                    SQLite.ExecuteNonQuery("delete from Events", transaction);
                    SQLite.ExecuteNonQuery("delete from DisplayIds", transaction);
                    SQLite.CommitTransaction(transaction);
                }
                catch
                {
                    SQLite.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        /// <summary>
        /// Takes the concrete AuditLogger and passes the call unchanged to the base class
        /// GetEvents.
        /// </summary>
        public IEnumerable<IEvent> GetEvents(AuditLogger auditLogger, string filter, int i)
        {
            return base.GetEvents(auditLogger, filter, i);
        }

        /// <summary>
        /// These explicit IHistoryDatabase members take the concrete AuditLogger and forward to the
        /// public overrides, which accept it through their logger or viewer parameter types.
        /// </summary>
        string IHistoryDatabase.GetData(AuditLogger auditLogger, Guid eventEntryEventId)
        {
            return GetData(auditLogger, eventEntryEventId);
        }

        void IHistoryDatabase.DeleteEvent(AuditLogger auditLogger, Guid eventEntryEventId, Guid eventEntrySubEventId)
        {
            DeleteEvent(auditLogger, eventEntryEventId, eventEntrySubEventId);
        }

        IEnumerable<string> IHistoryDatabase.GetStringItems(AuditLogger auditLogger, string columnName, string filter)
        {
            return GetStringItems(auditLogger, columnName, filter);
        }

        long IHistoryDatabase.GetEventCount(AuditLogger auditLogger)
        {
            return GetEventCount(auditLogger);
        }

        bool IHistoryDatabase.PullHistory(AuditLogger auditLogger, PendingHistoryDatabase pendingHistoryDatabase)
        {
            return PullHistory(auditLogger, pendingHistoryDatabase);
        }
    }
}
