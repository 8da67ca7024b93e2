/*
 * Keeps audit events that are still pending in a SQLite file, scoped by the logger's current user
 * session id, across three tables. Loggers maps a session to a file name, Events holds a row per
 * event and sub-event, and Data holds one compressed payload per event. AddEvent is the write
 * path: for non-repeatable types it first deletes earlier rows of that type recorded since the
 * latest save point, then inserts the event with a running display number and any data. Reads,
 * counts and deletes filter by session, while RemoveStaleHistory prunes every logger.
 * Multi-statement changes commit together or roll back and rethrow.
 */
using System;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Database.FileBased;
using FENVITEC.IP.Database.FileBased.Auditing;
using FENVITEC.IP.Database.SqlBased;
using FENVITEC.IP.Utils.FileUtility;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using FENVITEC.IP.API.AuditLogging;

namespace FENVITEC.IP.Database.FileBased.Auditing.Database
{
	public class PendingHistoryDatabase : DatabaseSkeleton, IHistoryDataProvider
	{
		public const string SchemaType = "PendingHistory";

		public const int SchemaVersion = 1;

		/// <summary>
		/// Age in days past which RemoveStaleHistory deletes events; it is formatted into the
		/// SQLite date modifier, so 7 yields DATETIME('now', '-7 day').
		/// </summary>
		private const int staleDays = 7;

		/// <summary>
		/// Running display number for visible events, held only in memory, so it starts again from
		/// 0 for every new instance of this class.
		/// </summary>
		private int temporaryDisplayId = 0;

		/// <summary>
		/// Event id that last received a display number; comparing against it lets consecutive
		/// sub-event rows of one event share a number.
		/// </summary>
		private Guid previousEventId = Guid.Empty;

		/// <summary>
		/// Event types that may occur many times; AddEvent keeps earlier rows of these types
		/// instead of replacing them.
		/// </summary>
		private IEnumerable<string> repeatableEventTypes = new List<string>() { "Update", "Remove Log" };

		public PendingHistoryDatabase(string fileName) : base(fileName, SchemaType, SchemaVersion)
		{

		}

		public PendingHistoryDatabase(string fileName, bool checkSchema) : base(fileName, SchemaType, SchemaVersion, checkSchema)
		{

		}

		/// <summary>
		/// Tells the shared base logic that every row served from this store is pending.
		/// </summary>
		protected internal override EventState EventState
		{
			get { return EventState.Pending; }
		}

		public void RecordLoggerFileName(IAuditLogger logger, string fileName)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			SQLiteParameter fileNameParameter = new SQLiteParameter("@FileName", fileName);
			// insert or replace on the LoggerId primary key means recording again for the same
			// session overwrites its file name rather than adding a second row.
			SQLite.ExecuteNonQuery(@"insert or replace into Loggers (LoggerId, FileName) values (@LoggerId, @FileName)", null, loggerIdParameter, fileNameParameter);
		}

		protected override void CreateSpecificSchema()
		{
			CheckTransaction();
			// The if not exists clauses let this run against a file that already has the tables;
			// Events keys on (LoggerId, EventId, SubEventId) so one event can span several rows,
			// while Data keys on (LoggerId, EventId) so those rows share one payload.
			SQLite.ExecuteNonQuery(@"create table if not exists Loggers (LoggerId text, FileName text, primary key (LoggerId))", Transaction);
			SQLite.ExecuteNonQuery(@"create table if not exists Events (LoggerId text, EventId text, SubEventId text, TemporaryDisplayId integer, EventType text, DateTime datetime, ObjectType text, ObjectId text, UserName text, Comments text, UniqueId text, primary key (LoggerId, EventId, SubEventId))", Transaction);
			SQLite.ExecuteNonQuery(@"create table if not exists Data (LoggerId text, EventId text, Data string, primary key (LoggerId, EventId))", Transaction);
		}

		/// <summary>
		/// Copies a data set's audit rows into this file under the logger's session id inside one
		/// transaction; any exception rolls back every imported row and is rethrown, so the method
		/// returns true or throws, never false.
		/// </summary>
		public bool ImportFromDataSet(IAuditLogger logger, DataSetAuditing dataSet, IEnumerable<string> fileNames)
		{
			using (var transaction = SQLite.BeginTransaction())
			{
				try
				{
					var upgrade = new PendingHistoryUpgrade(logger.CurrentUserSessionId, this);
					upgrade.UpgradeFromDataSet(dataSet, fileNames, SchemaVersion, transaction);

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

		/// <summary>
		/// Clears the session's Data, then Events, then optionally its Loggers row, all in one
		/// transaction; passing false keeps the Loggers row and its file name.
		/// </summary>
		public void RemovePendingHistory(IAuditLogger logger, bool removeLoggerEntry)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			using (var transaction = SQLite.BeginTransaction())
			{
				try
				{
					SQLite.ExecuteNonQuery("delete from Data where LoggerId = @LoggerId", transaction, loggerIdParameter);
					SQLite.ExecuteNonQuery("delete from Events where LoggerId = @LoggerId", transaction, loggerIdParameter);
					if (removeLoggerEntry)
					{
						SQLite.ExecuteNonQuery("delete from Loggers where LoggerId = @LoggerId", transaction, loggerIdParameter);
					}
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
		/// Moves every row from one logger id to another in all three tables within one
		/// transaction, so the tables agree on the id after commit; if newLoggerId already has a
		/// Loggers row, the Loggers update breaks its primary key and the whole move rolls back.
		/// </summary>
		public void UpdatePendingHistoryLoggerId(Guid oldLoggerId, Guid newLoggerId)
		{
			SQLiteParameter oldLoggerIdParameter = new SQLiteParameter("@OldLoggerId", oldLoggerId.ToString());
			SQLiteParameter newLoggerIdParameter = new SQLiteParameter("@NewLoggerId", newLoggerId.ToString());
			using (var transaction = SQLite.BeginTransaction())
			{
				try
				{
					SQLite.ExecuteNonQuery("Update Data Set LoggerId = @NewLoggerId Where LoggerId = @OldLoggerId", transaction, oldLoggerIdParameter, newLoggerIdParameter);
					SQLite.ExecuteNonQuery("Update Events Set LoggerId = @NewLoggerId Where LoggerId = @OldLoggerId", transaction, oldLoggerIdParameter, newLoggerIdParameter);
					SQLite.ExecuteNonQuery("Update Loggers Set LoggerId = @NewLoggerId Where LoggerId = @OldLoggerId", transaction, oldLoggerIdParameter, newLoggerIdParameter);
					SQLite.CommitTransaction(transaction);
				}
				catch
				{
					SQLite.RollbackTransaction(transaction);
					throw;
				}
			}
		}

		public SQLiteDataReader GetAllEventsReader(IAuditLogger logger, bool includeDataCount)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			// Rows come back in insertion order through RowId; the reader holds the connection
			// until the caller disposes it.
			return SQLite.ExecuteReader(@"select * from Events where LoggerId = @LoggerId order by RowId", loggerIdParameter);
		}

		public override SQLiteDataReader GetEventsReader(IAuditLogViewer logger, string filter, long displayIdOffset)
		{
			// DisplayId adds displayIdOffset to the stored number, so offset 100 and stored 3 give
			// 104, while a row with no stored number gets null. DataCount counts Data rows that
			// share the EventId.
			string sql = $"select (TemporaryDisplayId + {displayIdOffset}) as DisplayId, Events.*, (select count(*) from Data where Data.EventId = Events.EventId) as DataCount from Events where LoggerId = @LoggerId";
			if (!string.IsNullOrWhiteSpace(filter))
			{
				// The filter text is appended after and exactly as given, so it must be a valid
				// SQLite condition over the Events columns.
				sql += $" and {filter}";
			}
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			return SQLite.ExecuteReader(sql, loggerIdParameter);
		}

		/// <summary>
		/// Payloads come back as stored, which for rows written through AddEvent is the
		/// AuditLogCompression output.
		/// </summary>
		public SQLiteDataReader GetAllDataReader(IAuditLogger logger)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			return SQLite.ExecuteReader(@"select * from Data where LoggerId = @LoggerId", loggerIdParameter);
		}

		/// <summary>
		/// Writes one event row and, when entry.Data is non-empty, its Data row. It joins an open
		/// transaction or starts its own, committing only one it started; a failure rolls back and
		/// rethrows. cloningEvents true skips the removal of earlier rows of the same type, so
		/// copied events are inserted unchanged.
		/// </summary>
		public void AddEvent(AuditLogger logger, EventEntry entry, bool cloningEvents = false)
		{
			bool transactionCreated = this.BeginTransactionIfNeeded();
			try
			{
				if (!cloningEvents)
				{
					// Runs before the insert and excludes the new EventId, so the row being added
					// is never removed by its own cleanup.
					RemovePreviousRunIfRequired(logger, entry.EventId, entry.EventType, Transaction);
				}
				// The same list feeds both inserts; AddEvent appends @TemporaryDisplayId to it
				// before AddData receives it.
				var parameters = GetParametersForEventEntry(logger, entry);
				AddEvent(entry.EventId, parameters);
				if (!string.IsNullOrEmpty(entry.Data))
				{
					AddData(parameters, Transaction);
				}
				if (transactionCreated)
				{
					CommitTransaction();
				}
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Deletes the session's earlier rows of this event type, other than eventId, recorded
		/// after the latest save point, or all of them when there is none. Example: with a save at
		/// 10:00 and rows of the type at 09:50 and 10:05, only the 10:05 row goes. A Data row is
		/// removed only when no Events row of its EventId remains.
		/// </summary>
		private void RemovePreviousRunIfRequired(AuditLogger logger, Guid eventId, string eventType, SQLiteTransaction transaction)
		{
			if (!repeatableEventTypes.Contains(eventType))
			{
				DateTime savePointTimestamp = GetLatestSavePointTimestamp(logger, eventType);
				SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
				SQLiteParameter eventIdParameter = new SQLiteParameter("@EventId", eventId.ToString());
				SQLiteParameter eventTypeParameter = new SQLiteParameter("@EventType", eventType);
				string sqlWhere = "LoggerId = @LoggerId and EventType = @EventType and EventId <> @EventId";
				if (savePointTimestamp != DateTime.MinValue)
				{
					// The cut-off uses the same fixed-width text format that
					// GetParametersForEventEntry stores, so SQLite's text comparison orders the
					// times correctly.
					sqlWhere += $" and DateTime > '{savePointTimestamp.ToString("yyyy-MM-ddTHH:mm:ss.fff")}'";
				}
				// Counting first skips the read and the delete when nothing matches.
				var previousEntryCount = SQLite.ExecuteScalar<long>($"select count(*) from Events where {sqlWhere}", loggerIdParameter, eventTypeParameter, eventIdParameter);
				if (previousEntryCount > 0)
				{
					var previousEntryEventIdList = new List<string>();
					// The ids are collected before the delete, because once the Events rows are
					// gone their ids can no longer be found by type.
					using (var reader = SQLite.ExecuteReader($"select distinct(EventId) from Events where {sqlWhere}", loggerIdParameter, eventTypeParameter, eventIdParameter))
					{
						while (reader.Read())
						{
							previousEntryEventIdList.Add(reader["EventId"] as string);
						}
					}
					SQLite.ExecuteNonQuery($"delete from Events where {sqlWhere}", transaction, loggerIdParameter, eventTypeParameter, eventIdParameter);
					foreach (var previousEntryEventId in previousEntryEventIdList)
					{
						var previousEntryEventIdParameter = new SQLiteParameter("@EventId", previousEntryEventId);
						if (SQLite.ExecuteScalar<long>("select count(*) from Events where LoggerId = @LoggerId and EventId = @EventId", loggerIdParameter, previousEntryEventIdParameter) == 0)
						{
							SQLite.ExecuteNonQuery("delete from Data where LoggerId = @LoggerId and EventId = @EventId", transaction, loggerIdParameter, previousEntryEventIdParameter);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the later of the session's newest Save event and its newest ModuleSavePoint
		/// whose ObjectId equals eventType, so a module save point limits only its own event type.
		/// When max() finds no row, TryParse fails and leaves DateTime.MinValue; when both miss,
		/// the caller reads MinValue as having no save point.
		/// </summary>
		private DateTime GetLatestSavePointTimestamp(AuditLogger logger, string eventType)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			SQLiteParameter saveEventParameter = new SQLiteParameter("@SaveEvent", AuditEventType.Save.ToString());
			string saveTimestampString = SQLite.ExecuteScalar<string>("select max(DateTime) from Events where LoggerId = @LoggerId and EventType = @SaveEvent", loggerIdParameter, saveEventParameter);
			SQLiteParameter objectIdParameter = new SQLiteParameter("@ObjectId", eventType);
			SQLiteParameter savePointEventParameter = new SQLiteParameter("@ModuleSavePointEvent", AuditEventType.ModuleSavePoint.ToString());
			string savePointTimestampString = SQLite.ExecuteScalar<string>("select max(DateTime) from Events where LoggerId = @LoggerId and EventType = @ModuleSavePointEvent and ObjectID = @ObjectId", loggerIdParameter, objectIdParameter, savePointEventParameter);
			DateTime.TryParse(saveTimestampString, out DateTime saveTimestamp);
			DateTime.TryParse(savePointTimestampString, out DateTime savePointTimestamp);
			return MaxDate(saveTimestamp, savePointTimestamp);
		}

		private DateTime MaxDate(DateTime one, DateTime two)
		{
			return one > two ? one : two;
		}

		/// <summary>
		/// Inserts one Events row on the current Transaction and modifies the caller's list by
		/// appending the display number parameter.
		/// </summary>
		internal void AddEvent(Guid eventId, IList<SQLiteParameter> parameters)
		{
			parameters.Add(GetDisplayIdParameter(parameters, eventId));
			SQLite.ExecuteNonQuery(@"insert into Events (LoggerId, EventId, SubEventId, TemporaryDisplayId, EventType, DateTime, ObjectType, ObjectId, UserName, Comments, UniqueId) values (@LoggerId, @EventId, @SubEventId, @TemporaryDisplayId, @EventType, @DateTime, @ObjectType, @ObjectId, @UserName, @Comments, @UniqueId)", Transaction, parameters.ToArray());
		}

		/// <summary>
		/// Example: the first row of event A gets 1, further sub-events of A keep 1, and event B
		/// then gets 2; a later row of A after B gets 3, since only the last id is remembered. Rows
		/// that IsVisibleEventType rejects get no value and leave the counter unchanged.
		/// </summary>
		private SQLiteParameter GetDisplayIdParameter(IList<SQLiteParameter> parameters, Guid eventId)
		{
			SQLiteParameter displayIdParameter = new SQLiteParameter("@TemporaryDisplayId", DbType.AnsiString);
			if (IsVisibleEventType(parameters))
			{
				if (eventId != previousEventId)
				{
					temporaryDisplayId++;
					previousEventId = eventId;
				}
				displayIdParameter.Value = temporaryDisplayId;
			}
			return displayIdParameter;
		}

		internal void AddData(IEnumerable<SQLiteParameter> parameters, SQLiteTransaction transaction)
		{
			SQLite.ExecuteNonQuery(@"insert into Data (LoggerId, EventId, Data) values (@LoggerId, @EventId, @Data)", transaction, parameters.ToArray());
		}

		/// <summary>
		/// DateTime is stored as text with millisecond precision, which the save point comparison
		/// relies on. Data is compressed when present and stored as an empty string otherwise.
		/// </summary>
		private IList<SQLiteParameter> GetParametersForEventEntry(AuditLogger logger, EventEntry entry)
		{
			var parameters = new List<SQLiteParameter>();
			parameters.Add(new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString()));
			parameters.Add(new SQLiteParameter("@EventId", entry.EventId.ToString()));
			parameters.Add(new SQLiteParameter("@SubEventId", entry.SubEventId.ToString()));
			parameters.Add(new SQLiteParameter("@EventType", entry.EventType));
			parameters.Add(new SQLiteParameter("@DateTime", entry.DateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")));
			parameters.Add(new SQLiteParameter("@ObjectId", entry.ObjectId));
			parameters.Add(new SQLiteParameter("@ObjectType", entry.ObjectType));
			parameters.Add(new SQLiteParameter("@UserName", entry.UserName));
			parameters.Add(new SQLiteParameter("@Comments", entry.Comments));
			parameters.Add(new SQLiteParameter("@UniqueId", entry.UniqueId));
			if (!string.IsNullOrEmpty(entry.Data))
			{
				parameters.Add(new SQLiteParameter("@Data", AuditLogCompression.CompressData(entry.Data)));
			}
			else
			{
				parameters.Add(new SQLiteParameter("@Data", ""));
			}
			return parameters;
		}

		/// <summary>
		/// Deletes events of every logger older than staleDays, together with their payloads and
		/// any Loggers row left without events, in one transaction. The count first avoids opening
		/// a transaction when nothing is stale.
		/// </summary>
		public void RemoveStaleHistory()
		{
			string whereClause = string.Format(@"DateTime < DATETIME('now', '-{0} day')", staleDays);
			var count = SQLite.ExecuteScalar<long>($"select count(*) from Events where {whereClause}");
			if (count > 0)
			{
				using (var transaction = SQLite.BeginTransaction())
				{
					try
					{
						RemoveEvents(whereClause, transaction);
						RemoveDetachedLoggers(transaction);
						SQLite.CommitTransaction(transaction);
					}
					catch
					{
						SQLite.RollbackTransaction(transaction);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Payloads are deleted by EventId before the Events rows, since the ids are found through
		/// Events; this Data delete is not limited by LoggerId.
		/// </summary>
		private void RemoveEvents(string whereClause, SQLiteTransaction transaction, params SQLiteParameter[] parameters)
		{
			using (var reader = SQLite.ExecuteReader($"select distinct(EventId) from Events where {whereClause}", parameters))
			{
				while (reader.Read())
				{
					var eventIdParameter = new SQLiteParameter("@EventId", reader["EventId"] as string);
					SQLite.ExecuteNonQuery("delete from Data where EventId = @EventId", transaction, eventIdParameter);
				}
			}
			SQLite.ExecuteNonQuery($"delete from Events where {whereClause}", transaction, parameters);
		}

		/// <summary>
		/// Drops Loggers rows whose session has no events left, along with their recorded file
		/// names.
		/// </summary>
		private void RemoveDetachedLoggers(SQLiteTransaction transaction)
		{
			using (var reader = SQLite.ExecuteReader("select LoggerId from Loggers"))
			{
				while (reader.Read())
				{
					var loggerIdParameter = new SQLiteParameter("@LoggerId", reader["LoggerId"] as string);
					var eventCount = SQLite.ExecuteScalar<long>("select count(*) from Events where LoggerId = @LoggerId", loggerIdParameter);
					if (eventCount == 0)
					{
						SQLite.ExecuteNonQuery("delete from Loggers where LoggerId = @LoggerId", transaction, loggerIdParameter);
					}
				}
			}
		}

		/// <summary>
		/// Returns the payload text as stored; entries written through AddEvent hold the compressed
		/// form.
		/// </summary>
		public override string GetData(IAuditLogViewer logger, Guid eventId)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			SQLiteParameter eventIdParameter = new SQLiteParameter("@EventId", eventId.ToString());
			return SQLite.ExecuteScalar<string>(@"select Data from Data where LoggerId = @LoggerId and EventId = @EventId", loggerIdParameter, eventIdParameter);
		}

		public override long GetEventCount(IAuditLogger logger)
		{
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			return SQLite.ExecuteScalar<long>(@"select count(*) from Events where LoggerId = @LoggerId", loggerIdParameter);
		}

		public override SQLiteDataReader GetStringItemsReader(IAuditLogViewer logger, string sql, string filter)
		{
			if (!string.IsNullOrEmpty(filter))
			{
				sql = $"{sql} where LoggerId = @LoggerId and {filter}";
			}
			else
			{
				sql = $"{sql} where LoggerId = @LoggerId";
			}
			SQLiteParameter loggerIdParameter = new SQLiteParameter("@LoggerId", logger.CurrentUserSessionId.ToString());
			return SQLite.ExecuteReader(sql, loggerIdParameter);
		}

		/// <summary>
		/// Deletes a single sub-event row and, when no row of that event remains for the session,
		/// its Data row too, both in one transaction.
		/// </summary>
		public override void DeleteEvent(IAuditLogViewer logger, Guid eventId, Guid subEventId)
		{
			using (var transaction = SQLite.BeginTransaction())
			{
				try
				{
					SQLiteParameter loggerIdParameter = new SQLiteParameter("LoggerId", logger.CurrentUserSessionId.ToString());
					SQLiteParameter eventIdParameter = new SQLiteParameter("EventId", eventId.ToString());
					SQLiteParameter subEventIdParameter = new SQLiteParameter("SubEventId", subEventId.ToString());
					SQLite.ExecuteNonQuery(@"delete from Events where LoggerId = @LoggerId and EventId = @EventId and SubEventId = @SubEventId", transaction, loggerIdParameter, eventIdParameter, subEventIdParameter);
					var count = SQLite.ExecuteScalar<long>(@"select count(*) from Events where LoggerId = @LoggerId and EventId = @EventId", loggerIdParameter, eventIdParameter);
					if (count == 0)
					{
						SQLite.ExecuteNonQuery(@"delete from Data where LoggerId = @LoggerId and EventId = @EventId", transaction, loggerIdParameter, eventIdParameter);
					}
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
		/// LastAccessTime is the newest event time of each logger; a logger without events gets
		/// null from max(), so the is-string check leaves DateTime.MinValue. A LoggerId that is not
		/// Guid text makes the Guid constructor throw.
		/// </summary>
		public IEnumerable<LoggerInfo> GetLoggerInfo()
		{
			List<LoggerInfo> list = new List<LoggerInfo>();
			using (var reader = SQLite.ExecuteReader("select Loggers.*, (select max(DateTime) from Events where LoggerId = Loggers.LoggerId) as LastAccessTime from Loggers"))
			{
				while (reader.Read())
				{
					Guid loggerId = new Guid(reader["LoggerId"] as string);
					string fileName = reader["FileName"] as string;
					DateTime lastAccessTime = DateTime.MinValue;
					if (reader["LastAccessTime"] is string)
					{
						lastAccessTime = DateTime.Parse(reader["LastAccessTime"] as string);
					}
					list.Add(new LoggerInfo(loggerId, fileName, lastAccessTime));
				}
			}
			return list;
		}
	}
}
