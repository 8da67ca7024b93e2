/*
 * Checks the metadata side of the database: gathering wells from a file-based database into a SQL
 * Server Compact file, querying them back, and the refusal of the password-protected settings.
 * SettingsBehindProtection swaps in the connection string without a password, so the gathering and
 * querying can run on a fresh file. Each test gets its own temporary folder, which the constructor
 * makes and Dispose deletes with its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Consumer;
using FENVITEC.IP.Database.Entities.Model;
using FENVITEC.IP.Database.Entities.Services;
using FENVITEC.IP.Database.FileBased.SlotFile;
using Xunit;

namespace FENVITEC.IP.Database.Entities.Tests
{
    /// <summary>
    /// The SQL Server Compact settings from behind the protection check: the test begins where
    /// the password would have been found, on a file that has none. No key is made.
    /// </summary>
    class SettingsBehindProtection : SqlCeConnectionSettings
    {
        /// <summary>
        /// Always returns the connection string without a password, so no key is needed to open or
        /// create the file.
        /// </summary>
        public override string CreateConnectionString()
        {
            return CreateConnectionStringNoPassword();
        }
    }

    public class MetadataTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ipquery-" + Guid.NewGuid().ToString("N"));

        public MetadataTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheQueryServiceReadsTheGatheredWellsAndHandsBackAQueryError()
        {
            string source = Path.Combine(folder, "North");
            var api = new FenleVexAPI();
            var connection = api.GetService<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(source);
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            IDatabase database = api.GetService<IDatabaseFactory>().CreateDatabase(connection);
            database.Connect();
            IWell made = database.NewWell("W-1");
            made.NewCurveSet("Main", 1000, 1010, 0.5);
            database.SaveWells(new[] { made });
            // The database is closed before gathering, so the consumer reads the saved wells from
            // disk.
            database.Close(false);
            var settings = new SettingsBehindProtection { Location = Path.Combine(folder, "metadata.sdf") };
            // Reads each listed database folder and writes its wells into the metadata file at
            // settings.Location.
            Assert.True(new DBConsumer().ReadIpDatabases(new List<string> { source }, settings));

            var service = new QueryService { ConnectionSettings = settings };
            var result = service.QueryMetaData<Well>("SELECT * FROM Wells");

            // A good query reports no exception and returns one well.
            Assert.Null(result.Exception);
            var well = Assert.IsType<Well>(Assert.Single(result.EntityCollection));
            Assert.Equal("W-1", well.Name);
            // The well keeps its number, 1, and its bottom depth comes from the bottom of the
            // curve set, 1010.
            Assert.Equal(1, well.WellNumber);
            Assert.Equal(1010, well.BottomDepth);
            // A query on a table that is not there comes back with Exception set rather than
            // throwing.
            Assert.NotNull(service.QueryMetaData<Well>("SELECT * FROM Boreholes").Exception);
        }

        [Fact]
        public void TheMetadataDatabasePasswordNeedsTheSignedProtectionComponent()
        {
            // The plain settings refuse in their constructor, before any file is opened.
            var refused = Assert.Throws<FileProtectionException>(() => new SqlCeConnectionSettings { Location = Path.Combine(folder, "metadata.sdf") });

            Assert.Contains("IP Query Database", refused.Message);
            // The refusal names the x64 protection assembly as its file.
            Assert.EndsWith(Path.Combine("x64", "FENVITEC.IP.Database.FileBased.Protection.dll"), refused.FileName);
        }
    }
}
