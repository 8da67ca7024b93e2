// Stand-in for SqlCeBulkCopy of the ErikEJ.SqlCe bulk-copy library, which no registry serves: it
// writes a DataTable's rows into a table of a SQL Server Compact database (the stand-in in
// stubs/System.Data.SqlServerCe), one parameterised INSERT a row, in one transaction.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

namespace ErikEJ.SqlCe
{
    public class SqlCeBulkCopy
    {
        private readonly SqlCeConnection connection;

        public SqlCeBulkCopy(string connectionString)
        {
            connection = new SqlCeConnection(connectionString);
            ColumnMappings = new SqlCeBulkCopyColumnMappingCollection();
        }

        /// <summary>Rows written in one go; all of a table's rows go in one transaction here.</summary>
        public int BatchSize { get; set; }

        public string DestinationTableName { get; set; }

        public SqlCeBulkCopyColumnMappingCollection ColumnMappings { get; private set; }

        /// <summary>Each mapped source column goes into its destination column; with no mappings, each column into the one of its name.</summary>
        public void WriteToServer(DataTable table)
        {
            var mappings = ColumnMappings.Count > 0 ? ColumnMappings.ToList()
                : table.Columns.Cast<DataColumn>().Select(c => new SqlCeBulkCopyColumnMapping(c.ColumnName, c.ColumnName)).ToList();
            if (connection.State != ConnectionState.Open)
                connection.Open();
            using (var transaction = connection.BeginTransaction())
            using (var command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", DestinationTableName,
                    string.Join(", ", mappings.Select(m => "[" + m.DestinationColumn + "]")),
                    string.Join(", ", mappings.Select((m, i) => "@p" + i)));
                for (int i = 0; i < mappings.Count; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    command.Parameters.Add(parameter);
                }
                foreach (DataRow row in table.Rows)
                {
                    for (int i = 0; i < mappings.Count; i++)
                        command.Parameters[i].Value = row[mappings[i].SourceColumn];
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        public void Close()
        {
            connection.Close();
        }
    }

    public class SqlCeBulkCopyColumnMapping
    {
        public SqlCeBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
        {
            SourceColumn = sourceColumn;
            DestinationColumn = destinationColumn;
        }

        public string SourceColumn { get; private set; }

        public string DestinationColumn { get; private set; }
    }

    public class SqlCeBulkCopyColumnMappingCollection : List<SqlCeBulkCopyColumnMapping>
    {
        public void Add(string sourceColumn, string destinationColumn)
        {
            Add(new SqlCeBulkCopyColumnMapping(sourceColumn, destinationColumn));
        }
    }
}
