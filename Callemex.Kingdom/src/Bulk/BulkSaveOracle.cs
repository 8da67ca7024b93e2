/*
 * Saves batches of entities to an Oracle database through the managed Oracle driver, which
 * DynInvoker loads by name at runtime and which is then used through ADO.NET interfaces. Inserts,
 * updates and deletes each copy entity property values into a DataTable typed from the entity's
 * property types. Each then sends the whole table in one command with Oracle array binding, where
 * every parameter holds an array of one value per row. Existing rows are found by writing
 * natural-key values to a temp table, joining it to the target table or view, and reading back
 * IDs. All commands share one connection and an optional transaction, and StartTransaction must
 * run before Commit or Rollback.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Callemex.Entities;
using GARRALIN.Kingdom.POCO;
using System.Linq;
using Callemex.Entities.Properties;
using System.Reflection;
using System.Data.Common;
using System.Globalization;
using Callemex.Data.Objects;

using Borehole = Callemex.Entities.Borehole;

namespace Callemex.Bulk
{
    /// <summary>
    /// Oracle implementation of BulkSave. It owns a single connection, which Dispose closes.
    /// </summary>
    internal class BulkSaveOracle : BulkSave, IDisposable
    {
        /// <summary>
        /// The shared connection. It is null until GetDBConnection creates it, and it is set back
        /// to null when an open fails or after RollbackTransaction, so the next GetDBConnection
        /// builds a new one.
        /// </summary>
        private IDbConnection _DBConnection;
        /// <summary>
        /// Base name of the scratch table that holds natural-key rows. GetUpdateItemsIds passes it
        /// through GetTableOrViewWithPrepend with _prepend.
        /// </summary>
        private const string _TempTableName = "T_PRJENTITYNATURALKEY";
        /// <summary>
        /// Temp-table column that receives each entity's DBCompositeKeyString value. It is copied
        /// through the join so that returned IDs can be matched back to entities.
        /// </summary>
        private const string _CompositeKeyString_TableColumnName = "IDENTIFIER";
        /// <summary>
        /// Entity property read to fill the temp-table IDENTIFIER column.
        /// </summary>
        private const string _DBCompositeKeyString_entityColumnName = "DBCompositeKeyString";
        /// <summary>
        /// Creates Oracle driver objects by type name, so the class needs no compile-time reference
        /// to the driver.
        /// </summary>
        private DynInvoker _invoker = null;

        /// <summary>
        /// Transaction attached to every command. It is null outside
        /// StartTransaction/Commit/Rollback, and commands given null run without a transaction.
        /// </summary>
        private IDbTransaction _oracleTransaction = null;

        public BulkSaveOracle(IKingdomInternal kingdom, GARRALIN.Kingdom.POCO.KingdomContext pocoContext)
            : base(kingdom, pocoContext)
        {
            Initialize();
        }

        /// <summary>
        /// Initialize reads _connectionString, so the field is assigned before that call.
        /// </summary>
        public BulkSaveOracle(string connectionString)
            : base(connectionString)
        {
            _connectionString = connectionString;
            Initialize();
        }

        /// <summary>
        /// Loads the driver, rewrites the connection string and opens the connection. Any failure
        /// here, including a connection string with fewer than three segments, is replaced by a
        /// NotSupportedException and the inner exception is not kept.
        /// </summary>
        private void Initialize()
        {
            try
            {
                _invoker = new DynInvoker("Oracle.ManagedDataAccess");
                _connectionString = GetOracleConnectionString(_connectionString);
                GetDBConnection();
            }
            catch (Exception)
            {
                throw new NotSupportedException("Cannot connect to Oracle to save the data. The problem may be with the Oracle driver installation. Please contact Contoso Customer Care.");
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_DBConnection != null)
                    _DBConnection.Close();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Opens only a closed connection, so calling it on an already open connection does
        /// nothing. After each real open it sets the session to linguistic, case-insensitive binary
        /// comparison, which makes string equality in later joins and WHERE clauses ignore case.
        /// </summary>
        private void OpenDBConnection()
        {
            try
            {
                if (_DBConnection.State == ConnectionState.Closed)
                {
                    _DBConnection.Open();
                    using (IDbCommand cmdSetNLS = _DBConnection.CreateCommand())
                    {
                        cmdSetNLS.CommandText = "ALTER SESSION SET NLS_COMP=LINGUISTIC";
                        cmdSetNLS.ExecuteNonQuery();
                        cmdSetNLS.CommandText = "ALTER SESSION SET NLS_SORT=BINARY_CI";
                        cmdSetNLS.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
                // Drops the failed connection object so that the next GetDBConnection creates a
                // fresh one instead of retrying the broken instance.
                _DBConnection = null;
                throw;
            }
        }
        /// <summary>
        /// Creates the OracleConnection on first use and then makes sure it is open. After
        /// CommitTransaction has closed it, the same object is reopened here and the session
        /// settings are applied again.
        /// </summary>
        private void GetDBConnection()
        {
            if (_DBConnection == null)
            {
                object t = _invoker.CreateInstance("OracleConnection");
                IDbConnection tt = DynInvoker.SafeCastTo<IDbConnection>(t);
                tt.ConnectionString = this._connectionString;

                _DBConnection = tt;
            }
            
            OpenDBConnection();

        }

        /// <summary>
        /// Every entity is inserted using the attribute-to-column map of the first entity, so the
        /// list is expected to hold entities of a single type. The map's keys are property names
        /// and its values are database column names.
        /// </summary>
        internal override void BulkInsertEntities(string tableName, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count == 0)
                return;
            Dictionary<string, string> columnPairs = entities.First().DBAttributeColumnPairs;
            InsertDataToDababase(tableName, entities, columnPairs);
        }

        /// <summary>
        /// Returns an open reader that the caller must close. The query runs inside the current
        /// transaction when one exists.
        /// </summary>
        internal override IDataReader RunSqlQuery(string sql) 
        {
            GetDBConnection();
            using (IDbCommand cmd = _DBConnection.CreateCommand())
            {
                cmd.Transaction = _oracleTransaction;
                cmd.CommandText = sql;
                return cmd.ExecuteReader();
            }
        }
        /// <summary>
        /// Fills the temp table from the given property/column pairs. Its columns are named by type
        /// rather than by the real column: INT1.., STRING1.., FLOAT1.., DATE1.., each with its own
        /// counter. The IDENTIFIER pair keeps its name. ColumnTriples is filled as (temp column,
        /// property name, target column) for every column except IDENTIFIER, and the join builder
        /// uses it later. Example: Name (string→NAME) and Depth (double?→DEPTH) give STRING1 and
        /// FLOAT1, with triples (STRING1, Name, NAME) and (FLOAT1, Depth, DEPTH).
        /// </summary>
        private int InsertDataToDababaseTempTable(string tempTableName, List<CallemexEntity> entities, Dictionary<string, string> columnpairs, List<Tuple<string, string, string>> ColumnTriples)
        {
            CallemexEntity entity = entities.First();
            using (DataTable dataTable = new DataTable())
            {
                dataTable.Locale = CultureInfo.InvariantCulture;
                dataTable.TableName = tempTableName;

                string columns = "";
                int intTypeCount = 1;
                int floatTypeCount = 1;
                int dateTypeCount = 1;
                int stringTypeCount = 1;
                foreach (KeyValuePair<string, string> kp in columnpairs)
                {
                    bool addColumn2SortList = true;
                    using (DataColumn dataColumn = new DataColumn())
                    {
                        // Property types are taken from the first entity only. Nullable<T> is
                        // unwrapped because a DataColumn cannot be typed as Nullable, and nulls go
                        // in as DBNull instead.
                        Type t = entity.GetType().GetProperty(kp.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).PropertyType;
                        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            t = Nullable.GetUnderlyingType(t);
                        }

                        dataColumn.DataType = t;
                        if (string.Compare(t.Name, "Int32", true) == 0)
                        {
                            dataColumn.ColumnName = "INT" + intTypeCount.ToString();
                            intTypeCount++;
                        }
                        else if (string.Compare(t.Name, "String", true) == 0)
                        {
                            // The composite key string column keeps its real name and is left out
                            // of the triples, so it is carried through the insert but never used
                            // as a join condition.
                            if (string.Compare(kp.Value,_CompositeKeyString_TableColumnName,true) == 0)
                            {
                                dataColumn.ColumnName = kp.Value;
                                addColumn2SortList = false;
                            }
                            else
                            {
                                dataColumn.ColumnName = "STRING" + stringTypeCount.ToString();
                                stringTypeCount++;
                            }
                        }
                        else if (string.Compare(t.Name, "Double", true) == 0)
                        {
                            dataColumn.ColumnName = "FLOAT" + floatTypeCount.ToString();
                            floatTypeCount++;
                        }
                        else if (string.Compare(t.Name, "DateTime", true) == 0)
                        {
                            dataColumn.ColumnName = "DATE" + dateTypeCount.ToString();
                            dateTypeCount++;
                        }
                        else
                        {
                            // A property type other than Int32, String, Double or DateTime ends
                            // the whole column loop, so that pair and any pairs after it get no
                            // temp column.
                            break;
                        }

                        dataTable.Columns.Add(dataColumn);

                        if (!string.IsNullOrEmpty(columns))
                            columns += " , ";
                        columns += dataColumn.ColumnName;

                        if (addColumn2SortList)
                            ColumnTriples.Add(new Tuple<string, string, string>(dataColumn.ColumnName, kp.Key, kp.Value));
                    }
                }
                // Row values are written only for columns in ColumnTriples, plus IDENTIFIER. Null
                // property values become DBNull.
                foreach (CallemexEntity item in entities)
                {
                    DataRow dataRow = dataTable.NewRow();
                    foreach (Tuple<string, string, string> tripleItem in ColumnTriples)
                    {
                        if (item.GetPropertyValue(tripleItem.Item2) == null)
                            dataRow[tripleItem.Item1] = DBNull.Value;
                        else
                            dataRow[tripleItem.Item1] = item.GetPropertyValue(tripleItem.Item2);
                    }
                    // IDENTIFIER exists only when the composite key pair was included
                    // (WriteCompositeKeyColumnsToTempTable), not for ID-only writes.
                    if (dataTable.Columns.Contains(_CompositeKeyString_TableColumnName))
                        dataRow[_CompositeKeyString_TableColumnName] = item.GetPropertyValue(_DBCompositeKeyString_entityColumnName);
                    dataTable.Rows.Add(dataRow);
                }
                int nRowsInserted = SaveTable(dataTable, columns);
                return nRowsInserted;
            }
        }

        /// <summary>
        /// Builds a DataTable whose columns are named by entity property, while the column list
        /// passed to SaveTable uses the mapped database names in the same order. SaveTable matches
        /// them by position. Returns the number of rows the insert reports.
        /// </summary>
        private int InsertDataToDababase(string tableName, List<CallemexEntity> entities, Dictionary<string, string> columnpairs)
        {
            CallemexEntity entity = entities.First();
            using (DataTable dataTable = new DataTable())
            {
                dataTable.Locale = CultureInfo.InvariantCulture;
                dataTable.TableName = tableName;
                string columns = "";
                foreach (KeyValuePair<string, string> kp in columnpairs)
                {
                    using (DataColumn dataColumn = new DataColumn())
                    {
                        dataColumn.ColumnName = kp.Key;
                        Type t = entity.GetType().GetProperty(kp.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).PropertyType;
                        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            t = Nullable.GetUnderlyingType(t);
                        }

                        dataColumn.DataType = t;
                        dataTable.Columns.Add(dataColumn);
                        if (!string.IsNullOrEmpty(columns))
                            columns += " , ";
                        columns += kp.Value;
                    }
                }
                foreach (CallemexEntity item in entities)
                {
                    DataRow dataRow = dataTable.NewRow();
                    foreach (KeyValuePair<string, string> kp in columnpairs)
                    {
                        if (item.GetPropertyValue(kp.Key) == null)
                            dataRow[kp.Key] = DBNull.Value;
                        else
                            dataRow[kp.Key] = item.GetPropertyValue(kp.Key);
                    }
                    dataTable.Rows.Add(dataRow);
                }
                int nRowsInserted = SaveTable(dataTable, columns);
                return nRowsInserted;
            }
        }

        /// <summary>
        /// Updates only the columns that GetMaxCommonModifiedPropertiesList finds modified in
        /// common across the batch, and returns early when none map to database columns. Every row
        /// binds every such column, and rows are matched by ID in the generated UPDATE.
        /// </summary>
        internal override void BulkUpdateEntities(string tableName, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count == 0)
                return;
            CallemexEntity entity = entities.First();

            List<string> maxCommonModifiedPropertiesList = GetMaxCommonModifiedPropertiesList(entities);
            List<string> MappedDBcolumnnameLists = GetModifiedMappedDBColumnList(entities, maxCommonModifiedPropertiesList);
            if (MappedDBcolumnnameLists.Count == 0)
                return;

            using (DataTable dataTable = new DataTable())
            {
                dataTable.Locale = CultureInfo.InvariantCulture;
                dataTable.TableName = tableName;
                Dictionary<string, string> columnPairs = GetModifiedDBAttributeColumnPairs(entities, maxCommonModifiedPropertiesList);
                foreach (KeyValuePair<string, string> kp in columnPairs)
                {
                    using (DataColumn dataColumn = new DataColumn())
                    {
                        dataColumn.ColumnName = kp.Key;
                        Type t = entity.GetType().GetProperty(kp.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).PropertyType;
                        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            t = Nullable.GetUnderlyingType(t);
                        }

                        dataColumn.DataType = t;
                        dataTable.Columns.Add(dataColumn);
                    }
                }

                foreach (CallemexEntity item in entities)
                {
                    DataRow dataRow = dataTable.NewRow();
                    foreach (KeyValuePair<string, string> kp in columnPairs)
                    {
                        if (item.GetPropertyValue(kp.Key) == null)
                            dataRow[kp.Key] = DBNull.Value;
                        else
                            dataRow[kp.Key] = item.GetPropertyValue(kp.Key);
                    }
                    dataTable.Rows.Add(dataRow);
                }
                // The SET list comes from MappedDBcolumnnameLists while the bound values come from
                // the columnPairs table. BuildCommandParameters pairs them by position, with the
                // ID column moved to the last parameter.
                UpdateTable(tableName, MappedDBcolumnnameLists, dataTable);
            }
        }

        /// <summary>
        /// Deletes by ID only: one ID column is bound as an array, so the single DELETE statement
        /// runs once per entity.
        /// </summary>
        internal override void BulkDeleteEntities(string tableName, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count == 0)
                return;
            CallemexEntity entity = entities.First();
            using (DataTable dataTable = new DataTable())
            {
                dataTable.Locale = CultureInfo.InvariantCulture;
                dataTable.TableName = tableName;
                string columns = string.Empty;
                using (DataColumn dataColumn = new DataColumn())
                {
                    dataColumn.ColumnName = "ID";
                    Type t = entity.GetType().GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).PropertyType;
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        t = Nullable.GetUnderlyingType(t);
                    }

                    dataColumn.DataType = t;
                    dataTable.Columns.Add(dataColumn);
                    if (!string.IsNullOrEmpty(columns))
                        columns += " , ";
                    columns += "ID";
                }
                foreach (CallemexEntity item in entities)
                {
                    DataRow dataRow = dataTable.NewRow();
                    // An entity with a null Id is bound as -999 instead of DBNull.
                    if (item.GetPropertyValue("Id") == null)
                        dataRow["ID"] = -999;
                    else
                        dataRow["ID"] = item.GetPropertyValue("Id");
                    dataTable.Rows.Add(dataRow);
                }
                DeleteRecords(tableName, dataTable);
            }
        }

        /// <summary>
        /// Runs one array-bound UPDATE for all rows in dt within the current transaction.
        /// </summary>
        private void UpdateTable(string targetTable, IEnumerable<string> modifiedPropertiesList, DataTable dt)
        {
            using (IDbCommand cmdUpdate = _DBConnection.CreateCommand())
            {
                cmdUpdate.CommandText = BuildUpdateCommandText(targetTable, modifiedPropertiesList);
                BuildCommandParameters(cmdUpdate, dt);
                cmdUpdate.Transaction = _oracleTransaction;
                cmdUpdate.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs one array-bound DELETE using the single ID column in dt.
        /// </summary>
        private void DeleteRecords(string targetTable, DataTable dt)
        {
            using (IDbCommand cmdUpdate = _DBConnection.CreateCommand())
            {
                cmdUpdate.Transaction = _oracleTransaction;
                cmdUpdate.CommandText = BuildDeleteCommandText(targetTable);
                BuildCommandParameters(cmdUpdate, dt);
                cmdUpdate.ExecuteNonQuery();
            }
        }

         /// <summary>
         /// Produces "DELETE FROM tbl where ID = :t0". The single placeholder is filled from the ID
         /// column by BuildCommandParameters.
         /// </summary>
         internal static string BuildDeleteCommandText(string targetTable)
        {
            return string.Format(CultureInfo.InvariantCulture, "DELETE FROM {0} where ID = :t0", targetTable);
        }

         /// <summary>
         /// Any ID entry is skipped in SET and every other column gets the next positional
         /// placeholder, with ID bound last in WHERE. Example: [NAME, DEPTH, ID] on table T gives
         /// "UPDATE T SET T.NAME = :t0, T.DEPTH = :t1 WHERE ID = :t2".
         /// </summary>
         private static string BuildUpdateCommandText(string targetTable, IEnumerable<string> modifiedPropertiesList)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("UPDATE " + targetTable + " SET ");
            var started = true;
            int i = 0;
            foreach (string columnName in modifiedPropertiesList)
            {
                if (columnName.ToUpper(CultureInfo.InvariantCulture) == "ID")
                {
                    continue;
                }

                if (!started)
                {
                    stb.Append(", ");
                }
                stb.Append(targetTable + ".");
                stb.Append(columnName + " = :t" + i.ToString(CultureInfo.InvariantCulture));
                started = false;
                i++;
            }
            stb.Append(" WHERE ID = :t" + i.ToString(CultureInfo.InvariantCulture));
            return stb.ToString();
        }

        /// <summary>
        /// Adds one driver parameter per DataTable column and sets ArrayBindCount to the row count,
        /// so each parameter's Value is an array of that column's values, one per row.
        /// </summary>
        private void BuildCommandParameters(IDbCommand cmdUpdate, DataTable dataTable)
        {
            cmdUpdate.Parameters.Clear();

            for (int i = 0; i < dataTable.Columns.Count; i++)
                cmdUpdate.Parameters.Add(_invoker.CreateInstance("OracleParameter"));

            DynInvoker.SetProperty(cmdUpdate, "ArrayBindCount", dataTable.Rows.Count);
            int iValue = _invoker.GetOracleDBType("Blob");

            object[][] oValues = new object[dataTable.Columns.Count][];
            for (int i = 0, c = 0; i < dataTable.Columns.Count; i++)
            {
                oValues[i] = new object[dataTable.Rows.Count];
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    oValues[i][j] = dataTable.Rows[j][i];
                }
                // The ID column always takes the last parameter slot to match the WHERE
                // placeholder. Other columns take slots 0, 1, 2… in table order via c, which must
                // follow the same order as the SET list.
                int paraIndex = 0;
                if (dataTable.Columns[i].ColumnName.ToUpper(CultureInfo.InvariantCulture) == "ID")
                    paraIndex = dataTable.Columns.Count - 1;
                else
                    paraIndex = c++;

                var iparameters = cmdUpdate.Parameters;
                // byte[] columns are typed as the driver's Blob type. Other columns get the DbType
                // whose name equals the CLR type name (Int32, Double, String, DateTime), and a
                // type name that is not a DbType member makes Enum.Parse throw.
                if (dataTable.Columns[i].DataType == typeof(byte[]))
                    DynInvoker.SetProperty(iparameters[paraIndex], "OracleDbType", iValue);
                else
                    DynInvoker.SetProperty(iparameters[paraIndex], "DbType", (DbType)Enum.Parse(typeof(DbType), dataTable.Columns[i].DataType.Name));

                DynInvoker.SetProperty(iparameters[paraIndex], "Value", oValues[i]);
            }
        }

        /// <summary>
        /// Clears all rows from the temp table inside the current transaction, so the rows written
        /// for one lookup do not take part in the next.
        /// </summary>
        internal void CleanTempTable(string tempTable)
        {
            using (IDbCommand cmd = _DBConnection.CreateCommand())
            {
                cmd.Transaction = _oracleTransaction;
                string sqlStatement = "DELETE FROM " + tempTable;
                cmd.CommandText = sqlStatement;

                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Drops a column from the given table. The table and column names are concatenated
        /// directly into the statement.
        /// </summary>
        internal void RemoveAColumn(string tableName, string columnName)
        {
            string query = "Alter TABLE " + tableName + " Drop Column " + columnName;
            IDbCommand cmd = DynInvoker.SafeCastTo<IDbCommand>(_invoker.CreateInstance("OracleCommand", query, _DBConnection));
            using (cmd = _DBConnection.CreateCommand())
            {
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
        }

       
        /// <summary>
        /// Removes the AS keyword (in upper or lower case, with spaces on both sides) from a view
        /// expression used as a table name, so "src AS v" becomes "src v".
        /// </summary>
        private static string ReplaceUnhandleCharsInView(string oraQuery)
        {
            oraQuery = oraQuery.Replace(" AS ", " ");
            oraQuery = oraQuery.Replace(" as ", " ");
            return oraQuery;
        }

        /// <summary>
        /// Uses the first entity's Oracle table name, so the collection must not be empty.
        /// </summary>
        protected override string DbTableName(IEnumerable<CallemexEntity> entities)
        {
            return entities.First().DBOracleTableName;
        }

        /// <summary>
        /// Finds which entities already exist in the target by natural key. It writes their key
        /// values to the temp table, joins on them, and appends (composite key string, ID, WellID
        /// or -1) to updateKeyIDs. Any failure is wrapped in an InvalidOperationException, and the
        /// temp table is cleared in every case.
        /// </summary>
        internal override void GetUpdateItemsIds(string tableName, List<CallemexEntity> entities, List<Tuple<string, int, int>> updateKeyIDs)
        {
            if (entities == null || entities.Count == 0)
                return;
            CallemexEntity entity = entities.First();
            var isWell = entities.First().GetType() == typeof(Borehole);

            if (IsMarkedAsView(entities.First()))
                tableName = ReplaceUnhandleCharsInView(tableName);

            string tempTable = GetTableOrViewWithPrepend(_TempTableName, _prepend, false);
            try
            {
                List<Tuple<string, string, string>> ColumnTriples = new List<Tuple<string, string, string>>();
                // ColumnTriples is filled here and has to be passed on unchanged, because the join
                // text is built from it.
                WriteCompositeKeyColumnsToTempTable(tempTable, entities, _CompositeKeyString_TableColumnName, ref ColumnTriples);

                using (IDbCommand cmdQuery = _DBConnection.CreateCommand())
                {
                    cmdQuery.Transaction = _oracleTransaction;

                    cmdQuery.CommandText = BuildQueryExistedItemsCommandText(tableName, tempTable, entity, _CompositeKeyString_TableColumnName, ref ColumnTriples);

                    IDataReader rs = cmdQuery.ExecuteReader();
                    while (rs.Read())
                    {
                        // The last field is always the composite key string. Field 0 is ID, and
                        // for Borehole field 1 is WellID; other types get -1 in place of a WellID.
                        Tuple<string, int, int> validID = isWell ? 
                                                            new Tuple<string, int, int>(rs[rs.FieldCount-1].ToString(), Convert.ToInt32(rs[0], CultureInfo.InvariantCulture), Convert.ToInt32(rs[1], CultureInfo.InvariantCulture))
                                                            : new Tuple<string, int, int>(rs[rs.FieldCount - 1].ToString(), Convert.ToInt32(rs[0], CultureInfo.InvariantCulture), -1);
                        updateKeyIDs.Add(validID);
                    }
                    rs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(Resources.GetModifiedItemIdsError, ex);
            }
            finally
            {
                // Runs after both success and failure, within the same transaction, so leftover
                // key rows do not leak into a later lookup.
                CleanTempTable(tempTable);
            }
        }

        /// <summary>
        /// Writes each entity's composite key properties to the temp table, plus its
        /// DBCompositeKeyString into IDENTIFIER, and fills ColumnTriples for the join. The key map
        /// is copied so that the entity's own dictionary is not changed by the added entry.
        /// </summary>
        internal void WriteCompositeKeyColumnsToTempTable(string tempTable, List<CallemexEntity> entities, string compositeKeyColumnName, ref List<Tuple<string, string, string>> ColumnTriples)
        {
            if (entities == null || entities.Count() == 0)
                return;

            Dictionary<string, string> columnPairs2 = entities.First().DBCompositeKeyAttributeColumnPairs.ToDictionary(b => b.Key, b => b.Value);
            columnPairs2.Add(_DBCompositeKeyString_entityColumnName, compositeKeyColumnName);
            InsertDataToDababaseTempTable(tempTable, entities, columnPairs2, ColumnTriples);

        }
        /// <summary>
        /// Writes only each entity's Id into the temp table. The column triples it builds are
        /// discarded after the call.
        /// </summary>
        internal void WriteIdsToTempTable(string tempTable, List<CallemexEntity> entities)
        {
            if (entities == null || entities.Count() == 0)
                return;

            List<Tuple<string, string, string>> ColumnTriples = new List<Tuple<string, string, string>>();
            InsertDataToDababaseTempTable(tempTable, entities, new Dictionary<string, string>() { { "Id", "ID" } }, ColumnTriples);
        }

        /// <summary>
        /// Selects the named columns with an always-false filter, so the driver's command builder
        /// can read the table schema and produce a matching INSERT without fetching rows. The
        /// insert gets no timeout and the current transaction.
        /// </summary>
        private IDbCommand CreateInsertCommand(string tableName, string columns)
        {
            string sqlStatement = "SELECT " + columns + " FROM " + tableName + " WHERE 1=2";
            IDbCommand cmd = DynInvoker.SafeCastTo<IDbCommand>(_invoker.CreateInstance("OracleCommand", sqlStatement, _DBConnection));
            cmd.CommandType = CommandType.Text;

            IDbDataAdapter da = DynInvoker.SafeCastTo<IDbDataAdapter>(_invoker.CreateInstance("OracleDataAdapter", cmd));
            var cmdb = _invoker.CreateInstance("OracleCommandBuilder", da);
            IDbCommand insertCmd = DynInvoker.SafeCastTo<IDbCommand>(DynInvoker.InvokeMethod(cmdb, "GetInsertCommand", null));
            insertCmd.CommandTimeout = 0;
            insertCmd.Transaction = _oracleTransaction;

            return insertCmd;
        }

        /// <summary>
        /// Inserts every row in one array-bound execution. Parameter i of the generated INSERT is
        /// paired with DataTable column i, which relies on the columns string and the table's
        /// columns being in the same order. Returns what ExecuteNonQuery reports.
        /// </summary>
        private int SaveTable(DataTable dataTable, string columns)
        {
            int numberOfRowsInserted = 0;
            int iValue = _invoker.GetOracleDBType("Blob");
            using (IDbCommand insertCmd = CreateInsertCommand(dataTable.TableName, columns))
            {
                insertCmd.CommandTimeout = 0;

                DynInvoker.SetProperty(insertCmd, "ArrayBindCount", dataTable.Rows.Count);
                // BindByName makes the driver bind by the parameter names the command builder
                // generated, not by position in the SQL text.
                DynInvoker.SetProperty(insertCmd, "BindByName", true);
                object[][] oValues = new object[dataTable.Columns.Count][];
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    oValues[i] = new object[dataTable.Rows.Count];
                    for (int j = 0; j < dataTable.Rows.Count; j++)
                    {
                        oValues[i][j] = dataTable.Rows[j][i];
                    }
                    var iparameters = _invoker.GetProperty(insertCmd, "Parameters", "Oracle.ManagedDataAccess.Client.OracleParameterCollection");
                    IDataParameterCollection idparameters = DynInvoker.SafeCastTo<IDataParameterCollection>(iparameters);
                    if (dataTable.Columns[i].DataType == typeof(byte[]))
                        DynInvoker.SetProperty(idparameters[i], "OracleDbType", iValue);
                    else
                        DynInvoker.SetProperty(idparameters[i], "DbType", (DbType)Enum.Parse(typeof(DbType), dataTable.Columns[i].DataType.Name));

                    DynInvoker.SetProperty(idparameters[i], "Value", oValues[i]);
                }
                numberOfRowsInserted = insertCmd.ExecuteNonQuery();
            }
            return numberOfRowsInserted;
        }
        /// <summary>
        /// Builds "Select ID [, tbl.WellID], temp.IDENTIFIER From temp inner join tbl on …" with
        /// one condition per triple, joined by AND. For views, ID and the conditions use
        /// MyTempViewName. Example with no MatchCriteria for a nullable string Name: " ( tbl.NAME =
        /// temp.STRING1 Or (temp.STRING1 IS NULL and tbl.NAME IS NULL ) ) ".
        /// </summary>
        internal static string BuildQueryExistedItemsCommandText(string tableName, string tempTable, CallemexEntity entity, string compositeKeyColumnName, 
            ref List<Tuple<string, string, string>> columnTriples)
        {
            StringBuilder stbCommand = new StringBuilder();
            if(IsMarkedAsView(entity))
                stbCommand.Append("Select " + MyTempViewName + ".ID ");
            else
                stbCommand.Append("Select ID ");
            
            var isWell = entity.GetType() == typeof(Borehole);
            if (isWell)
                stbCommand.Append(", " + tableName + ".WellID ");

            stbCommand.Append(", " + tempTable + "." + compositeKeyColumnName);
            stbCommand.Append(" From " + tempTable + " inner join " + tableName + " on ");

            var useThisTableName = tableName;
            if(IsMarkedAsView(entity))
                useThisTableName = MyTempViewName;

            for (int i = 0; i < columnTriples.Count(); i++)
            {
                // An entity may supply its own MatchCriteria for a property, which writes that
                // condition in place of plain equality.
                MatchCriteria matchCriteria = entity.GetMatchCriteria(columnTriples.ElementAt(i).Item2);
                if (matchCriteria != null)
                    matchCriteria.FromCriteria(useThisTableName, tempTable, stbCommand, columnTriples.ElementAt(i).Item3, columnTriples.ElementAt(i).Item1);
                else
                {
                    stbCommand.Append(" ( ");
                    stbCommand.Append(useThisTableName + "." + columnTriples.ElementAt(i).Item3 + " = " + tempTable + "." + columnTriples.ElementAt(i).Item1);
                    Type t = entity.GetType().GetProperty(columnTriples.ElementAt(i).Item2, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).PropertyType;
                    // Keys that are not required and are nullable or strings also match when both
                    // sides are NULL, because in SQL plain equality never matches NULL to NULL.
                    if (!entity.IsNaturalKeyRequired(columnTriples.ElementAt(i).Item2)
                        && ((t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                        || (!t.IsGenericType && string.Compare(t.FullName, "System.String", StringComparison.OrdinalIgnoreCase) == 0)))
                    {
                        stbCommand.Append(" Or (" + tempTable + "." + columnTriples.ElementAt(i).Item1 + " IS NULL and " + useThisTableName + "." + columnTriples.ElementAt(i).Item3 + " IS NULL )");
                    }
                    stbCommand.Append(" ) ");
                }
                if (i < columnTriples.Count() - 1)
                    stbCommand.Append(" AND ");
            }

            return stbCommand.ToString();
        }
        /// <summary>
        /// Opens the connection if needed and begins a read-committed transaction that every later
        /// command joins through _oracleTransaction.
        /// </summary>
        internal override void StartTransaction()
        {
            GetDBConnection();
            _oracleTransaction = _DBConnection.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Commits, then closes the connection but keeps the object, so a later GetDBConnection
        /// reopens it.
        /// </summary>
        internal override void CommitTransaction()
        {
            _oracleTransaction.Commit();
            _DBConnection.Close();
            _oracleTransaction = null;
        }

        /// <summary>
        /// Rolls back, closes the connection and discards the object, so the next use builds a new
        /// connection.
        /// </summary>
        internal override void RollbackTransaction()
        {
            _oracleTransaction.Rollback();
            _DBConnection.Close();
            _DBConnection = null;
            _oracleTransaction = null;
        }

        /// <summary>
        /// Rolls back without closing, and leaves both the connection and _oracleTransaction set.
        /// </summary>
        internal override void OnlyRollbackTransaction()
        {
            _oracleTransaction.Rollback();
        }

        /// <summary>
        /// Renames Server to Data Source and keeps only the first three ';'-separated segments. For
        /// example, "Server=h;A=1;B=2;C=3" becomes "Data Source=h;A=1;B=2", while fewer than three
        /// segments throws an index exception.
        /// </summary>
        internal static string GetOracleConnectionString(string conn)
        {
            string newconn = conn.Replace("Server", "Data Source");
            string[] cons = newconn.Split(';');
            return cons[0] + ";" + cons[1] + ";" + cons[2];
        }
    }
}
