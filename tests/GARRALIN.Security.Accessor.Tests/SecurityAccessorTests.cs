/*
 * Runs SecurityAccessor through Entity Framework against a SQLite file whose security tables the
 * constructor creates. The connection parameters name SqlServer as the database type but use the
 * SQLite EF6 provider, with the file path given as the server name. The tests cover reading the
 * security state and roles, adding, updating and deleting users, and adding author permissions.
 * They also build an Oracle connection string and check that assigning an unknown role fails. Each
 * instance works in its own temporary folder, deleted in Dispose.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Security;
using Callemex.Configuration;
using GARRALIN.Security.Entities;
using Xunit;

namespace GARRALIN.Security.Accessor.Tests
{
    public class SecurityAccessorTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly BuildConnectionParameters _parameters;

        public SecurityAccessorTests()
        {
            Directory.CreateDirectory(_folder);
            // The model files are written under the local application data folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _folder);
            var database = Path.Combine(_folder, "project.db");
            using (var connection = new SQLiteConnection("Data Source=" + database))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Security starts off (0) and two fixed roles exist; the login and author
                // permission tables start empty.
                command.CommandText =
                    "CREATE TABLE T__SecurityState (Id INTEGER PRIMARY KEY AUTOINCREMENT, SecurityIsOn BIT NOT NULL);" +
                    "INSERT INTO T__SecurityState (SecurityIsOn) VALUES (0);" +
                    "CREATE TABLE T__RoleName (Id INTEGER PRIMARY KEY AUTOINCREMENT, RoleName TEXT, IsCustom BIT NOT NULL);" +
                    "INSERT INTO T__RoleName (RoleName, IsCustom) VALUES ('FullAccess', 0), ('Geologist', 0);" +
                    "CREATE TABLE T__LoginName (Id INTEGER PRIMARY KEY AUTOINCREMENT, LoginName TEXT, FullName TEXT, Email TEXT, RoleId INT NOT NULL, IsAdministrator BIT NOT NULL, HasAccessToAllAuthors BIT NOT NULL);" +
                    "CREATE TABLE T__AuthorPermission (Id INTEGER PRIMARY KEY AUTOINCREMENT, LoginNameId INT NOT NULL, AuthorId INT NOT NULL, ReadOnly BIT NOT NULL);";
                command.ExecuteNonQuery();
            }

            // ServerName carries the SQLite file path; ModelName picks the EF model used to build
            // the connection.
            _parameters = new BuildConnectionParameters
            {
                TksPath = Path.Combine(_folder, "project.tks"),
                ServerName = database,
                DatabaseName = "project",
                DatabaseType = ProviderType.SqlServer,
                ProviderName = "System.Data.SQLite.EF6",
                ModelName = "SecurityModel"
            };
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The accessor as GetAccessor builds it for a SQL Server project, short of the lookup of
        /// the Windows user (System.DirectoryServices.AccountManagement, which Mono lacks).
        /// </summary>
        private SecurityAccessor CreateAccessor()
        {
            return new SecurityAccessor
            {
                TksPath = _parameters.TksPath,
                EfConnection = DatabaseUtils.BuildConnection(_parameters),
                DatabaseType = _parameters.DatabaseType
            };
        }

        [Fact]
        public void UsersRolesAndAuthorPermissionsAreAdministered()
        {
            var accessor = CreateAccessor();
            // Reads the seeded state row, where SecurityIsOn is 0.
            Assert.False(accessor.IsSecurityOn());
            Assert.Equal(new[] { "FullAccess", "Geologist" }, accessor.GetAllRoles().Select(r => r.RoleName));

            // Taking the role id from the stored row makes RoleId point at a real row.
            var geologist = accessor.GetAllRoles().Single(r => r.RoleName == "Geologist");
            accessor.Add(new UserLoginName { LoginName = "WELLS\\jdoe", FullName = "J Doe", RoleId = geologist.Id });
            var user = accessor.GetAllProjectUsers().Single();
            Assert.Equal("WELLS\\jdoe", user.LoginName);

            // A user with an Id is saved as a change, not added again.
            user.IsAdmin = true;
            accessor.Add(user);
            Assert.True(accessor.GetAllProjectUsers().Single().IsAdmin);

            // Author 7 exists in no table here; the permission row only records the id.
            accessor.Add(new AuthorPermission { LoginNameId = user.Id, AuthorId = 7, ReadOnly = true });
            Assert.Equal(7, accessor.GetAllAuthorPermissions().Single().AuthorId);

            // Users are deleted by a list of ids.
            accessor.Delete<UserLoginName>(new[] { user.Id });
            Assert.Empty(accessor.GetAllProjectUsers());
        }

        [Fact]
        public void OracleServerWithPortAndServiceBuildsAConnection()
        {
            // An Oracle server given as host:port/service goes into the connection string
            // unchanged.
            var connection = DatabaseUtils.BuildConnection(new BuildConnectionParameters
            {
                ServerName = "dbhost:1521/WELLS",
                SchemaName = "WELLS",
                IsOracle = true,
                ProviderName = "Oracle.ManagedDataAccess.Client",
                ModelName = "SecurityModel"
            });
            Assert.Contains("Data Source = dbhost:1521/WELLS;", connection);
            // The result is an Entity Framework connection string carrying the model's mapping
            // metadata.
            Assert.Contains(".msl", connection);
        }

        [Fact]
        public void OnlyAStoredRoleCanBeAssigned()
        {
            var accessor = CreateAccessor();
            // Geophysicist is not among the stored roles, so the assignment throws.
            Assert.Throws<SecurityException>(() => accessor.AssignRole("WELLS\\jdoe", "Geophysicist", false));
        }
    }
}
