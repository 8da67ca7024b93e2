/*
 * Drives the 3D visualisation editor, ThreeDimensionalViewFull, and its mini plot. AddTool puts a
 * rotational imager into the well's image tool collection, and NewEditor initialises a view on
 * that well, which then reports that tool as its own. The tests draw a depth range off screen and
 * check the interaction depths it leaves behind, size a metafile hard copy, carry settings from
 * one editor to another through the single-line string, and check that a tool without data cannot
 * be rendered. The image tool service is registered first, in the constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.Tests
{
    public class ThreeDimensionalViewTests
    {
        private const int Samples = 36;

        /// <summary>
        /// xUnit builds a new instance for every test, so the service is registered before each
        /// one.
        /// </summary>
        public ThreeDimensionalViewTests()
        {
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
        }

        /// <summary>A rotational imager in a 4-inch-radius hole, in the well.</summary>
        private static Image360Tool AddTool(IWell well)
        {
            var curveSet = well.DefaultCurveSet;
            var image = curveSet.NewArrayCurve("IMG", Samples, 1, false);
            var radius = curveSet.NewArrayCurve("RAD", Samples, 1, false);
            var azimuth = curveSet.NewCurve("HAZI");
            var deviation = curveSet.NewCurve("DEVI");
            var padAzimuth = curveSet.NewCurve("P1AZ");
            var bearing = curveSet.NewCurve("RB");
            var iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(curveSet);
            while (iterator.MoveNext())
            {
                // Writes a ramp of 0 to 35 for the image and a constant 4 for every radius sample,
                // at each depth.
                iterator.XValuesByCurve[image, 1] = Enumerable.Range(0, Samples).Select(i => (double)i).ToArray();
                iterator.XValuesByCurve[radius, 1] = Enumerable.Repeat(4.0, Samples).ToArray();
                iterator.ValueByCurve[azimuth] = 0;
                iterator.ValueByCurve[deviation] = 0;
                // The pad 1 azimuth is 30 while the hole azimuth and relative bearing are 0, all
                // constant down the well.
                iterator.ValueByCurve[padAzimuth] = 30;
                iterator.ValueByCurve[bearing] = 0;
            }
            var tool = new Image360Tool { Name = "Scanner" };
            tool.Source.Name = "IMG";
            tool.Radius.Name = "RAD";
            tool.HoleDeviationAzimuth.Name = "HAZI";
            tool.HoleDeviationAngle.Name = "DEVI";
            tool.Pad1Azimuth.Name = "P1AZ";
            tool.RelativeBearing.Name = "RB";
            tool.Fixup(well);
            // Adds the tool to the well's collection, which is where the editor made in NewEditor
            // finds it.
            well.Get<IImageAnalysisCollections>().ImageTools.Add(tool);
            return tool;
        }

        /// <summary>The editor with its view set up on the well, as a log plot's image-analysis track makes it.</summary>
        private static ThreeDimensionalViewFull NewEditor(IWell well)
        {
            var editor = new ThreeDimensionalViewFull();
            // Only the well, the base directory and the image-analysis chart mode are given; every
            // other argument is null.
            editor.ThreeDimensionalView.InitialiseThreeDimensionalView(well, AppDomain.CurrentDomain.BaseDirectory,
                null, null, null, null, null, null, AppConstants.Logplot.ChartMode.ImageAnalysis, null, null);
            return editor;
        }

        [Fact]
        public void EditorOpensWithItsMiniPlot()
        {
            using (var form = new Form())
            {
                // Made without InitialiseThreeDimensionalView, so it has no well and its settings
                // string is expected to be empty.
                IMiniPlotEditor editor = new ThreeDimensionalViewFull();
                Control control = editor.GetControl();
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                // The editor's mini plot is its own ThreeDimensionalView instance.
                Assert.Same(((ThreeDimensionalViewFull)editor).ThreeDimensionalView, editor.MiniPlot);
                Assert.Equal("3D Visualisation", editor.MiniPlot.LogPlotHeaderSubDescription);
                Assert.Equal("", editor.MiniPlot.SettingsAsSingleLineString);
            }
        }

        [Fact]
        public void MiniPlotDrawsTheRangeItIsAskedForOffScreen()
        {
            using (var db = new ImageAnalysisWell())
            {
                AddTool(db.Well);
                using (var editor = NewEditor(db.Well))
                {
                    IMiniPlot plot = ((IMiniPlotEditor)editor).MiniPlot;
                    var dimensions = new BitmapDimensions(120, 1.5);
                    // The bitmap is disposed once it has been checked.
                    using (Bitmap picture = plot.GetBitmapForRange(dimensions, 1002, 1004))
                    {
                        // The hard copy's size, at the screen's 96 dots per inch under Xvfb.
                        Assert.Equal(new Size(dimensions.WidthPixels, dimensions.HeightPixels), picture.Size);
                        // The pixel at (60, 70) is expected to show the view's background colour.
                        Assert.Equal(editor.ThreeDimensionalView.BackColor.ToArgb(), picture.GetPixel(60, 70).ToArgb());
                    }
                    var interaction = editor.ThreeDimensionalView.ThreeDimensionalViewSettings.InteractionSettings;
                    // Drawing a range records that range in the interaction settings: top 1002 and
                    // bottom 1004.
                    Assert.Equal(1002, interaction.TopDepth);
                    Assert.Equal(1004, interaction.BottomDepth);
                    Assert.Equal("Scanner", plot.LogPlotHeaderDescription);
                }
            }
        }

        [Fact]
        public void MetafileHardCopyHoldsTheDrawnPlot()
        {
            using (var db = new ImageAnalysisWell())
            {
                AddTool(db.Well);
                using (var editor = NewEditor(db.Well))
                {
                    var view = editor.ThreeDimensionalView;
                    // At 96 dots per inch, 1.25 inches wide gives 120 pixels and 1.5 inches high
                    // gives 144.
                    view.ThreeDimensionalViewSettings.HardCopySettings.HeightInches = 1.5;
                    view.ThreeDimensionalViewSettings.HardCopySettings.WidthInches = 1.25;
                    Metafile metafile = view.HardCopyAsMetafile;
                    Assert.NotNull(metafile);
                    // The hard copy's size, at the screen's 96 dots per inch under Xvfb.
                    Assert.Equal(new Size(120, 144), metafile.Size);
                }
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBackWithTheirTool()
        {
            using (var db = new ImageAnalysisWell())
            {
                var tool = AddTool(db.Well);
                using (var editor = NewEditor(db.Well))
                using (var other = NewEditor(db.Well))
                {
                    // Two editors on the same well: one writes its settings as a string and the
                    // other reads them back.
                    var view = editor.ThreeDimensionalView;
                    view.ThreeDimensionalViewSettings.InteractionSettings.TopDepth = 1003;
                    view.ThreeDimensionalViewSettings.InteractionSettings.Mode = ThreeDimensionalViewInteractionSettings.OperationMode.FreeScroll;
                    Assert.Same(tool, view.Tool);
                    // The string carries the tool, the top depth and the scroll mode, as the
                    // assertions below show.
                    string saved = view.SettingsAsSingleLineString;

                    other.ThreeDimensionalView.LoadSettingsFromSingleLineString(saved);

                    var loaded = other.ThreeDimensionalView.ThreeDimensionalViewSettings;
                    // Loading the string resolves back to the same tool object and well, not to
                    // copies of them.
                    Assert.Same(tool, loaded.Tool);
                    Assert.Equal(1003, loaded.InteractionSettings.TopDepth);
                    Assert.Equal(ThreeDimensionalViewInteractionSettings.OperationMode.FreeScroll, loaded.InteractionSettings.Mode);
                    Assert.Same(db.Well, loaded.Well);
                }
            }
        }

        [Fact]
        public void AnotherToolChosenIsCheckedAgainBeforeItIsDrawn()
        {
            using (var db = new ImageAnalysisWell())
            {
                // Sets sector 1 alignment to Center on the tool the editor will pick up, which is
                // still expected to render.
                AddTool(db.Well).Sector1Alignment = RotationalTool.SectorAlignmentTypes.Center;
                using (var editor = NewEditor(db.Well))
                {
                    var settings = editor.ThreeDimensionalView.ThreeDimensionalViewSettings;
                    Assert.True(settings.CanToolBeRendered);

                    // A new tool with no curve names and no Fixup replaces the one that passed,
                    // and the check must be made again for it.
                    settings.Tool = new Image360Tool { Name = "No data" };

                    Assert.False(settings.CanToolBeRendered);
                }
            }
        }
    }
}
