// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe), which no registry serves. A
// database file is a SQLite file reached through System.Data.SQLite; connection strings keep the
// SQL Server Compact form ("Data Source=file.sdf;Max Database Size=...;Password=..."). It keeps no
// encrypted files: a connection string with a password does not open.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = "";
        private SQLiteConnection inner = new SQLiteConnection();

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SQLiteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                inner.Dispose();
                // Only Data Source is passed on to SQLite, so Max Database Size and any other SQL
                // Server Compact keyword has no effect here, whereas SQL Server Compact applies
                // them.
                inner = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = DataSourceOf(connectionString) }.ToString());
            }
        }

        /// <summary>The database file.</summary>
        public override string DataSource
        {
            get { return DataSourceOf(connectionString); }
        }

        /// <summary>A file holds one database, which has no name of its own.</summary>
        public override string Database
        {
            get { return ""; }
        }

        public override string ServerVersion
        {
            // Gives the SQLite library's version string, not the SQL Server Compact version that
            // the real connection reports.
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void Open()
        {
            RefuseEncryption(connectionString);
            inner.Open();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner.State == ConnectionState.Closed)
                return;
            inner.Close();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("A SQL Server Compact connection has one database: its file.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(inner.CreateCommand(), this);
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return SqlCeProviderFactory.Instance; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                inner.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static string DataSourceOf(string connectionString)
        {
            object value;
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return builder.TryGetValue("Data Source", out value) ? Convert.ToString(value).Trim() : "";
        }

        /// <summary>A password asks for an encrypted file, which SQLite here does not keep.</summary>
        internal static void RefuseEncryption(string connectionString)
        {
            object value;
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            if (builder.TryGetValue("Password", out value) && !string.IsNullOrEmpty(Convert.ToString(value)))
                throw new NotSupportedException("Encrypted databases are not supported: " + DataSourceOf(connectionString));
        }
    }

    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        private readonly SQLiteCommand inner;
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
            : this(new SQLiteCommand(commandText, connection.Inner), connection)
        {
        }

        internal SqlCeCommand(SQLiteCommand inner, SqlCeConnection connection)
        {
            this.inner = inner;
            this.connection = connection;
        }

        public override string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return inner.DesignTimeVisible; }
            set { inner.DesignTimeVisible = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlCeConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlCeTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        protected override DbParameter CreateDbParameter()
        {
            // Gives a SQLiteParameter rather than the SqlCeParameter that SQL Server Compact
            // creates.
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The reader is SQLite's data reader, not a SqlCeDataReader as in SQL Server Compact.
            return inner.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        public object Clone()
        {
            return new SqlCeCommand((SQLiteCommand)inner.Clone(), connection) { transaction = transaction };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;

        internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SQLiteTransaction Inner { get; private set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand(new SQLiteCommand(), null);
        }

        public override DbParameter CreateParameter()
        {
            return new SQLiteParameter();
        }
    }
}
