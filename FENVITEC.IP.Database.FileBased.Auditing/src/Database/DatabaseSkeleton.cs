using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using FENVITEC.Database.SQLite;
using FENVITEC.IP.Database.Auditing;

namespace FENVITEC.IP.Database.FileBased.Auditing.Database
{
	/// <summary>
	/// Adds event reading and distinct-value queries on top of the schema and transaction handling
	/// in the base class.
	/// </summary>
	public abstract class DatabaseSkeleton : DatabaseSkeletonBase
	{
		/// <summary>
		/// Passed to EventEntry.FromDataReader for every row read.
		/// </summary>
		protected internal abstract EventState EventState { get; }

		//--------------------------------------------------------------
		#region Constructor
		//--------------------------------------------------------------
		//============================================================
		/// <summary>
		/// Initializes a new instance of the <see cref="DatabaseSkeleton"/> class.
		/// </summary>
		/// <param name="fileType">Type of schema (i.e. Events, Data, Tracker, etc.).</param>
		/// <param name="schemaVersion">Current version number of database. Used for checking schema version to determine if an upgrade is necessary.</param>
		//------------------------------------------------------------
		public DatabaseSkeleton(string fileName, string schemaType, int schemaVersion)
			: this(fileName, schemaType, schemaVersion, true) {}


		//============================================================
		/// <summary>
		/// Initializes a new instance of the <see cref="DatabaseSkeleton"/> class.
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="fileType">Type of schema (i.e. Events, Data, Tracker, etc.).</param>
		/// <param name="schemaVersion">Current version number of database. Used for checking schema version to determine if an upgrade is necessary.</param>
		/// <param name="checkSchema">Only set to false if creating a new database file.</param>
		//------------------------------------------------------------
		public DatabaseSkeleton(string fileName, string schemaType, int schemaVersion, bool checkSchema)
			: base(fileName, schemaType, schemaVersion, checkSchema)
		{ } // DatabaseSkeleton
		#endregion Constructor


		//--------------------------------------------------------------
		#region Events
		//--------------------------------------------------------------
		//============================================================
		/// <summary>
		/// Gets the events as an enumerator.
		/// </summary>
		/// <returns></returns>
		//------------------------------------------------------------
		public abstract SQLiteDataReader GetEventsReader(IAuditLogViewer logger, string filter, long displayIdOffset);


		//------------------------------------------------------------
		public IEnumerable<IEvent> GetEvents(IAuditLogViewer logger, string filter, long displayIdOffset)
		//============================================================
		{
			// The reader is disposed only when enumeration ends or the enumerator is disposed; a
			// partly read foreach still releases it.
			using (var reader = GetEventsReader(logger, filter, displayIdOffset))
			{
				// Deferred: nothing is queried until the sequence is enumerated, and each
				// enumeration runs the query again.
				while (reader.Read())
				{
					yield return EventEntry.FromDataReader(reader, EventState);
				}
			}
		} // GetEvents
		#endregion Events


		//--------------------------------------------------------------
		#region GetField
		//--------------------------------------------------------------
		public abstract string GetData(IAuditLogViewer logger, Guid eventId);
		#endregion GetField


		//--------------------------------------------------------------
		#region Data Handling
		//--------------------------------------------------------------
		public abstract SQLiteDataReader GetStringItemsReader(IAuditLogViewer logger, string sql, string filter);
	

		//============================================================
		/// <summary>
		/// Gets a string item enumerator; does not create a new list.
		/// </summary>
		/// <param name="logger"></param>
		/// <param name="columnName"></param>
		/// <param name="filter"></param>
		/// <returns></returns>
		//------------------------------------------------------------
		public IEnumerable<string> GetStringItems(IAuditLogViewer logger, string columnName, string filter)
		//============================================================
		{
			// columnName is put into the SQL as it is, so it must be a real column name of Events.
			string sql = String.Format("select distinct({0}) from Events", columnName);

			// The filter is applied by the subclass reader; this method builds only the select
			// distinct part.
			using (var reader = GetStringItemsReader(logger, sql, filter))
			{
				while (reader.Read())
				{
					// Non-text values, including NULL, come back as null because of the as cast.
					yield return reader[columnName] as string;
				}
			}
		} // GetStringItems

        /// <summary>
        /// Takes IAuditLogger while the other members take IAuditLogViewer.
        /// </summary>
        public abstract long GetEventCount(IAuditLogger logger);
        public abstract void DeleteEvent(IAuditLogViewer logger, Guid eventId, Guid subEventId);
        #endregion Data Handling


        #region Non-Visible Events

        protected bool IsVisibleEventType(IEnumerable<SQLiteParameter> parameters)
        {
            // Parameter names are matched exactly, including the @ prefix and case.
            SQLiteParameter p = parameters.FirstOrDefault(param => param.ParameterName == "@EventType");            
            // Contains compares against the boxed parameter Value, so the stored type must match
            // the type of the list entries.
            return p == null || !NonVisibleEventTypes.Get().Contains(p.Value);            
        }

        /// <summary>
        /// Gets a list of all non-viewable events.
        /// </summary>
        /// <returns></returns>
        protected IEnumerable<IEvent> GetRawEvents(IAuditLogViewer logger)
        {
            // TemporaryDisplayId is exposed as DisplayId so EventEntry.FromDataReader can read
            // these rows in the same shape as normal events.
            string sql = "SELECT TemporaryDisplayId AS DisplayId, "
                + "EventId, SubEventId, EventType, DateTime, ObjectId, ObjectType, UserName, Comments, UniqueId, "
                + "(SELECT Count(*) FROM Data WHERE Data.EventId = Events.EventId) AS DataCount FROM Events";

            // No filter is used, so every row is returned, visible or not.
            using (var reader = SQLite.ExecuteReader(sql))
            {
                while (reader.Read())
                {
                    yield return EventEntry.FromDataReader(reader, EventState);
                }
            }
        }

        #endregion Non-Visible Events


        #region Transactions

	    /// <summary>
	    /// Call this before writes that must run inside a caller-started transaction.
	    /// </summary>
	    protected void CheckTransaction()
        {
            if (Transaction == null)
                throw new InvalidOperationException("Transaction not started.");
        }

        #endregion Transactions


    }
}
