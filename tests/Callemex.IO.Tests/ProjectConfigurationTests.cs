/*
 * Checks how a project's database connection is read. An empty .tks file is resolved through the
 * XML file of the same base name beside it, which holds the driver, server, database, project GUID
 * and database users. The same XML can be turned into a .tksx file only once.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Callemex.Configuration;
using Xunit;

namespace Callemex.Tests
{
    public class ProjectConfigurationTests : TempFolder
    {
        private const string Guid = "0f8fad5b-d9cb-469f-a165-70867728950e";

        /// <summary>
        /// Builds the project XML with the given driver identifier and an optional users block
        /// placed before the closing tag.
        /// </summary>
        private static string ProjectXml(string driver, string users = "")
        {
            return "<Project><DriverIdentifier_84>" + driver + "</DriverIdentifier_84><ProjectGUID_84>" + Guid +
                "</ProjectGUID_84><Connect_84>dbhost</Connect_84><Database_84>Kingdom1</Database_84>" + users + "</Project>";
        }

        [Fact]
        public void TksConnectionTakesTheCurrentUsersLoginAndNoLegacyPassword()
        {
            // This is the Windows login name without its domain. The second user entry carries it,
            // so dbuser is the expected login.
            var user = WindowsIdentity.GetCurrent().Name.Split('\\').Last();
            var users = "<DBLoginUsers_84><User><UserName_>other</UserName_><WindowLoginName_>someone</WindowLoginName_></User>" +
                "<User><UserName_>dbuser</UserName_><WindowLoginName_>" + user + "</WindowLoginName_><Password_>encoded</Password_></User></DBLoginUsers_84>";
            var tks = Write("P.tks", string.Empty);
            Write("P.xml", ProjectXml("SQLServer", users));

            var sql = ConnectionParser.Parse(tks);

            Assert.Equal(ProviderType.SqlServer, sql.DatabaseType);
            Assert.Equal("System.Data.SqlClient", sql.ProviderName);
            Assert.Equal(new[] { "dbhost", "Kingdom1", Guid, "dbuser" }, new[] { sql.ServerName, sql.DatabaseName, sql.ProjectGuid, sql.DbLogOnName });
            // The matched user has a Password_ element, yet the connection ends up with no
            // password.
            Assert.Null(sql.DbPassword);

            Write("P.xml", ProjectXml("LocalORA", users));
            var oracle = ConnectionParser.Parse(tks);
            Assert.True(oracle.IsOracle);
            Assert.Equal(ProviderType.Oracle, oracle.DatabaseType);
            // For an Oracle driver the schema name is the same database login.
            Assert.Equal("dbuser", oracle.SchemaName);

            Assert.Throws<FileNotFoundException>(() => ConnectionParser.Parse(Path.Combine(Folder, "missing.tks")));
        }

        [Fact]
        public void ProjectXmlConvertsOnceToATksxFile()
        {
            var xml = Write("P.xml", ProjectXml("SQLServer"));
            var tksxPath = Path.Combine(Folder, "P.tksx");

            ProjectXmlUtils.ConvertToProjectTksx(xml, tksxPath);
            var tksx = ProjectTksx.ReadTksxFile(xml);

            Assert.Equal(new Guid(Guid), tksx.ProjectGuid);
            Assert.Equal(ProviderType.Ms, tksx.DatabaseInfo.Provider);
            Assert.Equal("dbhost", tksx.DatabaseInfo.DataSource);
            Assert.Equal("Kingdom1", tksx.DatabaseInfo.InitialCatalog);
            Assert.Equal(new[] { "8.5" }, tksx.SupportedVersions);
            Assert.Equal(DistanceUnit.Unknown, tksx.ProjectMapUnit);
            // With P.tksx already written, a second conversion to it throws.
            Assert.Throws<InvalidOperationException>(() => ProjectXmlUtils.ConvertToProjectTksx(xml, tksxPath));
        }
    }
}
