/*
 * Runs a sample DLIS file through the import code against a real file-based database.
 * ImportDatabase writes a profile of three CSV mapping files, opens the API with it, creates and
 * connects a database, and saves the sample file beside it. plan parses the file, converts its
 * first logical file, preprocesses it, then queues one load per curve marked to load and a final
 * entry for the file. The load test runs that queue and reads the created well back.
 * ImportRulesTests check depth validation and load-set naming.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.ExternalDB.DLIS.Reader.Tests;
using FENVITEC.IP.API;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using Xunit;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI.Tests
{
    /// <summary>
    /// A folder database opened through the program's API, with the kernel's package loaded from
    /// the System folder as the program does, and a profile holding the curve defaults and the
    /// parameter mappings.
    /// </summary>
    public sealed class ImportDatabase : IDisposable
    {
        private readonly string folder = SampleFile.NewFolder();

        public ImportDatabase()
        {
            // The profile files are written before the API is created with this folder.
            string profile = Path.Combine(folder, "profile");
            Directory.CreateDirectory(profile);
            // GR maps to curve type GR with units gAPI; the load test reads both back.
            File.WriteAllLines(Path.Combine(profile, "CurveDefaults.csv"), new[] { "Name,Type,Units", "GR,GR,gAPI" });
            // The BHT parameter goes to log attribute BHT and well attribute
            // BottomHoleTemperature.
            File.WriteAllLines(Path.Combine(profile, "ParameterMappings.csv"), new[] { "Parameter,LogAttribute,WellAttribute", "BHT,BHT,BottomHoleTemperature" });
            // A channel's Long Name goes to the curve attribute LongName, where GR's long name is
            // later found.
            File.WriteAllLines(Path.Combine(profile, "CurveAttributeMappings.csv"), new[] { "Type,Property,AxisId,CurveAttribute", "Channel Attribute,Long Name,,LongName" });
            var api = new FenleVexAPI(profile);
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            // If creation fails, an IOException carries the reported error.
            if (!connection.CreateDatabase(out error))
                throw new IOException(error);
            Database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Database.Connect();
            // Saved in the same folder as the profile and the database; Dispose does not remove
            // the folder.
            FilePath = SampleFile.Build().Save(folder, "well.dlis");
        }

        public IDatabase Database { get; private set; }

        /// <summary>The sample DLIS file (SampleFile).</summary>
        public string FilePath { get; private set; }

        public void Dispose()
        {
            Database.Close(false);
        }
    }

    public class DlisImportTests
    {
        /// <summary>Parses the file and plans the load of its curves as the wizard does (GenerateStepsFromLogicalFileData).</summary>
        private static LogicalFileData plan(ImportSession session, string path, SequenceOptions options, out DlisFile dlis)
        {
            // The caller owns dlis and disposes it.
            dlis = new DlisFile(path, 0, null, null, null, null);
            dlis.ParseAndReturn();
            // Only the first logical file is used; the sample has one.
            LogicalFileData fileData = ImportUtils.loadFileFromParser(session, dlis.LogicalFiles[0], "");
            fileData.Complete = true;
            session.Preprocessor.ProcessFile(fileData, options);

            CurveData first = null;
            // One best step is worked out across all curves and passed to every curve's load.
            double bestStep = ImportUtils.GetBestStep(fileData.Curves);
            foreach (CurveData curve in fileData.Curves.Where(c => c.Load))
            {
                session.LoadQueue.Enqueue(curve, options, bestStep, first == null);
                // first is set after the first curve, so only that curve is queued with true as
                // its last argument.
                first = first ?? curve;
            }
            // The file's own entry follows all of its curves in the queue.
            session.LoadQueue.Enqueue(fileData);
            return fileData;
        }

        [Fact]
        public void ProcessQueue_CreatesTheWellAndLoadsCurvesAndParameters()
        {
            using (var db = new ImportDatabase())
            {
                var session = new ImportSession();
                DlisFile dlis;
                LogicalFileData fileData = plan(session, db.FilePath, new SequenceOptions(), out dlis);
                using (dlis)
                {
                    // Of the three channels, only GR comes out marked to load.
                    Assert.Equal(new[] { "GR" }, fileData.Curves.Where(c => c.Load).Select(c => c.Name));
                    var failures = new List<string>();
                    // The wizard shows the wait message while the queue runs; the load polls its Cancel.
                    Waitmes.Units.Waitmes.DispWaitMessage("Loading DLIS Data...", 0, true, true);
                    bool done;
                    try
                    {
                        // The progress callback does nothing; the result callback records failures
                        // only.
                        done = session.LoadQueue.ProcessQueue(new List<LogicalFileData> { fileData }, item => { },
                            (item, success, message) => { if (!success) failures.Add(item.Action + ": " + message); return true; }, null);
                    }
                    finally
                    {
                        Waitmes.Units.Waitmes.KillWaitMessage(true);
                    }

                    // All failure messages are joined, so the assertion shows every one of them.
                    Assert.True(failures.Count == 0, string.Join("\n\n", failures));
                    Assert.True(done);
                    IWell well = Assert.Single(db.Database.Wells);
                    Assert.Equal("WELL A", well.Name);
                    Assert.Equal("Acme Oil", well.get_WellAttribute("Company"));
                    ICurve gr = well.FindCurve("GR", true);
                    Assert.Equal("GR", gr.CurveType);
                    Assert.Equal("gAPI", gr.Units);
                    Assert.Equal("Gamma ray", gr.get_Attribute("LongName"));
                    // 1001.5 m / 0.3048 is about 3285.76, so the curve is indexed in feet; that
                    // depth is sample row 4, where GR is 30.
                    int index = gr.GetIndex(1001.5 / 0.3048);
                    Assert.Equal(30.0, gr.Value(index), 3);
                    Assert.Equal("150.5", well.get_LogAttribute("BHT", 1));
                    Assert.Equal("150.5", well.get_WellAttribute("BottomHoleTemperature"));
                }
            }
        }
    }
}

namespace FENVITEC.ExternalDB.DLIS.Reader.UI.Tests
{
    public class ImportRulesTests
    {
        [Fact]
        public void ValidateDepthCurve_RefusesDateTimeWellsWithoutTheChronoLogLicence()
        {
            string reason = "";
            // The range spans one day in steps of one second (1/86400 day); a time-log well is
            // refused and the reason names the licence. The same reason variable is passed again
            // to a depth well in metres, which passes.
            Assert.False(ImportSession.ValidateDepthCurve(43000, 43001, 1.0 / 86400, "Days", WellType.TimeLog, ref reason));
            Assert.Contains("Chrono Log license", reason);
            Assert.True(ImportSession.ValidateDepthCurve(1000, 2000, 0.5, "m", WellType.Depth, ref reason));
        }

        [Fact]
        public void ProcessFile_NamesLoadSetsAfterFramesOrSetPrefixes()
        {
            using (var db = new ImportDatabase())
            using (var dlis = new DlisFile(db.FilePath, 0, null, null, null, null))
            {
                dlis.ParseAndReturn();
                var session = new ImportSession();
                LogicalFileData fileData = ImportUtils.loadFileFromParser(session, dlis.LogicalFiles[0], "");
                // With AutoCreateFrames, every curve's load set is "DLIS" followed by its frame
                // name, 60B.
                session.Preprocessor.ProcessFile(fileData, new SequenceOptions { AutoCreateFrames = true });
                Assert.All(fileData.Curves, c => Assert.Equal("DLIS60B", c.LoadSet));

                // A prefix before a colon in IPName is split off by ApplyOptions into the load
                // set. Curve 1 has no prefix and goes to Default under the new options.
                fileData.Curves[0].IPName = "LOGS:GR";
                session.Preprocessor.ApplyOptions(fileData, new SequenceOptions());
                Assert.Equal("LOGS", fileData.Curves[0].LoadSet);
                Assert.Equal("GR", fileData.Curves[0].IPName);
                Assert.Equal("Default", fileData.Curves[1].LoadSet);
            }
        }
    }
}
