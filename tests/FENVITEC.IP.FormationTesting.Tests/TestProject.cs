using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Services;
using Xunit;

// The module shares the program's one service container, its open database and the static
// project of the set-up screen.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITEC.IP.FormationTesting.Tests
{
    /// <summary>
    /// A folder-based database with one well of formation tests, made for each test. The set
    /// FTDATA holds two tests, at 1020 and 1050 m, each a second-by-second record of 60 samples:
    /// pressure (psia) at 5000 for 10 s, falling to 4000 at 20 s while 10 cm³ are drawn, then
    /// building up towards 4800; time (s) and volume (cm³). MAIN holds the well's depths and TVDSS.
    /// The project's time test run uses the shipped single-pretest tool and its first model.
    /// </summary>
    public sealed class TestProject : IDisposable
    {
        public const int Samples = 60;

        private readonly string folder = Path.Combine(Path.GetTempPath(), "041-" + Guid.NewGuid().ToString("N"));

        public IDatabase Database { get; private set; }
        public IWell Well { get; private set; }
        public ICurveSet Output { get; private set; }
        public FormationTestingProject Project { get; private set; }
        public TimeTestRun Run { get; private set; }

        public TestProject()
        {
            var api = new FenleVexAPI();
            string profile = Directory.CreateDirectory(Path.Combine(folder, "profile")).FullName;
            new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, profile);
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            Database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(Database.Connect());

            Well = Database.NewWell("FT-1");
            var main = Well.NewCurveSet("MAIN", 1000, 1100, 1);
            var tvdss = main.NewCurve("TVDSS");
            tvdss.Units = "m";
            for (int i = 0; i < main.NumberOfDepthSamples; i++)
                tvdss.SetValue(990 + i, i);

            var data = Well.NewCurveSet("FTDATA", true);
            string message = null;
            foreach (double depth in new[] { 1020.0, 1050.0 })
                Assert.True(((FENVITEC.IP.Kernel.Database.CurveSet)data).AddIrregularDepth(depth, 0.01, ref message), message);
            var pressure = data.NewArrayCurve("PRES", Samples, 1, true);
            pressure.Units = "psia";
            var time = data.NewArrayCurve("TIME", Samples, 1, true);
            time.Units = "s";
            var volume = data.NewArrayCurve("VOL", Samples, 1, true);
            volume.Units = "cm³";
            for (int test = 0; test < 2; test++)
            {
                for (int t = 0; t < Samples; t++)
                {
                    pressure.SetValue(Pressure(t), test, t + 1, 1);
                    time.SetValue(t, test, t + 1, 1);
                    volume.SetValue(t <= 10 ? 0 : t >= 20 ? 10 : t - 10, test, t + 1, 1);
                }
            }
            Output = Well.NewCurveSet("FT", true);
            // The module's window makes the project folder, which its tree watches.
            Directory.CreateDirectory(Path.Combine(folder, "db", FormationTestingProject.FormationTestingDirectory));

            Project = new FormationTestingProject();
            Project.Wells.Add(Well);
            Run = new TimeTestRun(Well.DatabaseNumber, Project);
            Project.TimeTestRuns.Add(Run);
            var tools = new ToolManager(WellDataSettingsEditor.ToolFolderPath);
            Run.Tool = tools.Tools.First(t => t.DrawdownType == TestType.Single);
            Run.Model = Run.Tool.Models[0];
            Run.InputCurveSet = data;
            Run.OutputCurveSet = Output;
            Run.TestCurves.PressureCurve = pressure;
            Run.TestCurves.TimeCurve = time;
            Run.TestCurves.VolumeCurve = volume;
            Run.TestCurves.TVDSSCurve = tvdss;
        }

        /// <summary>The pressure of the record at second t.</summary>
        public static double Pressure(int t)
        {
            if (t < 10)
                return 5000;
            if (t <= 20)
                return 5000 - 100 * (t - 10);
            return 4800 - 800 * Math.Exp(-(t - 20) / 8.0);
        }

        /// <summary>Builds the run's tests, gives them the model, and picks the first test's hydrostatic and drawdown.</summary>
        public TimeFormationTest PickFirstTest()
        {
            Run.InitializeTests();
            Run.ApplyModel();
            var test = (TimeFormationTest)Run.Tests[0];
            var drawdown = (TimeDrawdown)test.Drawdowns[0];
            test.HydrostaticBefore.StartTime = 0;
            test.HydrostaticBefore.EndTime = 9;
            drawdown.DrawdownStart.EndTime = 10;
            drawdown.DrawdownEnd.EndTime = 20;
            drawdown.FinalBuildUpPressure.StartTime = 55;
            drawdown.FinalBuildUpPressure.EndTime = 59;
            return test;
        }

        public string Folder
        {
            get { return folder; }
        }

        public void Dispose()
        {
            if (Project != null)
                Project.UnsubscribeToEvents();
            FENVITEC.IP.FormationTesting.Setup.FormationTestingSetup.FormationTestingProjectInMemory = null;
            Database.Close(false);
            Directory.Delete(folder, true);
        }
    }
}
