using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Callemex.Bulk;
using Callemex.Configuration;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;

namespace Callemex
{
    // The BulkCommonContext just saves data into the database a slightly different way.
    // It is derived from the CommonContext.

    internal class BulkCommonContext : CommonContext
    {
        /// <summary>
        /// Constructor that specifies the connection strings.
        /// </summary>
        /// <param name="connectionString">The connection string to use for loading.</param>
        public BulkCommonContext(string connectionString) : base(connectionString)
        {
            // Set the SaveChanges event to call our method that will save data into the database
            // using a Bulk technique.
            SavingChanges += SaveDataIntoDatabase;
        }

        /// <summary>
        /// The dictionary used for the bulk save into SQL server.  The key is a table and column name pair.
        /// </summary>
        internal Dictionary<Tuple<string, string>, string> TableColumnDictionary { get; set; }

        #region Private Methods

        /// <summary>
        /// This method saves our data into the database, via a Bulk connection.
        /// </summary>
        /// <param name="sender">The context.</param>
        /// <param name="e">The event arguments.</param>
        private void SaveDataIntoDatabase(object sender, EventArgs e)
        {
            this.ValidateEntries(sender, e);

            BulkSave save = null;

            // ProviderType and SimpleConnectionString come from CommonContext here, not from
            // properties declared in this class.
            switch (ProviderType)
            {
                case ProviderType.Oracle:
                    save = new BulkSaveOracle(SimpleConnectionString);
                    break;

                case ProviderType.SqlServer:
                // Any provider value other than Oracle, including the default, uses the SQL Server
                // loader with the table and column dictionary.
                default:
                    save = new BulkSaveSql(SimpleConnectionString, TableColumnDictionary);
                    break;
            }

            // The prefix must be set before SaveDataIntoDatabase is called, because the loader
            // writes with it during that call.
            save._prepend = TablePrefix;

            save.SaveDataIntoDatabase(this);
            // Marking happens only after a successful bulk save; if it throws, the pending states
            // are kept.
            MarkAllEntitiesAsUnchanged();

            save.Dispose();
        }

        /// <summary>
        /// If no exception occurs then mark all of the entities as unchanged in the database.
        /// </summary>
        private void MarkAllEntitiesAsUnchanged()
        {
            // Added, Deleted and Modified are combined into one query; if none are pending,
            // nothing is changed.
            var entities = GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified);
            if (!entities.Any()) return;

            foreach (var entity in entities)
            {
                entity.MarkAsUnchanged();
                ObjectStateManager.GetObjectStateEntry(entity).ChangeState(EntityState.Unchanged);
            }
        }
        #endregion Private Methods

        /// <summary>
        /// The clone copies the prefix and connection settings. It is given the same dictionary
        /// instance, not a copy, so a change to one context's dictionary shows in the other.
        /// </summary>
        public override ICommonContext Clone()
        {
            // Preserve our prefix
            return new BulkCommonContext(ConnectionString) { ProviderType = ProviderType,
                                                             TablePrefix = TablePrefix,
                                                             SimpleConnectionString = SimpleConnectionString,
                                                             TableColumnDictionary = TableColumnDictionary };
        }
    }
}
