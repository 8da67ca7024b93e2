/*
 * Moves lists of entities into SQL Server in bulk over one connection, which is opened in the
 * constructor. Inserts stream straight into the target table. Updates and deletes first bulk-copy
 * the rows into a new empty global temp table shaped like the target, then run one set-based
 * UPDATE or DELETE that joins the temp table on ID. GetUpdateItemsIds uses the same temp-table
 * pattern with the composite key columns to find which entities already exist in the table. Every
 * command and bulk copy passes _sqlTransaction, so StartTransaction must come before the writes if
 * they are to be committed or rolled back together.
 */
using System;
using Callemex.Entities;
using System.Data.SqlClient;
using System.Collections.Generic;
using Callemex.Data.Objects;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using GARRALIN.Kingdom.POCO;
using Borehole = Callemex.Entities.Borehole;

namespace Callemex.Bulk
{
    internal class BulkSaveSql : BulkSave, IDisposable
    {
        /// <summary>
        /// Stays null until StartTransaction, and a null transaction makes commands and bulk copies
        /// run on their own outside any transaction.
        /// </summary>
        private SqlTransaction _sqlTransaction = null;
        private SqlConnection _sqlConnection = null;
        /// <summary>
        /// By default SqlBulkCopy skips check constraints and insert triggers on the destination;
        /// these flags turn both back on for every bulk copy made with this option.
        /// </summary>
        private static SqlBulkCopyOptions garralinSdkbBulkCopyOption = SqlBulkCopyOptions.CheckConstraints | SqlBulkCopyOptions.FireTriggers;
        /// <summary>
        /// Seconds, used both as BulkCopyTimeout and CommandTimeout; 600 is ten minutes.
        /// </summary>
        internal static readonly int _timeout = 600;

        /// <summary>
        /// Takes the connection string from the base class and leaves _tableColumnDictionary to
        /// SetUpTableColumnDictionary, which falls back to the project's dictionary when it is
        /// null.
        /// </summary>
        public BulkSaveSql(IKingdomInternal kingdom, KingdomContext pocoContext)
            : base(kingdom, pocoContext)
        {
            Intialize(_connectionString);
        }

        public BulkSaveSql(string connectionString, Dictionary<Tuple<string, string>, string> tableColumnDictionary)
            : base(connectionString)
        {
            // Must be assigned before Intialize, because SetUpTableColumnDictionary reads it and
            // skips the schema query when it already has entries.
            _tableColumnDictionary = tableColumnDictionary;
            Intialize(connectionString);
        }

        private void Intialize(string connectionString)
        {
            _sqlConnection = new SqlConnection(connectionString);
            _sqlConnection.Open();
            // Runs after Open because it may query INFORMATION_SCHEMA on this same connection.
            SetUpTableColumnDictionary();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._sqlConnection != null)
                    this._sqlConnection.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// First throws InvalidOperationException on an empty sequence, so callers must pass at
        /// least one entity.
        /// </summary>
        protected override string DbTableName(IEnumerable<CallemexEntity> entities)
        {
            var entity = entities.First();
            return entity.DBTableName;
        }
        #region Bulk insert entities        
        /// <summary>
        /// Each entity attribute is mapped to the schema's exact column spelling through the
        /// upper-cased (table, column) key. For example, table "Wells" with the pair ("Name",
        /// "well_name") looks up ("WELLS", "WELL_NAME") and maps Name to the stored spelling. A
        /// column missing from the dictionary throws KeyNotFoundException before any rows are
        /// written.
        /// </summary>
        internal override void BulkInsertEntities(string tableName, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count == 0) return;
            // The first entity supplies the column pairs and the data reader for the whole list,
            // so every entity in the list must share that mapping.
            var entity = entities.First();
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_sqlConnection, garralinSdkbBulkCopyOption, _sqlTransaction))
            {
                bulkCopy.DestinationTableName = tableName;
                bulkCopy.BulkCopyTimeout = _timeout;
                Dictionary<String, String> dictDBAttributeColumnPairs = entity.DBAttributeColumnPairs;
                foreach (var item in dictDBAttributeColumnPairs)
                {
                    var pair = new Tuple<string, string>(tableName.ToUpperInvariant(), item.Value.ToUpperInvariant());
                    string column = _tableColumnDictionary[pair];
                    bulkCopy.ColumnMappings.Add(item.Key, column); //add columns mapping between database and entity	
                }
                var listEntities = new ReadOnlyCollection<ICallemexEntity>(entities.Select(t => t as ICallemexEntity).ToList());
                IDataReader _reader = entity.CreateDataReader(listEntities);
                bulkCopy.WriteToServer(_reader);
            }
        }
        #endregion
        #region BulkUpdateEntities
        internal override void BulkUpdateEntities(string tableName, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count == 0) return;
            // When none of the modified properties map to DB columns, the method returns before
            // creating a temp table, which also keeps BuildUpdateCommandText from ever getting an
            // empty column list.
            List<string> modifiedPropertiesList = GetMaxCommonModifiedPropertiesList(entities);
            var modifiedMappedDBColumnList = GetModifiedMappedDBColumnList(entities, modifiedPropertiesList);
            if (modifiedMappedDBColumnList.Count == 0)
                return;
            CallemexEntity entity = entities.First();
            // GetTempTableName has already replaced the characters, so this second pass leaves the
            // name unchanged.
            String tempTableName = ReplaceUnhandleChars(GetTempTableName());
            // The temp table gets only the modified columns. The UPDATE later joins on ID, so that
            // column list must include ID.
            CreateTempTable(_sqlConnection, _sqlTransaction, tableName, tempTableName, GetModifiedDBColumns(modifiedMappedDBColumnList));
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_sqlConnection, garralinSdkbBulkCopyOption, _sqlTransaction))
            {
                bulkCopy.DestinationTableName = tempTableName;
                bulkCopy.BulkCopyTimeout = _timeout;
                Dictionary<String, String> modifiedDictDBAttributeColumnPairs = GetModifiedDBAttributeColumnPairs(entities, modifiedPropertiesList);
                foreach (KeyValuePair<String, String> item in modifiedDictDBAttributeColumnPairs)
                {
                    // These pairs go in as given and are not passed through
                    // _tableColumnDictionary, unlike the mappings in BulkInsertEntities.
                    bulkCopy.ColumnMappings.Add(item.Key, item.Value); //add columns mapping between database and entity	
                }
                var listEntities = new ReadOnlyCollection<ICallemexEntity>(entities.Select(t => t as ICallemexEntity).ToList());
                IDataReader _reader = entity.CreateDataReader(listEntities);
                bulkCopy.WriteToServer(_reader);
                // Runs only after WriteToServer has filled the temp table, because the UPDATE
                // reads its values from that table.
                UpdateTable(tableName, tempTableName, modifiedMappedDBColumnList);
            }
        }
        #endregion BulkUpdateEntities

        #region BulkDeleteEntities

        /// <summary>
        /// The temp table holds only the ID column; the entity property "Id" feeds it, and the
        /// DELETE then removes every target row whose ID appears there.
        /// </summary>
        internal override void BulkDeleteEntities(string tableName, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count == 0) return;
            CallemexEntity entity = entities.First();
            String tempTableName = ReplaceUnhandleChars(GetTempTableName());
            CreateTempTable(_sqlConnection, _sqlTransaction, tableName, tempTableName, "ID");
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_sqlConnection, garralinSdkbBulkCopyOption, _sqlTransaction))
            {
                bulkCopy.DestinationTableName = tempTableName;
                bulkCopy.BulkCopyTimeout = _timeout;
                bulkCopy.ColumnMappings.Add("Id", "ID");
                var listEntities = new ReadOnlyCollection<ICallemexEntity>(entities.Select(t => t as ICallemexEntity).ToList());
                IDataReader _reader = entity.CreateDataReader(listEntities);
                bulkCopy.WriteToServer(_reader);
                DeleteRecords(tableName, tempTableName);
            }
        }
        #endregion
        #region Query
        /// <summary>
        /// Returns an open reader. Unless MARS is enabled on the connection, the caller must close
        /// it before any other command runs on this connection.
        /// </summary>
        internal override IDataReader RunSqlQuery(string sql)
        {
            SqlCommand command = _sqlConnection.CreateCommand();
            command.Transaction = _sqlTransaction;
            command.CommandText = sql;
            command.CommandTimeout = _timeout;
            return command.ExecuteReader();
        }
        #endregion
        #region Operate Methods
        /// <summary>
        /// Despite the parameter name, this receives the mapped DB column names from
        /// BulkUpdateEntities.
        /// </summary>
        private void UpdateTable(String targetTable, String sourceTable, IEnumerable<string> modifiedPropertiesList)
        {
            SqlCommand command = _sqlConnection.CreateCommand();
            command.Transaction = _sqlTransaction;
            string commandText = BuildUpdateCommandText(targetTable, sourceTable, modifiedPropertiesList);
            command.CommandText = commandText;
            command.CommandTimeout = _timeout;
            command.ExecuteNonQuery();
        }

        private void DeleteRecords(String targetTable, String sourceTable)
        {
            SqlCommand command = _sqlConnection.CreateCommand();
            command.Transaction = _sqlTransaction;
            string commandText = BuildDeleteCommandText(targetTable, sourceTable);
            command.CommandText = commandText;
            command.CommandTimeout = _timeout;
            command.ExecuteNonQuery();
        }

        #endregion
        #region Helper function

        /// <summary>
        /// For target "T", source "##TempX" and columns [A, B] this yields "UPDATE T SET T.A =
        /// ##TempX.A ,T.B = ##TempX.B  FROM ##TempX WHERE T.ID = ##TempX.ID". The comma goes only
        /// before the second and later columns.
        /// </summary>
        internal static string BuildUpdateCommandText(string targetTable, string sourceTable, IEnumerable<string> modifiedPropertiesListentity)
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("UPDATE " + targetTable + " SET ");
            bool firstRecord = true;
            foreach (string columnName in modifiedPropertiesListentity)
            {
                if (!firstRecord)
                {
                    commandText.Append(",");
                }
                commandText.Append(targetTable + ".");
                commandText.Append(columnName + " = ");
                commandText.Append(sourceTable + ".");
                commandText.Append(columnName + " ");
                firstRecord = false;
            }
            commandText.Append(" FROM ");
            commandText.Append(sourceTable);
            commandText.Append(" WHERE ");
            commandText.Append(targetTable + ".ID = ");
            commandText.Append(sourceTable + ".ID");
            return commandText.ToString();
        }

        /// <summary>
        /// For ("T", "##TempX") this yields "DELETE FROM T where T.ID in (Select ID from ##TempX)".
        /// </summary>
        internal static string BuildDeleteCommandText(string targetTable, string sourceTable)
        {
            string commandText = string.Format(CultureInfo.InvariantCulture, "DELETE FROM {0} where {0}.ID in (Select ID from {1})", targetTable, sourceTable);
            return commandText;
        }


        internal static void CreateTempTable(SqlConnection connection, SqlTransaction transaction, string sourceTableName, string tempTableName, string columns)
        {
            // WHERE 1=2 is never true, so SELECT INTO creates the table with the listed columns
            // and their types but no rows; e.g. "SELECT ID INTO ##TempX FROM T WHERE 1=2".
            string commandText = "SELECT " + columns + " INTO " + tempTableName + " FROM " + sourceTableName + " WHERE 1=2";

            using (SqlCommand destCommand = connection.CreateCommand())
            {
                destCommand.CommandText = commandText;
                destCommand.Transaction = transaction;
                destCommand.CommandTimeout = _timeout;
                destCommand.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Builds and runs ALTER TABLE ... DROP COLUMN on the given connection and transaction.
        /// </summary>
        internal static void RemoveAColumn(string tableName, String columnName, SqlConnection connection, SqlTransaction trans)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "Alter TABLE " + tableName + " Drop Column " + columnName;
                cmd.Transaction = trans;
                cmd.CommandTimeout = _timeout;
                cmd.ExecuteNonQuery();

            }

        }

        /// <summary>
        /// Turns '-' and '.' into '_', so "a-b.c" becomes "a_b_c" and the result can be used as an
        /// unquoted table name.
        /// </summary>
        internal static string ReplaceUnhandleChars(string tempTableName)
        {
            tempTableName = tempTableName.Replace('-', '_');
            tempTableName = tempTableName.Replace('.', '_');
            return tempTableName;
        }


        /// <summary>
        /// The "##" prefix makes a SQL Server global temp table. A new GUID per call gives each
        /// operation a distinct name, e.g. "##Temp" followed by 32 hex digits and four underscores.
        /// </summary>
        internal static string GetTempTableName()
        {
            return "##Temp" + ReplaceUnhandleChars(System.Guid.NewGuid().ToString());
        }
        #endregion
        #region Helper function for data sync
        /// <summary>
        /// Appends one (composite key string, ID, WellID or -1) tuple for each target row that
        /// matches an entity's composite key. It never clears updateKeyIDs, so results add to
        /// whatever the caller already holds.
        /// </summary>
        internal override void GetUpdateItemsIds(string tableName, List<CallemexEntity> entities, List<Tuple<string, int, int>> updateKeyIDs)
        {
            if (entities == null || entities.Count == 0) return;
            var entity = entities.First();
            // Exact type equality, so a subclass of Borehole takes the non-Borehole branch;
            // Borehole here is the Callemex.Entities type given by the alias.
            bool isBoreholeEntity = entities.First().GetType() == typeof(Borehole);
            String tempTableName = ReplaceUnhandleChars(GetTempTableName());
            String compositeKeyColumns = GetCompositeKeyColumns(entity);
            CreateTempTable(_sqlConnection, _sqlTransaction, tableName, tempTableName, compositeKeyColumns);
            // Adds a column to the temp table for the entity's DBCompositeKeyString and returns
            // its name, which the bulk copy and the query below both need.
            String destinationCompositeKeyColumn = AlterTabletToAddCompositeKeyColumn(tempTableName, _sqlConnection, _sqlTransaction);
            WriteCompositeKeyColumnsToTempTable(tempTableName, entities, _sqlConnection, destinationCompositeKeyColumn, _sqlTransaction);
            using (SqlCommand cmd = _sqlConnection.CreateCommand())
            {
                cmd.Transaction = _sqlTransaction;
                cmd.CommandText = BuildQueryExistedItemsCommandText(tableName, tempTableName, entity, destinationCompositeKeyColumn);
                cmd.CommandTimeout = _timeout;
                using (SqlDataReader existedItemsReader = cmd.ExecuteReader())
                {
                    while (existedItemsReader.Read())
                    {
                        // Column order follows BuildQueryExistedItemsCommandText: ID first, WellID
                        // second only for Borehole, and the key string last, so FieldCount - 1 is
                        // the key in both cases.
                        var keyIds = isBoreholeEntity ?
                                    new Tuple<string, int, int>(
                                        existedItemsReader[existedItemsReader.FieldCount - 1].ToString(),
                                        Convert.ToInt32(existedItemsReader[0], CultureInfo.InvariantCulture),
                                        Convert.ToInt32(existedItemsReader[1], CultureInfo.InvariantCulture)) :
                                    new Tuple<string, int, int>(
                                        existedItemsReader[existedItemsReader.FieldCount - 1].ToString(),
                                        Convert.ToInt32(existedItemsReader[0], CultureInfo.InvariantCulture), -1);
                        updateKeyIDs.Add(keyIds);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other bulk copies, this uses default options and no transaction, and maps
        /// only "Id" to "ID".
        /// </summary>
        internal static void WriteIdsToTempTable(string tempTable, IEnumerable<CallemexEntity> entities, SqlConnection connection)
        {
            if (entities == null || !entities.Any()) return;
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
            {
                bulkCopy.DestinationTableName = tempTable;
                bulkCopy.BulkCopyTimeout = _timeout;
                var entity = entities.First();
                var listEntities = new ReadOnlyCollection<ICallemexEntity>(entities.Select(t => t as ICallemexEntity).ToList());
                IDataReader _reader = entity.CreateDataReader(listEntities);
                // Clearing the mappings means only the columns added next are copied, instead of
                // mapping by ordinal.
                bulkCopy.ColumnMappings.Clear();
                bulkCopy.ColumnMappings.Add("Id", "ID");
                bulkCopy.WriteToServer(_reader);
            }
        }

        internal static void WriteCompositeKeyColumnsToTempTable(string tempTable, List<CallemexEntity> entities, SqlConnection connection, String compositeKeyColumnName, SqlTransaction sqlTransaction)
        {
            if (entities == null || entities.Count == 0) return;
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, garralinSdkbBulkCopyOption, sqlTransaction))
            {
                bulkCopy.DestinationTableName = tempTable;
                bulkCopy.BulkCopyTimeout = _timeout;
                var entity = entities.First();
                var listEntities = new ReadOnlyCollection<ICallemexEntity>(entities.Select(t => t as ICallemexEntity).ToList());
                IDataReader _reader = entity.CreateDataReader(listEntities);
                bulkCopy.ColumnMappings.Clear();
                var pairs = entity.DBCompositeKeyAttributeColumnPairs;
                foreach (var pair in pairs)
                {
                    bulkCopy.ColumnMappings.Add(pair.Key, pair.Value);
                }
                // The entity's DBCompositeKeyString value fills the column that
                // AlterTabletToAddCompositeKeyColumn added.
                bulkCopy.ColumnMappings.Add("DBCompositeKeyString", compositeKeyColumnName);
                bulkCopy.WriteToServer(_reader);
            }
        }

        /// <summary>
        /// Builds a SELECT that inner-joins the temp table to the target on every composite key
        /// pair, with each pair's test wrapped in parentheses and joined by AND.
        /// </summary>
        internal static String BuildQueryExistedItemsCommandText(String tableName, String tempTable, CallemexEntity entity, String compositeKeyColumnName)
        {
            var compositeKeyPairs = entity.DBCompositeKeyAttributeColumnPairs;
            StringBuilder commandText = new StringBuilder();
            // When tableName contains "SELECT", the column references use MyTempViewName while the
            // FROM clause uses tableName unchanged, so such a tableName must carry that alias
            // itself.
            string dbTableName = tableName.Contains("SELECT") ? MyTempViewName : tableName;
            commandText.Append("Select " + dbTableName + ".ID ");
            bool isBoreholeEntity = entity.GetType() == typeof(Borehole);
            if (isBoreholeEntity)
            {
                commandText.Append(", " + dbTableName + ".WellID ");
            }
            commandText.Append(", " + tempTable + "." + compositeKeyColumnName);
            commandText.Append(" From " + tempTable + " inner join " + tableName + " on ");
            int pairIndex = 0;
            foreach (var pair in compositeKeyPairs)
            {
                // An entity-supplied match criterion writes its own join test in place of the
                // default equality.
                var matchCriteria = entity.GetMatchCriteria(pair.Key);
                if (matchCriteria != null)
                    matchCriteria.FromCriteria(dbTableName, tempTable, commandText, pair.Value, pair.Value);
                else
                {
                    commandText.Append(" ( ");
                    commandText.Append(dbTableName + "." + pair.Value + " = " + tempTable + "." + pair.Value);
                    var iType = entity.GetType().GetProperty(compositeKeyPairs.ElementAt(pairIndex).Key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).PropertyType;
                    // SQL '=' is never true for NULL, so key properties that are nullable value
                    // types or strings and not required as natural keys also match NULL to NULL.
                    // E.g. "( T.Name = ##TempX.Name Or (T.Name IS NULL and ##TempX.Name IS NULL )
                    // )". GetProperty must find the property, or PropertyType throws
                    // NullReferenceException.
                    if (!entity.IsNaturalKeyRequired(compositeKeyPairs.ElementAt(pairIndex).Key) && ((iType.IsGenericType && iType.GetGenericTypeDefinition() == typeof(Nullable<>)) || (!iType.IsGenericType && String.Compare(iType.FullName, "System.String", StringComparison.OrdinalIgnoreCase) == 0)))
                    {
                        commandText.Append(" Or (" + dbTableName + "." + pair.Value + " IS NULL and " + tempTable + "." + pair.Value + " IS NULL )");
                    }
                    commandText.Append(" ) ");
                }
                // Adds AND between pairs but not after the last one; pairIndex advances in both
                // branches so this count stays in step.
                if (pairIndex < compositeKeyPairs.Count() - 1)
                    commandText.Append(" AND ");
                pairIndex++;
            }

            return commandText.ToString();
        }
        #endregion
        #region Transaction
        internal override void StartTransaction()
        {
            // Replaces any earlier transaction reference; the connection must still be open, so
            // this cannot follow CommitTransaction or RollbackTransaction.
            _sqlTransaction = _sqlConnection.BeginTransaction();
        }

        internal override void CommitTransaction()
        {
            // Without a started transaction this returns without touching the connection.
            if (_sqlTransaction == null) return;
            _sqlTransaction.Commit();
            // Closing here ends this object's usefulness, since only the constructor opens the
            // connection.
            _sqlConnection.Close();
        }

        internal override void RollbackTransaction()
        {
            // Unlike CommitTransaction, there is no null check, so this needs StartTransaction to
            // have run.
            _sqlTransaction.Rollback();
            _sqlConnection.Close();
        }
        internal override void OnlyRollbackTransaction()
        {
            // Leaves the connection open, unlike RollbackTransaction.
            _sqlTransaction.Rollback();
        }
        #endregion
        #region private methods
        private void SetUpTableColumnDictionary()
        {
            // Takes the project's dictionary when none was supplied; a dictionary that already has
            // entries skips the schema query below.
            if (_tableColumnDictionary == null)
            {
                IProjectInternal project = ((IKingdom)Kingdom).Project as IProjectInternal;
                _tableColumnDictionary = project.TableColumnDictionary;
            }
            if (_tableColumnDictionary.Count > 0)
                return;
            // The _prepend filter has its single quotes doubled for the LIKE literal; e.g.
            // _prepend "ABC" gives "WHERE TABLE_NAME like 'ABC%' ORDER BY TABLE_NAME".
            string sql = string.IsNullOrWhiteSpace(_prepend) ?
                "ORDER BY TABLE_NAME" :
                "WHERE TABLE_NAME like '" + _prepend.Replace("'", "''") + "%' ORDER BY TABLE_NAME";
            sql = "SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS " + sql;
            // Called from the constructor before StartTransaction, so this query runs with a null
            // transaction.
            var reader = RunSqlQuery(sql);
            while (reader.Read())
            {
                string tableName = reader["TABLE_NAME"].ToString();
                string columnName = reader["COLUMN_NAME"].ToString();
                Tuple<string, string> tablecloumnPair = new Tuple<string, string>(tableName.ToUpperInvariant(), columnName.ToUpperInvariant());
                // Keys are upper-cased, so the same table and column names that differ only in
                // case, or that repeat across schemas, keep only the first spelling read.
                if (!_tableColumnDictionary.ContainsKey(tablecloumnPair))
                    _tableColumnDictionary.Add(tablecloumnPair, columnName);
            }
            // The reader must be closed before any later command can run on this connection.
            reader.Close();
        }
        #endregion
    }
}
