/*
 * Tests the bore viewer's cross-section of an imaged hole: its settings editors, saving and
 * loading settings, and the caliper repair form. It also covers breakout picks made by clicking
 * and then undone, an axis edit undone, and how the wall is drawn. Setup builds a synthetic
 * rotational imager in the test well with 36 samples per depth, image values 0 to 35 and an oval
 * radius; NewViewer attaches settings for the image-well chart. Tests that click or draw show the
 * viewer in a form, then load data. ClickableViewer turns an angle into a real cursor position and
 * a click, so picks go through the viewer's own mouse handling.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer.Tests
{
    public class BoreViewerTests
    {
        /// <summary>
        /// Samples are 10 degrees apart around the hole.
        /// </summary>
        private const int Samples = 36;

        public BoreViewerTests()
        {
            // The image tool service is registered by assembly-qualified type name rather than as
            // an instance.
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
        }

        /// <summary>A rotational imager in an oval hole, radius 4.25 ± 0.5 in, with a pick set, in the well.</summary>
        private static ImagePickSet Setup(IWell well)
        {
            var curveSet = well.DefaultCurveSet;
            // Each array curve holds 36 values at every depth.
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
                // Each image value equals its sample index, so the palette sees 36 distinct
                // values.
                iterator.XValuesByCurve[image, 1] = Enumerable.Range(0, Samples).Select(i => (double)i).ToArray();
                // Sample i sits at θ = 10·i degrees and the radius is 4.25 + 0.5·cos(2θ). That
                // gives 4.75 at 0 and 180 and 3.75 at 90 and 270, an oval 9.5 by 7.5 in across.
                iterator.XValuesByCurve[radius, 1] = Enumerable.Range(0, Samples).Select(i => 4.25 + 0.5 * Math.Cos(i * 4 * Math.PI / Samples)).ToArray();
                // Azimuth, deviation and bearing are zero, and pad 1 points at 30, at every depth.
                iterator.ValueByCurve[azimuth] = 0;
                iterator.ValueByCurve[deviation] = 0;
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
            tool.Sector1Alignment = RotationalTool.SectorAlignmentTypes.Left;
            tool.HoleSizeMethod = RotationalTool.HoleSizeMethods.CaliperOrRadius;
            // Fixup is called after every curve name is set and before the tool joins the well's
            // tools.
            tool.Fixup(well);
            well.Get<IImageAnalysisCollections>().ImageTools.Add(tool);
            // The pick set comes from the pick set service and is added to the well's collection;
            // the picking tests read their results from it.
            var pickSet = (ImagePickSet)ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(well, "Picks");
            well.Get<IImageAnalysisCollections>().ImagePickSets.Add(pickSet);
            return pickSet;
        }

        /// <summary>The viewer as the image-well window makes it, over the depths 1004 to 1004.6, with its mouse reachable.</summary>
        private static ClickableViewer NewViewer(IWell well)
        {
            var viewer = new ClickableViewer();
            // The new settings object is not kept. Its constructor attaches it to the viewer,
            // which the next line reads through viewer.BoreViewerSettings.
            new BoreViewerSettings(well, AppDomain.CurrentDomain.BaseDirectory, viewer, null, null, null, null, null, null, AppConstants.Logplot.ChartMode.ImageWell);
            viewer.BoreViewerSettings.InteractionSettings.TopDepth = 1004;
            return viewer;
        }

        public class ClickableViewer : BoreViewer
        {

            /// <summary>Puts the cursor at that angle, half way to the rim, and clicks there.</summary>
            public void ClickAt(double angleDegrees)
            {
                // CalculatePoint gives a point in the viewer's client area, while Cursor.Position
                // takes screen coordinates, hence PointToScreen.
                Cursor.Position = PointToScreen(Point.Round(CalculatePoint(angleDegrees, RadiusPixels / 2)));
                // The event arguments carry no position; only the cursor is moved to the target.
                var args = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // Down, move and up, in that order, make one click at one spot.
                OnMouseDown(args);
                OnMouseMove(args);
                OnMouseUp(args);
            }
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one has that name.
            return (T)control.Controls.Find(name, true).Single();
        }

        [Fact]
        public void SettingsEditorsShowTheViewersSettingsAndWriteChangesBack()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                Setup(db.Well);
                var viewer = NewViewer(db.Well);
                var drawing = new BoreViewerDrawingSettingsEditor();
                var interaction = new BoreViewerInteractionSettingsEditor();
                var labels = new BoreViewerCurveLabelSettingsEditor();
                var calipers = new BoreViewerDrawCaliperSettingsEditor();
                form.Controls.AddRange(new Control[] { drawing, interaction, labels, calipers });
                form.Show();
                // The editors are bound only after the form is shown.
                drawing.BoreViewer = viewer;
                interaction.BoreViewer = viewer;
                labels.BoreViewer = viewer;
                calipers.BoreViewer = viewer;

                var tools = Find<ComboBox>(drawing, "cmbTools");
                // The tools box starts on the one tool in the well; StartsWith allows text after
                // its name.
                Assert.StartsWith("Scanner", (string)tools.SelectedItem);
                Find<CheckBox>(drawing, "checkBoxDisplayBreakouts").Checked = false;
                // UpdateSettings copies the editor's controls into the viewer's settings.
                drawing.UpdateSettings();
                Assert.False(viewer.BoreViewerSettings.DrawingSettings.DisplayBreakoutPicks);
                Assert.Equal("Earth.pal", viewer.BoreViewerSettings.DrawingSettings.PaletteSettings.FileName);
                Assert.True(viewer.BoreViewerSettings.DrawingSettings.PaletteSettings.PaletteLoaded);
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBackWithTheirTool()
        {
            using (var db = new ImageAnalysisWell())
            {
                Setup(db.Well);
                var viewer = NewViewer(db.Well);
                var settings = viewer.BoreViewerSettings;
                settings.DrawingSettings.LineDrawingWidth = 3;
                settings.InteractionSettings.Mode = BoreViewerInteractionSettings.OperationMode.DataInActivePicks;
                string file = System.IO.Path.GetTempFileName();
                try
                {
                    settings.SerializeToFile(file);
                    // A second settings object, made on a throwaway viewer, reads the file and
                    // attaches the result to the first viewer.
                    var loaded = new BoreViewerSettings(db.Well, settings.RootPath, new BoreViewer(), null, null, null, null, null, null, AppConstants.Logplot.ChartMode.ImageWell)
                        .DeserializeFromFile(file, viewer);
                    // The tool comes back as the same instance that is in the well, not a copy.
                    Assert.Same(settings.Tool, loaded.Tool);
                    Assert.Equal(3, loaded.DrawingSettings.LineDrawingWidth);
                    Assert.Equal(BoreViewerInteractionSettings.OperationMode.DataInActivePicks, loaded.InteractionSettings.Mode);
                    Assert.Same(loaded, viewer.BoreViewerSettings);
                }
                finally
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        [Fact]
        public void CaliperRepairWritesTheRescaledArmToANewToolsCurveSet()
        {
            using (var db = new ImageAnalysisWell())
            {
                // A two-arm caliper whose first arm was stored with mult 2 and add 1.
                var well = db.Well;
                var caliper = new CaliperTool { Name = "Caliper" };
                var stage = new Stage();
                var radii = new System.Collections.Generic.List<ICurve>();
                caliper.Stages.Add(stage);
                foreach (string name in new[] { "R1", "R2" })
                {
                    var curve = well.DefaultCurveSet.NewCurve(name);
                    radii.Add(curve);
                    var iterator = well.GetCurveDataIterator();
                    iterator.SetReferenceCurveSet(curve.CurveSet);
                    while (iterator.MoveNext())
                        iterator.ValueByCurve[curve] = 9;
                    // The angle is the arm count times 180, so R1 sits at 0 and R2 at 180.
                    var arm = new Arm { Angle = stage.Arms.Count * 180 };
                    arm.Radius.Name = name;
                    stage.Arms.Add(arm);
                }
                stage.Fixup(caliper);
                caliper.Fixup(well);
                // Only R1 carries stored repair factors; R2 has none.
                radii[0].Attribute["Repair_Mult"] = "2";
                radii[0].Attribute["Repair_Add"] = "1";
                var tools = well.Get<IImageAnalysisCollections>().ImageTools;
                tools.Add(caliper);

                using (var form = new BoreViewerCaliperRepairForm())
                {
                    form.Initialize(well, caliper);
                    var row = Find<DataGridView>(form, "dataGrid").Rows[0];
                    // Columns 1 to 3 hold the arm's curve name and its stored multiplier and
                    // addend, as text.
                    Assert.Equal(new object[] { "R1", "2", "1" }, new[] { 1, 2, 3 }.Select(i => row.Cells[i].Value));
                    // Column 0 ticks the arm for repair, and columns 4 and 5 take the new
                    // multiplier and addend.
                    row.Cells[0].Value = true;
                    row.Cells[4].Value = "1.5";
                    row.Cells[5].Value = "0.5";
                    // The repaired curve goes to a new curve set named QC.
                    Find<ComboBox>(form, "curveSetCombo").Text = "QC";
                    // OK is pressed once the dialog shows. If the dialog is still open it is
                    // closed, so ShowDialog still returns.
                    form.Shown += delegate
                    {
                        Find<System.Windows.Forms.Button>(form, "btnOK").PerformClick();
                        if (form.Visible)
                            form.Close();
                    };
                    Assert.Equal(DialogResult.OK, form.ShowDialog());

                    // (9 - 1) / 2 * 1.5 + 0.5
                    var repaired = well.FindCurveSet("QC").Curves.Single(c => c.DisplayName == "R1");
                    var values = well.GetCurveDataIterator();
                    values.SetReferenceCurveSet(repaired.CurveSet);
                    values.MoveToDepth(1004, false);
                    Assert.Equal(6.5, values.ValueByCurve[repaired]);
                    Assert.Equal("1.5", repaired.Attribute["Repair_Mult"]);
                    // The new tool's first arm reads the repaired QC curve and its second still
                    // reads R2, and that tool has joined the well's tool list.
                    var arms = ((PadBasedTool)form.NewTool()).Arms.Cast<Arm>().ToList();
                    Assert.Same(repaired, arms[0].Radius.Curve);
                    Assert.Same(radii[1], arms[1].Radius.Curve);
                    Assert.Contains(form.NewTool(), tools);
                }
            }
        }

        [Fact]
        public void BreakoutPickedOnTheCrossSectionIsAddedAndUndone()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form { ClientSize = new Size(400, 400) })
            {
                var pickSet = Setup(db.Well);
                var viewer = NewViewer(db.Well);
                // Filling the 400×400 form gives the cross-section a size before any point is
                // computed.
                viewer.Dock = DockStyle.Fill;
                form.Controls.Add(viewer);
                form.Show();
                // Data is loaded and the viewer painted before the clicks.
                viewer.LoadData();
                viewer.Refresh();
                viewer.CurrentPickToolType = PickToolType.BreakoutVector;

                // The breakout is centred on the first click, and the second marks an edge 20
                // degrees away. The width is therefore 2 × 20 = 40 degrees.
                viewer.ClickAt(100);
                viewer.ClickAt(120);

                var breakout = (BreakoutVector)pickSet.DataTypes.Values.Single();
                // The pick tool switches off once the pick is made.
                Assert.Equal(PickToolType.None, viewer.CurrentPickToolType);
                // The cursor lands on whole pixels, so the angles come back within a degree.
                Assert.InRange(breakout.Vector.Azimuth.GetValue(BoreViewer.Degrees), 99, 101);
                Assert.InRange(breakout.Width.GetValue(BoreViewer.Degrees), 38, 42);
                // 8.5 in is twice the 4.25 in mean radius; the oval's own radius near 100 degrees
                // is about 3.8 in.
                Assert.Equal(8.5, breakout.UnbrokenoutWellboreDiameter.GetValue(FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Inches)), 3);
                Assert.IsType<BreakoutVectorPick>(viewer.Picks.Single());

                // One undo removes both the stored breakout and the viewer's pick.
                viewer.CommandHistory.Undo();
                Assert.Empty(pickSet.DataTypes);
                Assert.Empty(viewer.Picks);
            }
        }

        [Fact]
        public void TwoAnglePickAcrossNorthSavesTheMidAngleOfTheShortSpan()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form { ClientSize = new Size(400, 400) })
            {
                var pickSet = Setup(db.Well);
                var viewer = NewViewer(db.Well);
                viewer.Dock = DockStyle.Fill;
                form.Controls.Add(viewer);
                form.Show();
                viewer.LoadData();
                viewer.Refresh();
                viewer.CurrentPickToolType = PickToolType.BreakoutVector2;

                // The short span from 200 through 0 to 10 is 170 wide with its middle at 285.
                viewer.ClickAt(10);
                // Going the other way, from 10 to 200, spans 190, so the shorter way across north
                // is kept.
                viewer.ClickAt(200);

                var breakout = (BreakoutVector)pickSet.DataTypes.Values.Single();
                Assert.InRange(breakout.Vector.Azimuth.GetValue(BoreViewer.Degrees), 284, 286);
                Assert.InRange(breakout.Width.GetValue(BoreViewer.Degrees), 168, 172);
            }
        }

        [Fact]
        public void UndoingABreakoutAxisAzimuthEditRestoresItsDiameter()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form { ClientSize = new Size(400, 400) })
            {
                var pickSet = Setup(db.Well);
                var viewer = NewViewer(db.Well);
                form.Controls.Add(viewer);
                form.Show();
                viewer.LoadData();
                // The axis is made directly and stored under its own ID, with a diameter of 8.5
                // in.
                var axis = new BreakoutAxis(FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes.BreakoutAxis, pickSet);
                pickSet.DataTypes.Add(axis.ID, axis);
                var inches = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.Inches);
                axis.DiameterDerivation.SetValue(8.5, inches);

                // The hole is about 7.5 in across at 90.
                var edit = new BreakoutAxisEditAzimuthCommand(axis, 90, 0, viewer.LastDepthInformation[0]);
                edit.Execute();
                // At 90 degrees the radius is 4.25 − 0.5 = 3.75, so the diameter comes out near
                // 7.5.
                Assert.InRange(axis.DiameterDerivation.GetValue(inches), 7.4, 7.7);
                edit.Undo();

                // Undo restores both the diameter and the earlier azimuth of 0.
                Assert.Equal(8.5, axis.DiameterDerivation.GetValue(inches), 3);
                Assert.Equal(0, axis.Axis.Azimuth.GetValue(BoreViewer.Degrees), 3);
            }
        }

        /// <summary>
        /// Answers only for the tool name CAL, with one additive and one multiplicative correction
        /// per arm.
        /// </summary>
        private class RunCalibrations : IImageToolCalibrationHelper
        {
            public bool GetCalibrationsForImageTool(IWell well, string sourceToolNames, string runNumber, string tripNumber, ref double[] additiveCorrections, ref double[] multiplicativeCorrections)
            {
                if (sourceToolNames != "CAL")
                    return false;
                additiveCorrections = new[] { 0.25, 0.5 };
                multiplicativeCorrections = new[] { 1.5, 2.0 };
                return true;
            }
        }

        [Fact]
        public void CaliperRepairOffersTheRunsCalibrationForArmsWithoutStoredValues()
        {
            using (var db = new ImageAnalysisWell())
            {
                var well = db.Well;
                var caliper = new CaliperTool { Name = "Caliper" };
                var stage = new Stage();
                caliper.Stages.Add(stage);
                foreach (string name in new[] { "C1", "C2" })
                {
                    var curve = well.DefaultCurveSet.NewCurve(name);
                    // Both curves name CAL as their source tool and store no repair factors, so
                    // the form has to ask the calibration helper.
                    curve.Attribute["SourceToolNames"] = "CAL";
                    var arm = new Arm { Angle = stage.Arms.Count * 180 };
                    arm.Radius.Name = name;
                    stage.Arms.Add(arm);
                }
                stage.Fixup(caliper);
                caliper.Fixup(well);
                // The helper is registered in the shared services before the form is initialised.
                FENVITEC.IP.Services.Services.Instance.AddService<IImageToolCalibrationHelper>(new RunCalibrations());

                using (var form = new BoreViewerCaliperRepairForm())
                {
                    form.Initialize(well, caliper);
                    // Row 1 is C2, the second arm, so it takes the second entries: multiplier 2.0,
                    // shown as "2", and addend 0.5.
                    var row = Find<DataGridView>(form, "dataGrid").Rows[1];
                    // Orig Mult, Orig Add, New Mult, New Add.
                    Assert.Equal(new object[] { "2", "0.5", "2", "0.5" }, new[] { 2, 3, 4, 5 }.Select(i => row.Cells[i].Value));
                }
            }
        }
    
        /// <summary>The viewer of the well beside a drawing settings editor that shows and writes back its settings.</summary>
        private static BoreViewer ShowViewerAndEditor(IWell well, Form form, out BoreViewerDrawingSettingsEditor editor)
        {
            // The editor is bound after the form shows, and its defaults are written to the viewer
            // before any data is loaded.
            Setup(well);
            var viewer = NewViewer(well);
            editor = new BoreViewerDrawingSettingsEditor { Dock = DockStyle.Right };
            viewer.Dock = DockStyle.Fill;
            form.Controls.AddRange(new Control[] { viewer, editor });
            form.Show();
            editor.BoreViewer = viewer;
            editor.UpdateSettings();
            viewer.LoadData();
            return viewer;
        }

        [Fact]
        public void WallIsDrawnInTheUnitOfTheScaleAndThePicks()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form { ClientSize = new Size(800, 500) })
            {
                BoreViewerDrawingSettingsEditor editor;
                var viewer = ShowViewerAndEditor(db.Well, form, out editor);

                // The drawing units box starts on inches, the unit of the radius values checked
                // below.
                Assert.Equal("in", ((FENVITEC.IP.Units.Unit)Find<ComboBox>(editor, "cmbDrawingUnits").SelectedItem).Symbol);
                var radii = viewer.DataCollection.SelectMany(d => d.ComplexPointLines).SelectMany(l => l.Values).Select(v => v.Value).ToList();
                // The radii span the oval from Setup exactly: 4.75 on the long axis and 3.75 on
                // the short one.
                Assert.Equal(4.75, radii.Max(), 3);
                Assert.Equal(3.75, radii.Min(), 3);
            }
        }

        [Fact]
        public void WallIsPaintedFromTheImageOrDrawnAsLinesOrPoints()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form { ClientSize = new Size(800, 500) })
            {
                BoreViewerDrawingSettingsEditor editor;
                var viewer = ShowViewerAndEditor(db.Well, form, out editor);
                var data = viewer.DataCollection.Last();
                // LastDepthInformation has one entry per depth drawn.
                int levels = viewer.LastDepthInformation.Count;

                // The image's 36 values run through the palette, so the wall takes many colours.
                Assert.Equal(levels, data.ComplexPointLines.Count);
                // By default the wall is one coloured ring per depth, and a ring's 36 points take
                // between 30 and 36 distinct colours.
                Assert.InRange(data.ComplexPointLines[0].Values.Select(v => v.Color).Distinct().Count(), 30, Samples);
                Assert.Empty(data.SimplePointLines);

                // Index 1 of the draw-from box switches to plain lines: no coloured rings, only
                // black lines of 36 points each.
                Find<ComboBox>(editor, "cmbDrawWellBoreFrom").SelectedIndex = 1;
                editor.UpdateSettings();
                viewer.LoadData();
                data = viewer.DataCollection.Last();
                Assert.Empty(data.ComplexPointLines);
                Assert.All(data.SimplePointLines, line => Assert.Equal(Samples, line.Values.Count));
                Assert.Equal(Color.Black.ToArgb(), data.SimplePointLines.Select(line => line.Color.ToArgb()).Distinct().Single());

                // QC mode draws the points.
                viewer.BoreViewerSettings.DrawingSettings.DrawWellFrom = BoreViewerDrawingSettings.DrawBoreFromSetting.PointsOnly;
                viewer.LoadData();
                data = viewer.DataCollection.Last();
                Assert.Equal(levels * Samples, data.Values.Count);
                Assert.Empty(data.SimplePointLines);
            }
        }
    }
}
