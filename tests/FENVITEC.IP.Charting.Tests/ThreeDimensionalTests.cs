/*
 * Checks how the 3-D plot turns a well diagram's 2-D display settings into its 3-D settings. A
 * small subclass makes the conversion step callable from the test. The test builds a diagram with
 * a casing, a tubing and a graphic Zones section, plus 2-D settings that show pipes and the
 * trajectory and hold one display item for the casing's zone element. After the conversion, it
 * reads visibility and plot settings back from the 3-D settings object that the step filled in.
 */
using System.Linq;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.Charting.ThreeDimensionalPlot;
using PRIRORA.Common.WellDiagrams.Data;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Plot;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;
using Xunit;
using Display3D = FENVITEC.FieldModel.Settings.WellDiagramDisplaySettings;
using Display2D = PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramDisplaySettings;

namespace FENVITEC.IP.Charting.Tests
{
    public class ThreeDimensionalTests
    {
        /// <summary>The 3-D plot, its 2-D to 3-D settings step opened up.</summary>
        private class Plot : ThreeDimensionalPlot.ThreeDimensionalPlot
        {
            /// <summary>
            /// Passes straight through to the base class's conversion, so the test can run it
            /// without the rest of the plot's setup.
            /// </summary>
            public void Configure(PRIRORA.Common.WellDiagrams.Data.WellDiagram diagram, Display2D settings2D, Display3D settings3D)
            {
                Configure3DSettingsFrom2DSettings(diagram, settings2D, settings3D);
            }
        }

        [Fact]
        public void ThreeDimensionalPlotShowsTheCompletionsAndElementsTheWellDiagramShows()
        {
            var diagram = new PRIRORA.Common.WellDiagrams.Data.WellDiagram { Name = "W-1", DepthUnitSymbol = "m" };
            // Casing from 990 to 1005, with an outside diameter of 9.625 and an inside diameter of
            // 8.681.
            var casing = new Pipe(diagram, 990, 1005, 9.625, 8.681, CylindricalType.Casing, "lb/ft", 47, "Casing", "N80");
            var tubing = new Tube(diagram, 990, 1009, 2.875, 2.441, "lb/ft", 6.5, "Tubing", "J55");
            diagram.Pipes.Add(casing);
            diagram.Tubes.Add(tubing);
            diagram.PlotSections.Add(new PlotSection(diagram, PlotSectionType.Graphic, "Zones"));
            // The casing's zone element in the graphic section; its id keys the display item
            // below, which is how the casing gets shown.
            var zoneGraphic = casing.FindElement(PlotElementType.Zone, PlotSectionType.Graphic);
            var settings2D = new Display2D { ElementsToRender = WellDiagramRenderingElements.Pipes | WellDiagramRenderingElements.Trajectory };
            // CurveXDimension 3 is the value expected back as the lined well's array index.
            settings2D.DisplaySections.Add(new WellDiagramDisplaySettingsItem { Id = zoneGraphic.Id.ToString(), Display = true, DisplayValues = true, CurveXDimension = 3 });
            var settings3D = new Display3D();

            using (var plot = new Plot())
            {
                // The plot is disposed right after, but the results live in settings3D, which is
                // what the assertions read.
                plot.Configure(diagram, settings2D, settings3D);
            }

            // The casing is a lined well, shown with its diameter from column 3; the tubing, with no
            // section shown, is hidden.
            var linedWell = new WellDiagramElement(WellDiagramElementType.LinedWell, casing.Id);
            Assert.True(settings3D.GetElementVisibleValue(linedWell));
            Assert.Equal(WellDiagramPlotDataType.Diameter, settings3D.GetElementPlotSettings(linedWell).ElementPlotDataTypeValue);
            Assert.Equal(3, settings3D.GetElementPlotSettings(linedWell).ElementPlotDataXArrayIndexValue);
            // The tubing has no display item, so its element is expected to be hidden.
            Assert.False(settings3D.GetElementVisibleValue(new WellDiagramElement(WellDiagramElementType.PerforatedOpenHole, tubing.Id)));
            // Trajectory was in ElementsToRender and Mudlog was not, which matches the two type
            // checks.
            Assert.True(settings3D.GetElementTypeVisibleValue(WellDiagramElementType.WellTrajectory));
            Assert.False(settings3D.GetElementTypeVisibleValue(WellDiagramElementType.Mudlog));
        }
    }
}
