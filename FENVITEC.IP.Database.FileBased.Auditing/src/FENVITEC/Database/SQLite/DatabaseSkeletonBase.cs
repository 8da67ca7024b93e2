using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using FENVITEC.IP;

namespace FENVITEC.Database.SQLite
{
	/// <summary>
	/// Generic auditing database for use with an auditing implementation.
	/// </summary>
	/// <remarks>
	/// All methods intended to may be used in a threaded environment.
	/// </remarks>
	public abstract class DatabaseSkeletonBase : IDisposable
	{
		/// <summary>
		/// Upper bound on how long CheckSchema keeps retrying after SQLiteException before
		/// rethrowing the last one.
		/// </summary>
		private const int schemaCheckTimeoutSeconds = 30;

		/// <summary>
		/// Only one transaction is tracked per instance; BeginTransaction throws while this is set,
		/// and Commit/Rollback clear it.
		/// </summary>
		protected SQLiteTransaction Transaction = null;

		//============================================================
		//
		//	Methods
		//
		//============================================================
		#region Methods
		/// <summary>
		/// Closes the database file and frees resources.
		/// </summary>
		//------------------------------------------------------------
		public virtual void Dispose()
		//============================================================
		{
			// Setting SQLite to null makes a second Dispose call a no-op.
			if (SQLite != null)
			{
				SQLite.Dispose();
				SQLite = null;
			}
		} // Dispose


		//============================================================
		/// <summary>
		/// Optimizes and/or reduces the size of the database file.
		/// </summary>
		//------------------------------------------------------------
		public void Vacuum()
		//============================================================
		{
			// Runs outside any transaction passed in, so call it only when Transaction is null.
			SQLite.ExecuteNonQuery("vacuum");
		} // Vacuum


		//============================================================
		/// <summary>
		/// Begins a transaction.
		/// </summary>
		//------------------------------------------------------------
		public DbTransaction BeginTransaction()
		//============================================================
		{
			// Nested transactions are refused; use BeginTransactionIfNeeded when a caller may
			// already hold one.
			if (Transaction != null)
				throw new InvalidOperationException("Previous transaction has not been committed.");

			// The returned object is also kept in Transaction, so finish it through
			// CommitTransaction or RollbackTransaction so that the field is cleared.
			return Transaction = SQLite.BeginTransaction();
		} // BeginTransaction


		//============================================================
		/// <summary>
		/// Begins a transaction only if one doesn't already exist.
		/// </summary>
		/// <returns>True if a new transaction was started, otherwise false.</returns>
		//------------------------------------------------------------
		public bool BeginTransactionIfNeeded()
		//============================================================
		{
			// Returns false when a transaction is already open, so only the caller that got true
			// should commit or roll back.
			if (Transaction != null)
				return false;

			Transaction = SQLite.BeginTransaction();
			return true;
		} // BeginTransactionIfNeeded


		//============================================================
		/// <summary>
		/// Commits a previously-started transaction.
		/// </summary>
		//------------------------------------------------------------
		public void CommitTransaction()
		//============================================================
		{
			// Without an open transaction this does nothing and throws nothing.
			if (Transaction == null)
				return;

			// Transaction is set to null only after the commit succeeds; if the commit throws, the
			// field still holds the transaction.
			SQLite.CommitTransaction(Transaction);
			Transaction.Dispose();
			Transaction = null;
		} // CommitTransaction


		//============================================================
		/// <summary>
		/// Rolls back a transaction due to an error or other failure.
		/// </summary>
		//------------------------------------------------------------
		public void RollbackTransaction()
		//============================================================
		{
			// Without an open transaction this does nothing and throws nothing.
			if (Transaction == null)
				return;

			SQLite.RollbackTransaction(Transaction);
			Transaction.Dispose();
			Transaction = null;
		} // RollbackTransaction
		#endregion Methods


		//============================================================
		//
		//	Properties
		//
		//============================================================
		#region Properties
		public string FileName { get; private set; }


		/// <summary>
		/// Becomes null after Dispose; every method that uses it will then fail.
		/// </summary>
		protected internal SQLiteHelper SQLite { get; private set; }
		#endregion Properties


		//============================================================
		//
		//	Construction
		//
		//============================================================
		#region Construction
		/// <summary>
		/// Opens the database for file, or create it if it doesn't exist.
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="schemaType">Type of schema (i.e. Events, Data, Tracker, etc.).</param>
		/// <param name="schemaVersion">Current version number of database. Used for checking schema version to determine if an upgrade is necessary.</param>
		//------------------------------------------------------------
		public DatabaseSkeletonBase(string fileName, string schemaType, int schemaVersion)
			: this(fileName, schemaType, schemaVersion, true) {}
		
		/// <summary>
		/// Opens the database for file, or create it if it doesn't exist.
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="schemaType">Type of schema (i.e. Auditing, Data, Tracker, etc.).</param>
		/// <param name="schemaVersion">Current version number of database. Used for checking schema version to determine if an upgrade is necessary.</param>
		/// <param name="checkSchema">Only set to false if creating a new database file.</param>
		//------------------------------------------------------------
		public DatabaseSkeletonBase(string fileName, string schemaType, int schemaVersion, bool checkSchema)
		//============================================================
		{
			FileName = fileName;
			// The helper is created before the schema check because CheckSchema runs its queries
			// through it.
			SQLite = new SQLiteHelper(FileName);

			// With checkSchema false, no Schema row is read or written, so callers get no version
			// protection.
			if (checkSchema)
				CheckSchema(schemaType, schemaVersion);
		} // DatabaseSkeletonBase
		#endregion Construction


		//============================================================
		/// <summary>
		/// Determines the state of the schema.
		/// </summary>
		/// <param name="schemaType">Expected schema type.</param>
		/// <param name="schemaVersion">Expected schema version.</param>
		/// <returns>Tuple containing SchemaState and database's current schemaVersion value (or 0 if schema doesn't exist).</returns>
		//------------------------------------------------------------
		private Tuple<SchemaState, int> GetSchemaState(string schemaType, int schemaVersion)
		//============================================================
		{
			// Tests whether the Schema table exists, so a new empty file can be told apart from
			// one with the wrong type.
			var table = SQLite.ExecuteScalar<string>("SELECT name FROM sqlite_master WHERE type='table' AND name='Schema'");

			// ExecuteScalar returns null or empty when the table is missing, which means no schema
			// yet.
			if (!String.IsNullOrEmpty(table))
			{
				// schema version exists, compare
				var dbVersion = SQLite.ExecuteScalar<long>(String.Format("SELECT Version FROM Schema WHERE Type = '{0}'", EscapeSqlText(schemaType)));
				
				// Schema version not found or invalid
				if (dbVersion == 0)
				{
					// schema table may have been corrupted, error opening file
					throw new SQLiteException(String.Format("\"{0}\" does not appear to be a valid {1} file",
						FileName, GetType().Name));
				}
				
				// Database schema is from a later version
				if (dbVersion > schemaVersion)
				{
					// this version of the database is unsupported by this version of PhysioLogic
					throw new SQLiteException(String.Format("\"{0}\" is a {1} file from a later version of " + IpResources.ApplicationShortName,
						FileName, GetType().Name));
				}

				// Evaluate schema version
				var state = (dbVersion == schemaVersion) ? SchemaState.UpToDate : SchemaState.OutOfDate;

				// Stored versions are compared as long but returned as int; the check above
				// ensures dbVersion is not above the int schemaVersion.
				return Tuple.Create(state, (int)dbVersion);
			}
			else
			{
				// schema version does not exist in database, no schema yet exists
				return Tuple.Create(SchemaState.DoesNotExist, 0);
			}
		} // GetSchemaState


		//------------------------------------------------------------
		/// <summary>
		/// Performs any necessary schema updates.
		/// </summary>
		/// <param name="schemaType">Expected schema type.</param>
		/// <param name="schemaVersion">Latest schema version.</param>
		//------------------------------------------------------------
		protected virtual void CheckSchema(string schemaType, int schemaVersion)
		{
			// Keeps the latest SQLiteException so that it can be rethrown once the time-out is
			// reached.
			Exception exception = null;
			bool isValid = false, timeoutExpired = false;

			// Time-out in 30 seconds
			var elapsedTime = Stopwatch.StartNew();

			// The loop ends either when the schema is valid or when the time-out runs out after a
			// failure; exceptions other than SQLiteException leave it at once.
			while (!isValid && !timeoutExpired)
			{
				try
				{
					// State is read again on every pass, because another process may have created
					// or upgraded the schema meanwhile.
					var state = GetSchemaState(schemaType, schemaVersion);
					if (state.Item1 != SchemaState.UpToDate)
					{
						// Start database transaction
						using (Transaction = SQLite.BeginTransaction())
						{
							try
							{
								// UpToDate cannot reach this switch, so only the other two states
								// are handled.
								switch (state.Item1)
								{
									case SchemaState.DoesNotExist:
										CreateSchema(schemaType, schemaVersion);
										break;

									case SchemaState.OutOfDate:
										// The base UpdateSchema does nothing, so OutOfDate files
										// are marked valid unless a subclass overrides it.
										UpdateSchema(schemaVersion, state.Item1, state.Item2);
										break;
								}

								// Commit database transaction
								CommitTransaction();
								// Set only after the commit succeeds; a failed commit goes to the
								// catch below and the loop retries.
								isValid = true;
							}
							catch
							{
								// Roll back database transaction
								RollbackTransaction();
								// Rethrown so the outer catch can retry SQLiteException and let
								// any other exception out of the constructor.
								throw;
							}
						}
					}
					else
					{
						isValid = true;
					}
				}
				catch(SQLiteException schemaChangedException)
				{
					// File changed by other process; try check again until time-out
					exception = schemaChangedException;
					// Time-out is checked only after a failure, so the loop retries with no delay
					// until 30 seconds have passed.
					timeoutExpired = elapsedTime.Elapsed.TotalSeconds >= schemaCheckTimeoutSeconds;
				}
			}
			// A pass that ends with isValid true never throws, even if earlier passes failed.
			if (timeoutExpired && exception != null)
				throw exception;
		} // CheckSchema


		//------------------------------------------------------------
		private void CreateSchema(string schemaType, int schemaVersion)
		//------------------------------------------------------------
		{
			// expects Transaction to be set (may not be necessary to wrap it in a transaction, not sure)
			SQLite.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS Schema (Type STRING, Version INTEGER, PRIMARY KEY (Type))", Transaction);

			// Type is the primary key, so a second insert for the same type fails with
			// SQLiteException and CheckSchema retries.
			SQLite.ExecuteNonQuery(String.Format("INSERT INTO Schema (Type, Version) VALUES ('{0}', {1})", EscapeSqlText(schemaType), schemaVersion), Transaction);

			// Runs inside the same transaction, so a failure here rolls back the Schema row as
			// well.
			CreateSpecificSchema();

			// Transaction committed in calling function
		} // CreateSchema


		//------------------------------------------------------------
		private static string EscapeSqlText(string value)
		//------------------------------------------------------------
		{
			// Doubles single quotes so the value can sit inside a '...' SQL literal; for example,
			// O'Brien becomes O''Brien.
			return value == null ? null : value.Replace("'", "''");
		} // EscapeSqlText

		
		/// <summary>
		/// Receives the target version, the state and the stored version, such as 5, OutOfDate and
		/// 3, and runs inside the open Transaction.
		/// </summary>
		protected virtual void UpdateSchema(int schemaVersion, SchemaState state, int currentVersion)
		{}

		/// <summary>
		/// Called inside the schema-creation transaction; it should pass Transaction to its
		/// commands.
		/// </summary>
		protected abstract void CreateSpecificSchema();
	}
}
