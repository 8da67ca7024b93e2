// Stand-in for the Entity Framework 6 provider of SQL Server Compact (see SqlCeConnection.cs). It
// hands the queries and updates on to System.Data.SQLite.EF6, and makes, finds and deletes the
// database file itself, which that provider does not do.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        private static DbProviderServices SQLite
        {
            get { return (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)); }
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return SQLite.GetProviderManifestToken(((SqlCeConnection)connection).Inner);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SQLite.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var prototype = (SQLiteCommand)SQLite.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            return CreateCommandDefinition(new SqlCeCommand(prototype, null));
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(connection.DataSource);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            File.Delete(connection.DataSource);
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            using (var created = new SqlCeConnection(connection.ConnectionString))
            {
                created.Open();
                using (var command = created.CreateCommand())
                {
                    command.CommandText = CreateScript(storeItemCollection);
                    command.ExecuteNonQuery();
                }
            }
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            return CreateScript(storeItemCollection);
        }

        /// <summary>One CREATE TABLE for each entity set of the model, with its store types and key.</summary>
        private static string CreateScript(StoreItemCollection storeItemCollection)
        {
            // Builds only tables and primary keys from the store type names; unlike the SQL Server
            // Compact provider, it adds no foreign key constraints for associations.
            var tables = storeItemCollection.GetItems<EntityContainer>()
                .SelectMany(container => container.BaseEntitySets.OfType<EntitySet>())
                .Select(set => string.Format("CREATE TABLE [{0}] ({1}, PRIMARY KEY ({2}));",
                    set.Table ?? set.Name,
                    string.Join(", ", set.ElementType.Properties.Select(p => "[" + p.Name + "] " + p.TypeUsage.EdmType.Name + (p.Nullable ? "" : " NOT NULL"))),
                    string.Join(", ", set.ElementType.KeyMembers.Select(k => "[" + k.Name + "]"))));
            return string.Join(Environment.NewLine, tables);
        }
    }
}
