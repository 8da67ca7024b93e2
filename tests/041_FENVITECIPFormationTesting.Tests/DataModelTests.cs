using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using Xunit;

namespace FENVITEC.IP.FormationTesting.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void PicksOfATestGiveTheDrawdownResultsThatGoToTheOutputCurves()
        {
            using (var project = new TestProject())
            {
                TimeFormationTest test = project.PickFirstTest();
                Assert.Equal(new[] { 1020.0, 1050.0 }, project.Run.Tests.Select(t => t.MeasuredDepth.Value));
                var drawdown = (TimeDrawdown)test.Drawdowns[0];

                // Preferences show psia, seconds, cm³ and cm³/s.
                double finalBuildUp = Enumerable.Range(55, 5).Average(t => TestProject.Pressure(t));
                Assert.Equal(5000, test.HydrostaticBefore.DisplayValue, 6);
                Assert.Equal(4000, drawdown.FlowingPressure.DisplayValue, 6);
                Assert.Equal(finalBuildUp, drawdown.FinalBuildUpPressure.DisplayValue, 6);
                Assert.Equal(finalBuildUp - 4000, drawdown.DrawdownPressure.DisplayValue, 6);
                Assert.Equal(10, drawdown.DeltaTime.DisplayValue, 6);
                Assert.Equal(10, drawdown.Volume.DisplayValue, 3);
                Assert.Equal(1, drawdown.Flowrate.DisplayValue, 3);
                Assert.True(drawdown.DrawdownPermeability.Value > 0);
                Assert.Equal("DD Analysis only", test.AnalysisStatus);

                project.Project.GenerateCurves();
                ICurve written = project.Well.FindCurve("FT_DD_PRES");
                Assert.NotNull(written);
                Assert.Same(project.Output, written.CurveSet);
                Assert.Equal(finalBuildUp - 4000, written.Value(written.GetIndex(1020)), 3);
            }
        }

        [Fact]
        public void AProjectSavedToAFileReadsBackWithItsRunsTestsAndPicks()
        {
            using (var project = new TestProject())
            {
                project.PickFirstTest();
                string file = Path.Combine(project.Folder, "project.fta");
                project.Project.SaveToFile(file);

                FormationTestingProject loaded = FormationTestingProject.LoadFromFile(file);
                var run = loaded.TimeTestRuns.Single();
                Assert.Same(project.Well, run.Well);
                Assert.Equal("PRES", run.TestCurves.PressureCurve.FullName);
                var drawdown = (TimeDrawdown)run.Tests[0].Drawdowns[0];
                Assert.Equal(20, drawdown.DrawdownEnd.EndTime);
                Assert.Equal(4000, drawdown.FlowingPressure.DisplayValue, 6);
                Assert.Same(project.Well, loaded.Wells.Single());
            }
        }

        [Fact]
        public void ARunWithoutATimeCurveIsNotValidAndBuildsNoTests()
        {
            using (var project = new TestProject())
            {
                project.Run.TestCurves.TimeCurve = null;
                Assert.Equal("a time curve", project.Run.Validate());
                project.Run.Tool = null;
                Assert.Equal("a tool", project.Run.Validate());
            }
        }
    }
}
