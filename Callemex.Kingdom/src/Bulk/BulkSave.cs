using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Data.Interfaces;
using KingdomContext = GARRALIN.Kingdom.POCO.KingdomContext;

namespace Callemex.Bulk
{
    /// <summary>
    /// The bulk save of a Kingdom context: its pending entities are pre-processed (ids, owners,
    /// audit), validated, and the valid ones written type by type in one transaction, inserts and
    /// updates parents first and deletes children first. The SQL Server and Oracle savers write
    /// the rows; this class chooses them and reports the outcome on each entity.
    /// </summary>
    internal abstract class BulkSave : IBulkSaveInternal, IDisposable
    {
        /// <summary>The alias a natural-key query gives a view's query text.</summary>
        internal const string MyTempViewName = "MYTEMPVIEW";

        /// <summary>The column added to a natural-key temp table for the joined key values.</summary>
        private const string CompositeKeyColumnName = "COMPOSITEKEYSTRING";

        internal string _connectionString;
        internal string _prepend;
        internal Dictionary<Tuple<string, string>, string> _tableColumnDictionary;

        protected BulkSave(IKingdomInternal kingdom, KingdomContext pocoContext)
        {
            Kingdom = kingdom;
            PocoContext = pocoContext;
            var project = (IProjectInternal)kingdom.Project;
            _connectionString = project.SimpleConnectionString;
            _prepend = project.TablePrefix;
        }

        protected BulkSave(string connectionString)
        {
            _connectionString = connectionString;
        }

        internal IKingdomInternal Kingdom { get; private set; }

        internal KingdomContext PocoContext { get; private set; }

        #region What each database writes

        protected abstract string DbTableName(IEnumerable<CallemexEntity> entities);

        internal abstract void BulkInsertEntities(string tableName, List<CallemexEntity> entities);

        internal abstract void BulkUpdateEntities(string tableName, List<CallemexEntity> entities);

        internal abstract void BulkDeleteEntities(string tableName, List<CallemexEntity> entities);

        internal abstract IDataReader RunSqlQuery(string sql);

        internal abstract void GetUpdateItemsIds(string tableName, List<CallemexEntity> entities, List<Tuple<string, int, int>> updateKeyIDs);

        internal abstract void StartTransaction();

        internal abstract void CommitTransaction();

        internal abstract void RollbackTransaction();

        internal abstract void OnlyRollbackTransaction();

        /// <summary>
        /// Closes the saver's connection.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Each saver implements IDisposable again and closes its own connection.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        #endregion

        #region Saving

        /// <summary>
        /// Saves the pending changes of the Kingdom's context.
        /// </summary>
        internal void BulkSaveData()
        {
            KingdomContextWrapped context = Kingdom.Context;
            KingdomContextValidator.BulkSave = this;

            Kingdom.PreprocessWithProject();
            context.BulkPreProcess();
            Kingdom.CheckAudit();
            var authorIds = ((IProjectInternal)Kingdom.Project).CommonContext.Authors.Select(a => a.Id).ToList();
            CallemexBulkValidator.ValidateAllEntitiesForBulkMode(context, authorIds, Kingdom.DuplicateNaturalKeySelector);
            Kingdom.DeleteDependencies();

            var results = new List<BulkSaveResult>();
            WriteChanges(context.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Deleted).Where(e => e != null).ToList(), results);
            context.BulkSaveResult = results;
        }

        /// <summary>
        /// Saves the pending changes of a common or project context.
        /// </summary>
        internal void SaveDataIntoDatabase(IObjectContext context)
        {
            WriteChanges(context.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Deleted).Where(e => e != null).ToList(), new List<BulkSaveResult>());
        }

        private void WriteChanges(List<CallemexEntity> entities, List<BulkSaveResult> results)
        {
            var valid = entities.Where(e => e.IsEntityValid).ToList();
            var order = new TypeOrderComparer();

            StartTransaction();
            try
            {
                foreach (var group in valid.Where(e => e.ChangeTracker.State == ObjectState.Added).GroupBy(e => e.GetType()).OrderBy(g => g.Key, order))
                {
                    var list = group.ToList();
                    BulkInsertEntities(DbTableName(list), list);
                    list.ForEach(e => CallemexBulkValidator.ValidationWarningHandler(e, new InvalidOperationException(Properties.Resources.EntityInserted)));
                }

                // One statement sets the same columns for every row, so the rows of a type are
                // written in groups that changed the same properties.
                foreach (var group in valid.Where(e => e.ChangeTracker.State == ObjectState.Modified).GroupBy(e => e.GetType()).OrderBy(g => g.Key, order))
                {
                    foreach (var sameChange in group.GroupBy(e => string.Join(",", e.ChangeTracker.OriginalValues.Keys.OrderBy(k => k))))
                    {
                        var list = sameChange.ToList();
                        BulkUpdateEntities(DbTableName(list), list);
                        list.ForEach(e => CallemexBulkValidator.ValidationWarningHandler(e, new InvalidOperationException(Properties.Resources.EntityUpdated)));
                    }
                }

                foreach (var group in valid.Where(e => e.ChangeTracker.State == ObjectState.Deleted).GroupBy(e => e.GetType()).OrderByDescending(g => g.Key, order))
                {
                    var list = group.ToList();
                    BulkDeleteEntities(DbTableName(list), list);
                }

                CommitTransaction();
            }
            catch (Exception exception)
            {
                RollbackTransaction();
                throw new SaveToDatabaseFailedException(exception.Message, exception);
            }

            results.AddRange(entities.Where(e => !e.IsEntityValid || e.Warnings.Count > 0).Select(e => new BulkSaveResult(e)));
        }

        #endregion

        #region Natural keys

        /// <summary>
        /// Finds the stored rows that have the natural keys of the entities: (key values, id, well
        /// id or -1) for each.
        /// </summary>
        public void GetEntityIdsByNaturalKeys(List<CallemexEntity> entities, List<Tuple<string, int, int>> naturalKeysWithIdList)
        {
            foreach (var group in entities.Where(e => e.CompositeKeys.Count > 0).GroupBy(e => e.GetType()))
            {
                var list = group.ToList();
                GetUpdateItemsIds(DbTableName(list), list, naturalKeysWithIdList);
            }
        }

        /// <summary>
        /// Gives each entity the id of the stored row with the same natural key.
        /// </summary>
        internal void GetIdByNaturalKeyForKingdom(IEnumerable<CallemexEntity> entityList)
        {
            var entities = entityList.ToList();
            var found = new List<Tuple<string, int, int>>();
            GetEntityIdsByNaturalKeys(entities, found);
            foreach (var entity in entities)
            {
                var match = found.FirstOrDefault(f => f.Item1 == entity.DBCompositeKeyString);
                if (match != null)
                {
                    entity.SetId(match.Item2);
                }
            }
        }

        internal static bool IsMarkedAsView(CallemexEntity entity)
        {
            return entity.IsView;
        }

        #endregion

        #region Columns of the changed properties

        /// <summary>
        /// The properties that every entity of the batch changed, among those stored in columns.
        /// </summary>
        internal static List<string> GetMaxCommonModifiedPropertiesList(List<CallemexEntity> entities)
        {
            IEnumerable<string> common = entities.First().DBAttributeColumnPairs.Keys;
            foreach (var entity in entities)
            {
                common = common.Intersect(entity.ChangeTracker.OriginalValues.Keys);
            }

            return common.ToList();
        }

        internal static List<string> GetModifiedMappedDBColumnList(List<CallemexEntity> entities, List<string> modifiedProperties)
        {
            var pairs = entities.First().DBAttributeColumnPairs;
            return modifiedProperties.Where(p => pairs.ContainsKey(p)).Select(p => pairs[p]).ToList();
        }

        /// <summary>
        /// The id and the changed properties, each with its column.
        /// </summary>
        internal static Dictionary<string, string> GetModifiedDBAttributeColumnPairs(List<CallemexEntity> entities, List<string> modifiedProperties)
        {
            var pairs = entities.First().DBAttributeColumnPairs;
            var result = new Dictionary<string, string> { { "Id", "ID" } };
            foreach (var property in modifiedProperties.Where(p => pairs.ContainsKey(p) && p != "Id"))
            {
                result.Add(property, pairs[property]);
            }

            return result;
        }

        /// <summary>
        /// The column list of an update's temp table: the id and the changed columns.
        /// </summary>
        internal static string GetModifiedDBColumns(List<string> modifiedColumns)
        {
            return string.Join(",", new[] { "ID" }.Concat(modifiedColumns.Where(c => !string.Equals(c, "ID", StringComparison.OrdinalIgnoreCase))));
        }

        internal static string GetCompositeKeyColumns(CallemexEntity entity)
        {
            return string.Join(",", entity.DBCompositeKeyAttributeColumnPairs.Values);
        }

        /// <summary>
        /// Adds the text column that receives the joined natural key values, and returns its name.
        /// </summary>
        internal static string AlterTabletToAddCompositeKeyColumn(string tableName, SqlConnection connection, SqlTransaction transaction)
        {
            using (var command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "ALTER TABLE " + tableName + " ADD " + CompositeKeyColumnName + " NVARCHAR(MAX)";
                command.CommandTimeout = BulkSaveSql._timeout;
                command.ExecuteNonQuery();
            }

            return CompositeKeyColumnName;
        }

        /// <summary>
        /// The name of a table or view in the project's schema.
        /// </summary>
        internal static string GetTableOrViewWithPrepend(string name, string prepend, bool isView)
        {
            return isView ? name : (prepend ?? string.Empty) + name;
        }

        #endregion

        #region Queries

        /// <summary>
        /// Points the Kingdom tables (named T_...) of a query written for the Kingdom program at
        /// the project's schema.
        /// </summary>
        internal static string ChangeTksQueryFromTksTokenToPrepend(string tksQuery, string prepend)
        {
            return Regex.Replace(tksQuery, @"(?<![\w.])T_", (prepend ?? string.Empty) + "T_", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The ids in the first column of the rows; the reader is closed afterwards.
        /// </summary>
        internal static Collection<int> GetWellSubSetIds(IDataReader reader)
        {
            var ids = new Collection<int>();
            using (reader)
            {
                while (reader.Read())
                {
                    ids.Add(Convert.ToInt32(reader[0], CultureInfo.InvariantCulture));
                }
            }

            return ids;
        }

        internal static Collection<int> GetBoreholeIds(IDataReader reader)
        {
            return GetWellSubSetIds(reader);
        }

        #endregion
    }
}
