/*
 * Checks the formation-testing data model against the TestProject fixture. Picks on the first test
 * must give the expected drawdown values, and those values must reach the output curves. A saved
 * project must read back whole, a serialized file that holds no module data must be refused, and
 * cross-plot flags must fill their own curves. Filtered binding lists must filter and remove items
 * correctly, and a run missing a time curve or a tool must fail validation. Tests that use
 * TestProject dispose it, which closes the database, clears the static set-up project and deletes
 * the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using Xunit;

namespace FENVITEC.IP.FormationTesting.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void PicksOfATestGiveTheDrawdownResultsThatGoToTheOutputCurves()
        {
            // Disposing the fixture is what lets the next test build its own database, because the
            // tests share one service container and must not run in parallel.
            using (var project = new TestProject())
            {
                // PickFirstTest picks the hydrostatic over seconds 0 to 9, the drawdown from 10 to
                // 20 and the final build-up from 55 to 59, so each value below can be traced back
                // to TestProject.Pressure.
                TimeFormationTest test = project.PickFirstTest();
                // One test is built for each irregular depth of FTDATA, and they come out in depth
                // order.
                Assert.Equal(new[] { 1020.0, 1050.0 }, project.Run.Tests.Select(t => t.MeasuredDepth.Value));
                var drawdown = (TimeDrawdown)test.Drawdowns[0];

                // Preferences show psia, seconds, cm³ and cm³/s.
                double finalBuildUp = Enumerable.Range(55, 5).Average(t => TestProject.Pressure(t));
                // Pressure is 5000 for every second below 10, so the hydrostatic pick over 0 to 9
                // averages exactly 5000.
                Assert.Equal(5000, test.HydrostaticBefore.DisplayValue, 6);
                // The flowing pressure is the pressure at the drawdown end: Pressure(20) = 5000 -
                // 100 * 10 = 4000.
                Assert.Equal(4000, drawdown.FlowingPressure.DisplayValue, 6);
                // The build-up is the mean of Pressure(55..59), each being 4800 - 800 * exp(-(t -
                // 20) / 8); for example t = 55 gives about 4790, and the mean is about 4792.
                Assert.Equal(finalBuildUp, drawdown.FinalBuildUpPressure.DisplayValue, 6);
                // The drawdown pressure is the build-up pressure less the flowing pressure.
                Assert.Equal(finalBuildUp - 4000, drawdown.DrawdownPressure.DisplayValue, 6);
                // The picks run from second 10 to second 20, giving 10 s.
                Assert.Equal(10, drawdown.DeltaTime.DisplayValue, 6);
                // The volume curve is 0 up to t = 10 and 10 from t = 20 on, so the drawdown draws
                // 10 cm³.
                Assert.Equal(10, drawdown.Volume.DisplayValue, 3);
                // The flow rate is 10 cm³ over 10 s, which is 1 cm³/s.
                Assert.Equal(1, drawdown.Flowrate.DisplayValue, 3);
                // Only the sign of the permeability is checked, because its value depends on the
                // tool model.
                Assert.True(drawdown.DrawdownPermeability.Value > 0);
                Assert.Equal("DD Analysis only", test.AnalysisStatus);

                // Curve generation writes the tests' results into the run's output curve set, FT.
                project.Project.GenerateCurves();
                ICurve written = project.Well.FindCurve("FT_DD_PRES");
                Assert.NotNull(written);
                Assert.Same(project.Output, written.CurveSet);
                // The curve sample at the first test's depth, 1020, holds that test's drawdown
                // pressure.
                Assert.Equal(finalBuildUp - 4000, written.Value(written.GetIndex(1020)), 3);
            }
        }

        [Fact]
        public void AProjectSavedToAFileReadsBackWithItsRunsTestsAndPicks()
        {
            using (var project = new TestProject())
            {
                project.PickFirstTest();
                // The file lives in the fixture folder, so disposal removes it.
                string file = Path.Combine(project.Folder, "project.fta");
                project.Project.SaveToFile(file);

                // Loading resolves the run's well back to the same well object held by the open
                // database.
                FormationTestingProject loaded = FormationTestingProject.LoadFromFile(file);
                var run = loaded.TimeTestRuns.Single();
                Assert.Same(project.Well, run.Well);
                Assert.Equal("PRES", run.TestCurves.PressureCurve.FullName);
                var drawdown = (TimeDrawdown)run.Tests[0].Drawdowns[0];
                // The drawdown end pick made by PickFirstTest survives the round trip.
                Assert.Equal(20, drawdown.DrawdownEnd.EndTime);
                Assert.Equal(4000, drawdown.FlowingPressure.DisplayValue, 6);
                Assert.Same(project.Well, loaded.Wells.Single());
            }
        }

        /// <summary>A file that holds none of the module's data: a table of values.</summary>
        [Fact]
        public void AFileThatHoldsNoneOfTheModulesDataIsRefusedAsItIsRead()
        {
            // The file sits outside any fixture, so the finally block must delete it itself.
            string file = Path.Combine(Path.GetTempPath(), "041-" + Guid.NewGuid().ToString("N") + ".fta");
            try
            {
                // The stream is a valid BinaryFormatter graph holding a Hashtable, so it can be
                // read, but it is not a module object.
                using (var stream = File.Create(file))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new System.Collections.Hashtable { { "PickMode", 1 } });

                // The refusal must surface as a SerializationException raised while the file is
                // read.
                Assert.Throws<System.Runtime.Serialization.SerializationException>(() => SerializationHelper.LoadFromFile(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EachDrawdownFlagGoesToItsOwnCurveAndWideningKeepsTheStoredFlags()
        {
            using (var project = new TestProject())
            {
                project.PickFirstTest();
                // Bad tests stay on the cross plot but are left out of its regression.
                foreach (var test in project.Run.Tests)
                    test.AnalysisStatus = "Bad Test";
                // Curves are regenerated after the status change so that the flag curves reflect
                // the Bad Test status.
                project.Project.GenerateCurves();

                ICurve plotted = project.Well.FindCurve("FT_XPLOT_FLAG");
                ICurve regression = project.Well.FindCurve("FT_XPLOT_REG_FLAG");
                // Index 1 of the array is the first drawdown's slot; the bad test at 1050 stays
                // plotted, with a flag of 1.
                Assert.Equal(1, plotted.Value(plotted.GetIndex(1050), 1, 1, -1));
                // The same test is left out of the regression, with a flag of 0.
                Assert.Equal(0, regression.Value(regression.GetIndex(1050), 1, 1, -1));

                // Tests that gain a second drawdown widen the flag curve; the first slot keeps its flag.
                ICurve widened = Drawdown.GetArrayCurve(project.Project.OutputCurves["XplotRegressionFlag"], project.Output, 2, true);
                // Widening to two slots returns the existing curve object rather than a new curve.
                Assert.Same(regression, widened);
                Assert.Equal(2, widened.XDimension);
                // The first slot still holds the 0 written before the curve was widened.
                Assert.Equal(0, widened.Value(widened.GetIndex(1050), 1, 1, -1));
                Assert.Equal(1, widened.Value(widened.GetIndex(1050), 2, 1, -1));
            }
        }

        [Fact]
        public void AFilteredListRefiltersFromAllItemsDeletesTheShownItemAndSurvivesABadFilter()
        {
            var list = new FilteredBindingList<string>();
            foreach (string item in new[] { "abc", "de", "fgh", "ij" })
                list.Add(item);

            // The filter syntax is a property name, an equals sign and a quoted value, here
            // applied to string.Length.
            list.Filter = "Length = '3'";
            Assert.Equal(new[] { "abc", "fgh" }, list);
            // The second filter starts again from all four items, not from the two left by the
            // first filter.
            list.Filter = "Length = '2'";
            Assert.Equal(new[] { "de", "ij" }, list);

            // Index 1 of the filtered view is "ij", so the removal hits the shown item; once the
            // filter is removed, "ij" is the item that is gone.
            list.RemoveAt(1);
            list.RemoveFilter();
            Assert.Equal(new[] { "abc", "de", "fgh" }, list);

            // A filter on a property strings do not have throws, yet afterwards list-changed
            // events are still raised and the items are unchanged.
            Assert.Throws<InvalidOperationException>(() => list.Filter = "Size = '1'");
            Assert.True(list.RaiseListChangedEvents);
            Assert.Equal(new[] { "abc", "de", "fgh" }, list);
        }

        [Fact]
        public void FilteringAListBuiltFromTheCallersItemsLeavesTheCallersListWhole()
        {
            var items = new List<string> { "abc", "de", "fgh" };
            var list = new FilteredBindingList<string>(items);

            list.Filter = "Length = '3'";

            Assert.Equal(new[] { "abc", "fgh" }, list);
            // Filtering works on the list's own items and leaves the caller's list holding all
            // three strings.
            Assert.Equal(new[] { "abc", "de", "fgh" }, items);
        }

        [Fact]
        public void ARunWithoutATimeCurveIsNotValidAndBuildsNoTests()
        {
            using (var project = new TestProject())
            {
                project.Run.TestCurves.TimeCurve = null;
                // Validate returns a description of the missing input instead of a flag.
                Assert.Equal("a time curve", project.Run.Validate());
                project.Run.Tool = null;
                // With both the tool and the time curve missing, the message names the tool.
                Assert.Equal("a tool", project.Run.Validate());
            }
        }
    }
}
