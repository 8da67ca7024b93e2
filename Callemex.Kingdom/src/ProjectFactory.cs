using System.Data.Common;
using System.Data.EntityClient;
using System.IO;

using Callemex.Entities.Data;
using GARRALIN.KingdomProjectInfo;

namespace Callemex
{
    /// <summary>
    /// Project creation class
    /// </summary>
    public static class ProjectFactory
    {
        /// <summary>
        /// Writes version.txt into the directory, overwriting any existing file; the directory must
        /// already exist or StreamWriter throws. A project database that the application's settings
        /// put on SQLite gets the tables of the SQLite model.
        /// </summary>
        public static void CreateNew(string directory)
        {
            using (var outputStream = new StreamWriter(Path.Combine(directory, "version.txt")))
            {
                outputStream.Write(KingdomVersions.Kingdom2015);
            }

            foreach (var setting in Project.ConnectionSettings)
            {
                var builder = new EntityConnectionStringBuilder(setting.Value);
                if (builder.Provider != "System.Data.SQLite.Linq")
                {
                    continue;
                }

                using (var connection = DbProviderFactories.GetFactory(builder.Provider).CreateConnection())
                using (var script = new StreamReader(EmbeddedResourceLoader.LoadResource(setting.Key + ".SQLite.sql")))
                {
                    connection.ConnectionString = builder.ProviderConnectionString;
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = script.ReadToEnd();
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
