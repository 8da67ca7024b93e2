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
    // Part of the implementation of the bulk loading into the database
    // is a generic BulkSave interface, and then two classes that
    // implement BulkSave for Oracle and BulkSave for Sql.

    /// <summary>
    /// Project Context for use with bulk loading.
    /// </summary>
    internal class BulkProjectContext : ProjectContext
    {
        /// <summary>
        /// Constructor that specifies the connection strings.
        /// </summary>
        /// <param name="connectionString">The connection string to use for loading.</param>
        public BulkProjectContext(string connectionString) : base(connectionString)
        {
            // Set the SaveChanges event to call our method that will save data into the database
            // using a Bulk technique.
            SavingChanges += SaveDataIntoDatabase;
        }

        /// <summary>
        /// The provider type, which will default to SQL server.
        /// </summary>
        public ProviderType ProviderType { get; set; }

        /// <summary>
        /// This is the simple connection string (Tnsname in Oracle, server/database in SqlServer).
        /// </summary>
        public string SimpleConnectionString { get; set; }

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
            // Entries are validated before any bulk loader is created, so a failed validation
            // never opens a connection or writes rows.
            this.ValidateEntries(sender, e);

            BulkSave save = null;

            switch (ProviderType)
            {
                case ProviderType.Oracle:
                    save = new BulkSaveOracle(SimpleConnectionString);
                    break;

                case ProviderType.SqlServer:
                // Any provider value other than Oracle, including the default, goes to the SQL
                // Server loader.
                default:
                    save = new BulkSaveSql(SimpleConnectionString, TableColumnDictionary);
                    break;
            }

            save.SaveDataIntoDatabase(this);
            // Entries are marked unchanged only after the bulk save returns; if it throws, they
            // keep their Added, Deleted or Modified states.
            MarkAllEntitiesAsUnchanged();

            save.Dispose();
        }

        /// <summary>
        /// If no exception occurs then mark all of the entities as unchanged in the database.
        /// </summary>
        private void MarkAllEntitiesAsUnchanged()
        {
            // The flags are combined, so one query returns every pending entry, whether added,
            // deleted or modified.
            var entities = GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified);
            if (!entities.Any()) return;

            foreach (var entity in entities)
            {
                entity.MarkAsUnchanged();
                // Both the entity's own marker and its ObjectStateManager entry are reset, so
                // neither still reports a pending change.
                ObjectStateManager.GetObjectStateEntry(entity).ChangeState(EntityState.Unchanged);
            }
        }
        #endregion Private Methods
    }
}
