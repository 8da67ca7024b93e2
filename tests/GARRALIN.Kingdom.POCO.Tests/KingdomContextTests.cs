/*
 * Tests a data context over a SQLite project file. Each test makes a fresh temporary folder,
 * points the AppDomain's DataDirectory at it, and builds the kingdom.db schema, plus any rows,
 * with raw SQL. It then opens KingdomContext by its connection name and checks what the context
 * writes or reads. The first test writes through one context and reads through a second, so the
 * row has to reach the file and not just the first context's tracked objects.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using GARRALIN.Kingdom.POCO;
using Xunit;

namespace GARRALIN.Kingdom.POCO.Tests
{
    public class KingdomContextTests
    {
        [Fact]
        public void ProjectDatabaseIsReadAndWrittenThroughTheContext()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // DataDirectory is set before any context is built, so the connection opened by name
            // can resolve to this per-test folder. The setup connection below uses the file's full
            // path instead.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, "kingdom.db")))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Only the Countries table is created. Id is AUTOINCREMENT, so the added country,
                // which sets no Id, gets one from SQLite.
                command.CommandText = "CREATE TABLE Countries (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, CreateById INT, CreateDate DATETIME, LastModifyById INT, LastModifyDate DATETIME)";
                command.ExecuteNonQuery();
            }

            using (var context = new KingdomContext("name=KingdomContext"))
            {
                context.CountrySet.Add(new Country { Name = "Norway" });
                context.SaveChanges();
            }

            // A second context starts with nothing tracked, so Single() has to read the row from
            // the file. It also fails if the save left more or fewer than one row.
            using (var context = new KingdomContext("name=KingdomContext"))
            {
                Assert.Equal("Norway", context.CountrySet.Single().Name);
            }
        }

        [Fact]
        public void AStoredSyntheticReadsBackWithItsNameAndNameId()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, "kingdom.db")))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The INSERT fills only Id, Borehole, OwningAuthorId, NameId and Name. Every other
                // column is NULL, and the read below is still expected to succeed.
                command.CommandText = "CREATE TABLE Synthetics (Id INTEGER PRIMARY KEY, Borehole INT, OwningAuthorId INT, NameId INT, Context INT, StartTime REAL, Shift REAL, SampleRate REAL, PackedData BLOB, " +
                    "DataMin REAL, DataMax REAL, DataMean REAL, DataStandardDeviation REAL, DataStorageFormat INT, DataCount INT, FilePath TEXT, Name TEXT, Abbreviation TEXT, CreatorAuthorId INT, " +
                    "ColorIndexInternal INT, VisibilityInternal INT, ModelNumber INT, CreateById INT, CreateDate DATETIME, LastModifyById INT, LastModifyDate DATETIME);" +
                    "INSERT INTO Synthetics (Id, Borehole, OwningAuthorId, NameId, Name) VALUES (1, 7, 2, 4, 'Ricker 30 Hz');";
                command.ExecuteNonQuery();
            }

            using (var context = new KingdomContext("name=KingdomContext"))
            {
                var synthetic = context.SyntheticSet.Single();
                // The tuple checks both values in one assertion: 'Ricker 30 Hz' and 4 from the
                // INSERT.
                Assert.Equal(("Ricker 30 Hz", 4), (synthetic.Name, synthetic.NameId));
            }
        }

        [Fact]
        public void WithoutTheOracleConfigurationTheSqlConfigurationIsUsed()
        {
            Assert.Equal("SqlDbConfiguration", OracleDbConfigTypeAttribute.OracleConfigurationType.Name);
        }
    }
}
