// Stand-in for SQL Server Compact's SqlCeEngine (see SqlCeConnection.cs): compacting is SQLite's
// VACUUM.
namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Makes the empty database file; an existing file is refused.
        /// </summary>
        public void CreateDatabase()
        {
            string file = SqlCeConnection.DataSourceOf(connectionString);
            if (IO.File.Exists(file))
                throw new InvalidOperationException("The database file already exists: " + file);
            SqlCeConnection.RefuseEncryption(connectionString);
            System.Data.SQLite.SQLiteConnection.CreateFile(file);
        }

        /// <summary>The engine holds no connection between calls.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Rewrites the database without its free space: in place when the destination names no
        /// other file, else into the destination's file.
        /// </summary>
        public void Compact(string destConnectionString)
        {
            string target = string.IsNullOrEmpty(destConnectionString) ? "" : SqlCeConnection.DataSourceOf(destConnectionString);
            if (target.Length > 0)
                SqlCeConnection.RefuseEncryption(destConnectionString);
            using (var connection = new SqlCeConnection(connectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    bool inPlace = target.Length == 0 || string.Equals(IO.Path.GetFullPath(target), IO.Path.GetFullPath(connection.DataSource), StringComparison.OrdinalIgnoreCase);
                    command.CommandText = inPlace ? "VACUUM" : "VACUUM INTO @target";
                    if (!inPlace)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@target";
                        parameter.Value = target;
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
