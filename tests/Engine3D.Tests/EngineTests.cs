/*
 * Exercises the 3D engine through a panel handle. Before each test, the constructor registers a
 * viewer for a panel and gnomon handle, sets it up with a two-well field and a fresh
 * ViewerSettings, and gives it a size, in that order. Each test then drives the viewer only
 * through View.GetCommands(panel). It reads the effects back from the shared settings object, the
 * field, or a bitmap. Dispose calls Coin3dWrapper.CleanUp so the next test starts with a fresh
 * engine.
 */
using System;
using System.Drawing;
using System.Linq;
using FENVITEC.Engine3D.Command;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Settings;
using FENVITEC.FieldModel.Tests;
using Xunit;

namespace FENVITEC.Engine3D.Tests
{
    /// <summary>
    /// The engine shows a field model in a viewer keyed by its panel's window handle; the panel's
    /// commands reach it through the command table of that handle.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// Fixed numbers used only as keys; each test registers the same handle again after the
        /// previous Dispose.
        /// </summary>
        private static readonly IntPtr panel = new IntPtr(7001);
        private static readonly IntPtr gnomon = new IntPtr(7002);
        private readonly ViewerSettings settings = new ViewerSettings();
        /// <summary>
        /// The tests below expect A-1's diagram to have two pipes and the fitted view to run from 0
        /// to 2000.
        /// </summary>
        private readonly TestField field = new TestField(
            new TestWell("A-1", 1000, 1800, new[] { 0d, 1200, 9.625 }, new[] { 1100d, 2000, 7 }),
            new TestWell("B-2", 900, 1500));

        public EngineTests()
        {
            field.ModelSettings = new ModelSettings();
            var engine = Coin3dWrapper.Instance(true);
            engine.AddModelViewer(panel, gnomon);
            engine.SetUp(panel, field, settings);
            // From these two numbers the snapshot test expects a bitmap 200 wide and 100 high.
            engine.SetSize(panel, 100, 200);
        }

        public void Dispose()
        {
            Coin3dWrapper.CleanUp();
        }

        /// <summary>
        /// Looked up again on every use, through the panel handle.
        /// </summary>
        private View Commands
        {
            get { return View.GetCommands(panel); }
        }

        [Fact]
        public void SettingUpBuildsTheWholeModelAndFitsTheViewToIt()
        {
            // The engine initialises each node as it makes its kit, down to the diagrams' pipes.
            Assert.Equal(1, field.Initialised);
            Assert.Equal(2, field.Wells.Count());
            Assert.All(field.Wells, w => Assert.NotNull(w.Wellbore));
            Assert.Equal(2, field.Wells.Single(w => w.Name == "A-1").WellDiagram.Pipes.Count());
            Assert.All(field.Wells, w => Assert.Equal(2, w.Wellbore.CurrentPickSet.Picks.Count()));
            // The fitted interval spans the whole model, from the top at 0 to the deepest value,
            // 2000.
            Assert.Equal(0, settings.DisplayInterval3DValue.Top);
            Assert.Equal(2000, settings.DisplayInterval3DValue.Bottom);
        }

        [Fact]
        public void CommandsMoveTheCameraAndChangeTheViewerSettings()
        {
            // Trace: GotoDepth centres the 2000-long span on 1500. ZoomIn then multiplies the span
            // by exp(-0.1), about 0.905, which gives about 1809.7. The centre stays put, so the
            // top is near 595.2 and the bottom near 2404.8.
            Commands.GotoDepth.Execute(new View.DepthCommandSource(1500));
            Commands.ZoomIn.Execute();
            var interval = settings.DisplayInterval3DValue;
            Assert.Equal(1500, (interval.Top + interval.Bottom) / 2, 3);
            Assert.Equal(2000 * Math.Exp(-0.1), interval.Bottom - interval.Top, 1);

            // Run with no argument while the viewer exists, this leaves ShowPicks false.
            Commands.SetShowPicks.Execute();
            Commands.SetPickSize.Execute(new View.PickSizeCommandSource(2.5));
            Assert.False(settings.ShowPicksValue);
            Assert.Equal(2.5, settings.PickDisplaySettingsValue.PickSizeValue);

            // Plot types of an element combine as flags: each shown type is added, a hidden one
            // taken out.
            var element = new WellDiagramElement(WellDiagramElementType.Pipe, Guid.NewGuid());
            // Trace: Diameter is shown, Thickness is added, then Diameter is hidden, so only
            // Thickness remains; every step sets the X array index to 3.
            foreach (var step in new[] { Tuple.Create(WellDiagramPlotDataType.Diameter, true),
                Tuple.Create(WellDiagramPlotDataType.Thickness, true), Tuple.Create(WellDiagramPlotDataType.Diameter, false) })
            {
                Commands.SetWellDiagramElementPlotSettings.Execute(new View.WellDiagramElementPlotSettingsCommandSource
                { Element = element, PlotType = step.Item1, PlotTypeVisible = step.Item2, PlotDataXArrayIndex = 3 });
            }
            // Plot settings are looked up by the element, which matches the element used in the
            // commands by its type and Guid.
            var plot = settings.WellDiagramDisplaySettingsValue.GetElementPlotSettings(element);
            Assert.Equal(WellDiagramPlotDataType.Thickness, plot.ElementPlotDataTypeValue);
            Assert.Equal(3, plot.ElementPlotDataXArrayIndexValue);
        }

        [Fact]
        public void TheSnapshotPaintsTheBackgroundAndCleaningUpLeavesTheCommands()
        {
            // The start colour is blue and the end colour red; the snapshot below has red in the
            // top row and blue in the bottom row.
            Commands.SetBackgroundColourStart.Execute(new View.ColourCommandSource(Color.FromArgb(0, 0, 255)));
            Commands.SetBackgroundColourEnd.Execute(new View.ColourCommandSource(Color.FromArgb(255, 0, 0)));
            var source = new View.GetBitmapOfCameraViewCommandSource();
            Commands.GetBitmapOfCameraView.Execute(source);

            Assert.Equal(new Size(200, 100), source.Bitmap.Size);
            Assert.True(source.Bitmap.GetPixel(100, 0).R > 200);
            Assert.True(source.Bitmap.GetPixel(100, 99).B > 200);

            // After CleanUp the panel's command table still answers, and a command still changes
            // the settings.
            Coin3dWrapper.CleanUp();
            Commands.SetShowPicks.Execute();
            Assert.True(settings.ShowPicksValue);
        }
    }
}
