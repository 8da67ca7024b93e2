using System;
using System.Data.SQLite;

namespace FENVITEC.Database.SQLite
{
	/// <summary>
	/// One open connection to a SQLite file, created when missing, with the plain command calls
	/// that the auditing databases make on it.
	/// </summary>
	public class SQLiteHelper : IDisposable
	{
		private SQLiteConnection connection;

		public SQLiteHelper(string fileName)
		{
			connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = fileName }.ToString());
			connection.Open();
		}

		private SQLiteCommand NewCommand(string sql, SQLiteTransaction transaction, SQLiteParameter[] parameters)
		{
			var command = new SQLiteCommand(sql, connection, transaction);
			command.Parameters.AddRange(parameters);
			return command;
		}

		/// <summary>The first column of the first row; default(T) when there is no row or it is NULL.</summary>
		public T ExecuteScalar<T>(string sql, params SQLiteParameter[] parameters)
		{
			using (var command = NewCommand(sql, null, parameters))
			{
				object value = command.ExecuteScalar();
				if (value == null || value is DBNull)
					return default(T);
				return value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T));
			}
		}

		public int ExecuteNonQuery(string sql)
		{
			return ExecuteNonQuery(sql, null);
		}

		public int ExecuteNonQuery(string sql, SQLiteTransaction transaction, params SQLiteParameter[] parameters)
		{
			using (var command = NewCommand(sql, transaction, parameters))
				return command.ExecuteNonQuery();
		}

		/// <summary>The command is released when the caller closes the reader.</summary>
		public SQLiteDataReader ExecuteReader(string sql, params SQLiteParameter[] parameters)
		{
			using (var command = NewCommand(sql, null, parameters))
				return command.ExecuteReader();
		}

		public SQLiteTransaction BeginTransaction()
		{
			return connection.BeginTransaction();
		}

		public void CommitTransaction(SQLiteTransaction transaction)
		{
			transaction.Commit();
		}

		public void RollbackTransaction(SQLiteTransaction transaction)
		{
			transaction.Rollback();
		}

		public void Dispose()
		{
			if (connection != null)
			{
				connection.Dispose();
				connection = null;
			}
		}
	}

	/// <summary>How a database file's schema stands against the version the code expects.</summary>
	public enum SchemaState
	{
		DoesNotExist,
		OutOfDate,
		UpToDate
	}
}
