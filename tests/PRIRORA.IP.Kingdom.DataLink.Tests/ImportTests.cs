/*
 * Runs the import path end to end. The constructor makes a file IP database and a new SQLite
 * project in a temporary folder, inserts one well's rows with raw SQL, and writes a project file
 * pointing at kingdom.db. It then connects the data link and logs on. Each test runs ImportWell to
 * match, create and fill the new IP well, then the curve, depth or formation-top step under test,
 * and reads the result from that well. Dispose releases the data link and database before deleting
 * the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Callemex;
using Callemex.Configuration;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using PRIRORA.IP.Kingdom.DataLink.Curves;
using PRIRORA.IP.Kingdom.DataLink.Curves.Queries;
using Xunit;

namespace PRIRORA.IP.Kingdom.DataLink.Tests
{
    /// <summary>
    /// The import that the wizard runs once the Kingdom Connector licence is checked out: its data
    /// link, called as the wizard calls it, from a SQLite Kingdom project (chosen by App.config)
    /// into a folder well database. The project holds the well North-1 (UWI 42-001, at 1000/2000
    /// in metres, KB 25 and ground 20, log depths from KB, in Harris county) with one borehole of
    /// total depth 1500, a GR log of four samples from 1000 every 0.5, and Jo's pick of the top
    /// Frio at 1200.
    /// </summary>
    public sealed class ImportTests : IDisposable
    {
        /// <summary>
        /// Created as the field initializes, so the folder already exists when the constructor
        /// hands it to the API.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "093-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly IDatabase database;
        private readonly KingdomDataLink dataLink;

        public ImportTests()
        {
            var api = new FenleVexAPI(folder);
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            if (!connection.CreateDatabase(out error))
                throw new IOException(error);
            database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            database.Connect();
            dataLink = new KingdomDataLink();

            // Set before the project is created and opened, so DataDirectory refers to this test's
            // folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            var gr = new byte[16];
            // GR is stored as the raw bytes of four 32-bit floats, 16 bytes in all, in the
            // machine's byte order.
            Buffer.BlockCopy(new[] { 50f, 60f, 70f, 80f }, 0, gr, 0, 16);
            // The inserts below rely on the tables this call creates in kingdom.db.
            Callemex.ProjectFactory.CreateNew(folder);
            using (var kingdom = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(folder, "kingdom.db")))
            {
                kingdom.Open();
                var command = kingdom.CreateCommand();
                // Ids tie the rows together. Borehole 7 belongs to well 5, log 11 and pick 9
                // belong to borehole 7, the log uses curve name 3, the pick uses top name 4, and
                // county 1 is Harris.
                command.CommandText =
                    "INSERT INTO T_Author (Id, Name, PathLocator) VALUES (1, 'PUBLIC', 'Public'), (2, 'Jo', 'JoDir');" +
                    "INSERT INTO T_RefCounty (Id, Name) VALUES (1, 'Harris');" +
                    "INSERT INTO T_Well (Id, Name, KBElevation, SurfaceElevation, LoadFormat, SurfaceLocX, SurfaceLocY, CountyId) VALUES (5, 'North-1', 25, 20, 0, 1000, 2000, 1);" +
                    "INSERT INTO T_Borehole (Id, WellId, Name, Uwi, BottomDepth) VALUES (7, 5, 'B-7', '42-001', 1500);" +
                    "INSERT INTO T_LogCurveName VALUES (3, 'GR');" +
                    "INSERT INTO T_LogData (Id, BoreholeId, LogCurveNameId, StartDepth, DepthSampleRate, ValuesCount, PackedData) VALUES (11, 7, 3, 1000, 0.5, 4, @gr);" +
                    "INSERT INTO T_FormationTopName VALUES (4, 'Frio', 2, 1, 2);" +
                    "INSERT INTO T_FormationTopPick VALUES (9, 7, 4, 2, 1200);";
                // The packed bytes go in as a parameter, so they are stored as a blob.
                command.Parameters.AddWithValue("@gr", gr);
                command.ExecuteNonQuery();
            }

            var tks = Path.Combine(folder, "North.tks");
            // Both project units are metres, and the depth-curve test expects a depth curve in m.
            ProjectTksx.WriteTksxFile(new ProjectTksx { ProjectMapUnit = DistanceUnit.Meters, ProjectVerticalUnit = DistanceUnit.Meters, DatabaseInfo = new DatabaseInfo { Provider = ProviderType.Sql, DataSource = "kingdom.db" } }, tks);
            // Connect opens the project file just written, and LogOn then selects the second
            // author row by name before any import runs.
            dataLink.Connect(tks, null, null);
            dataLink.LogOn("Jo");
        }

        public void Dispose()
        {
            dataLink.Dispose();
            database.Close(false);
            Directory.Delete(folder, true);
        }

        /// <summary>The wizard's well steps: match the chosen boreholes, create the new IP wells and import their headers.</summary>
        private KingdomWellMatch ImportWell()
        {
            // The list of existing IP wells is empty, so there is nothing to match against, and
            // the borehole's match is expected to ask for a new IP well.
            var matches = dataLink.MatchKingdomWellsToIpWells(new List<IWellSummaryInformation>(), dataLink.GetAllBoreholeIds().ToList()).ToList();
            // Wells are created before headers are imported, so every match has an IpWell to fill.
            dataLink.CreateIpWellsForKingdomWells(database, matches.Where(w => w.CreateIpWell), w => true);
            dataLink.ImportWellHeaders(database, matches, w => true);
            // Single() fails if the project yields anything other than the one borehole.
            return matches.Single();
        }

        [Fact]
        public void WellsAreImportedWithTheirHeadersLocationsAndElevations()
        {
            var match = ImportWell();

            Assert.True(match.Result, match.ErrorMessage);
            var well = match.IpWell;
            Assert.Equal("North-1", well.Identity.WellName);
            Assert.Equal("42-001", well.UWI);
            Assert.Equal("Harris", well.WellAttribute["County"]);
            Assert.Equal(1000, well.LocationInfo.X);
            Assert.Equal(2000, well.LocationInfo.Y);
            Assert.Equal(25, well.KellyBushingElevation);
            Assert.Equal(20, well.GroundLevelElevation);
            Assert.Equal(LogDepthDatum.KellyBushingElevation, well.LogDepthDatum);
        }

        [Fact]
        public void LogCurvesAreImportedIntoTheDefaultCurveSetOfTheNewWell()
        {
            var well = ImportWell();
            // The new IP well has no depths yet: the import makes its default depth curve.
            var curveSet = well.IpWell.DefaultCurveSet;
            // Each header becomes a match whose IP curve keeps the header's name.
            var matches = dataLink.GetCurveHeaders(new[] { well.KingdomBoreholeId }).Select(header => new KingdomCurveMatch(header, null) { IpCurveName = header.Name }).ToList();

            dataLink.ImportKingdomCurves(curveSet, matches, match => true);

            Assert.True(matches.Single().Result, matches.Single().ErrorMessage);
            var gr = curveSet.Curves.Single(c => c.DisplayName == "GR");
            // Four samples from 1000 every 0.5 give depths 1000, 1000.5, 1001 and 1001.5.
            Assert.Equal(new[] { 1000, 1000.5, 1001, 1001.5 }, well.IpWell.DefaultCurveSet.DepthCurve.LogReadings.Select(r => r.Depth));
            Assert.Equal(new[] { 50.0, 60, 70, 80 }, gr.LogReadings.Select(r => r.Value));
        }

        [Fact]
        public void NewWellWithoutCurvesGetsItsDefaultDepthCurveFromItsLogHeaders()
        {
            var well = ImportWell();
            var headers = new Dictionary<int, IList<LogHeader>> { { well.KingdomBoreholeId, dataLink.GetCurveHeaders(well.KingdomBoreholeId).ToList() } };

            // The borehole has no top depth: the GR header's 1000 to 1001.5 gives the range, in steps of 0.1524 m.
            dataLink.CreateDepthCurvesForIpWells(database, new[] { well }, headers, null);

            var depth = well.IpWell.DefaultCurveSet.DepthCurve;
            Assert.Equal("m", depth.Units);
            Assert.Equal(1000, depth.TopDepth);
            // 1.5 m over 0.1524 m is about 9.84 steps. Eleven values means ten steps, reaching
            // 1001.524, the first step at or past the log bottom.
            Assert.Equal(11, depth.NumberOfValues);
        }

        [Fact]
        public void NewWellWhoseLogHeadersHaveNoSampleRateGetsNoDepthCurve()
        {
            var well = ImportWell();
            var headers = new Dictionary<int, IList<LogHeader>> { { well.KingdomBoreholeId, dataLink.GetCurveHeaders(well.KingdomBoreholeId).ToList() } };
            headers[well.KingdomBoreholeId].Single().DepthSampleRate = null;

            // No header gives a bottom depth, so the well is left without a depth curve rather than the run failing.
            dataLink.CreateDepthCurvesForIpWells(database, new[] { well }, headers, null);

            Assert.Null(well.IpWell.DefaultCurveSet.DepthCurve);
        }

        [Fact]
        public void LogWithoutSampleRateIsReportedWhenImportedIntoAnIrregularCurveSet()
        {
            using (var kingdom = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(folder, "kingdom.db")))
            {
                kingdom.Open();
                var command = kingdom.CreateCommand();
                // Clearing the rate in the project before ImportWell means the headers read later
                // carry no step.
                command.CommandText = "UPDATE T_LogData SET DepthSampleRate = NULL;";
                command.ExecuteNonQuery();
            }
            var well = ImportWell();
            var curveSet = well.IpWell.NewCurveSet("Core", true);
            var matches = dataLink.GetCurveHeaders(new[] { well.KingdomBoreholeId }).Select(header => new KingdomCurveMatch(header, null) { IpCurveName = header.Name }).ToList();

            // No header gives depths, so the set gets none and the curve is reported, not the run failed.
            dataLink.ImportKingdomCurves(curveSet, matches, match => true);

            // A per-curve failure shows up as Result false with a message, and the import call
            // itself returns normally.
            Assert.False(matches.Single().Result);
            Assert.Equal("Curve step is undefined", matches.Single().ErrorMessage);
        }

        [Fact]
        public void CurveSaveBatchingStartsWhenTwoUnitsDifferOnlyInCase()
        {
            using (var kingdom = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(folder, "kingdom.db")))
            {
                kingdom.Open();
                var command = kingdom.CreateCommand();
                // Two unit rows whose names differ only in case.
                command.CommandText = "INSERT INTO T_Unit (Id, Name) VALUES (1, 'm'), (2, 'M');";
                command.ExecuteNonQuery();
            }
            var queries = new CurveHeaderQueries(dataLink.KingdomProject);

            // Starting the cache must not throw on the case duplicate. 'M' then maps to id 1, the
            // 'm' row, so the lookup ignores case and keeps the first id.
            queries.BeginLogDataSaveCaching();

            Assert.Equal(1, queries.CurveUnitIdsByName["M"]);
        }

        [Fact]
        public void FormationTopsAreImportedAsPicksOfTheChosenPickSet()
        {
            var well = ImportWell();
            var tops = dataLink.GetFormationTopHeaders(new[] { well.KingdomBoreholeId }, FormationTopAliasMode.None).ToList();
            var pickSets = dataLink.FindOrCreateIpPickSets(new[] { well }, tops, "Kingdom", w => false).ToList();

            dataLink.ImportFormationTops(database, tops, pickSets, FormationTopAliasMode.None, null, (pickSet, picks) => true);

            Assert.True(pickSets.Single().Result, pickSets.Single().ErrorMessage);
            var pick = pickSets.Single().PickSet.Zones.Single();
            Assert.Equal("Frio", pick.ZoneName);
            // 1200 is the depth stored in the T_FormationTopPick row.
            Assert.Equal(1200, pick.TopDepth);
        }
    }
}
