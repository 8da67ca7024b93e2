/*
 * Drives the pick import routines and their dialogs against an ImageAnalysisWell fixture. Each
 * test makes a target pick set whose palette offers Planar Bedding and Open Fracture. It then
 * either calls an import routine directly or opens a dialog through PickImporter. WithDialog links
 * the two sides: a WinForms timer finds the modal dialog that the blocking open call shows, fills
 * its controls and clicks OK, so the open call returns its result to the test. The tests then
 * check the picks in the target set by depth, type and orientation.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing.Tests
{
    public class PickImportTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the image tool service is registered by
        /// type name before every test.
        /// </summary>
        public PickImportTests()
        {
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
        }

        /// <summary>
        /// The pick set is added to the well's collections so that import dialogs and the pick set
        /// chooser can find it.
        /// </summary>
        private static ImagePickSet NewPickSet(ImageAnalysisWell db)
        {
            var pickSet = (ImagePickSet)ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(db.Well, "Picks");
            db.Well.Get<IImageAnalysisCollections>().ImagePickSets.Add(pickSet);
            // The import dialogs offer the dip types of the pick set's palette.
            var folder = new PaletteFolder("Dips", PickToolType.Surface);
            folder.AddItem(new PaletteItem(DT.PlanarBedding, "Planar Bedding", new PaletteItemStyle()));
            folder.AddItem(new PaletteItem(DT.OpenFracture, "Open Fracture", new PaletteItemStyle()));
            // The palette folder holds the only two dip types offered, so the dialogs' type lists
            // contain exactly these.
            pickSet.PaletteTemplate.AddItem(folder, null);
            return pickSet;
        }

        /// <summary>
        /// The search includes nested controls, and Single throws unless exactly one control has
        /// that name.
        /// </summary>
        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true).Single();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // Returns the tree depth-first, each control before its children; First and Single
            // calls below depend on this order.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Runs the action on the dialog that the call opens, once it is shown.</summary>
        private static T WithDialog<T>(Action<Form> fill, Func<T> open)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while the open call is
            // inside the modal dialog's message loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest modal form is taken as the dialog; before it appears the tick simply
                // returns and waits for the next one.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // The timer is stopped before filling, so the dialog is handled only once.
                timer.Stop();
                fill(dialog);
                // Each dialog is expected to have an AcceptButton that is a Button.
                var ok = (Button)dialog.AcceptButton;
                if (ok.Enabled)
                    ok.PerformClick();
                else
                    dialog.Close(); // an OK left disabled cancels, so the test fails and does not hang
            };
            timer.Start();
            try
            {
                // The open call blocks until the dialog is closed by the tick handler.
                return open();
            }
            finally
            {
                // The timer is disposed even if opening or importing throws.
                timer.Dispose();
            }
        }

        [Fact]
        public void FileImportReadsThePicksOfATextFileChosenInItsDialog()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = NewPickSet(db);
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
                // The file is tab-separated; the row at 1006 has empty angle, azimuth and quality,
                // and only two picks are expected, so that row yields no pick.
                File.WriteAllText(file, "Depth\tAngle\tAzimuth\tQuality\n1002.5\t30\t120\t1\n1004\t45\t200\t1\n1006\t\t\t\n");
                try
                {
                    // The path goes into the first text box in depth-first order.
                    var results = WithDialog(dialog => Descendants(dialog).OfType<TextBox>().First().Text = file,
                        () => PickImporter.ImportFromFile(db.Well, pickSet, false, Path.GetTempPath()));

                    Assert.Null(results.Exception);
                    Assert.Equal(2, results.Count);
                    var picks = pickSet.DataTypes.Values.OrderBy(p => p.NominalDepth.Value).ToList();
                    Assert.Equal(new[] { 1002.5, 1004 }, picks.Select(p => p.NominalDepth.Value));
                    // The pick at 1004 carries the second row's angle and azimuth.
                    var dip = ((SurfaceType)picks[1]).Surface.PlanarOrientation;
                    Assert.Equal(45, dip.Angle.Value, 3);
                    Assert.Equal(200, dip.Azimuth.Value, 3);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void MappedCodesOfAFileMakeBreakoutsAndTheRestTakeTheDefaultType()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = NewPickSet(db);
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                // The CSV has a Type column: the BO row has a breakout width of 30, and the XX
                // code has no mapping.
                File.WriteAllText(file, "Depth,Angle,Azimuth,Type,Breakout Width,Breakout Height\n1002,80,40,BO,30,2\n1003,20,90,XX,,\n");
                try
                {
                    // Unmapped codes such as XX take this default type.
                    var info = new ImportPicksFromFileInfo { DefaultDataType = DT.PlanarBedding, DataTypeName = "Planar Bedding", TargetPickSet = pickSet };
                    // BO maps to B_Breakout1, yet the resulting pick is expected to report
                    // DT.Breakout as its type.
                    info.DataTypeMappings.Add("BO", new DataTypeInfo { DataType = DT.B_Breakout1, Name = "Breakout" });
                    // Records are read with the well's depth unit so that depths are read in the
                    // unit the well uses.
                    info.Records = PickImportFromFile.ReadRecords(file, db.Well.DefaultCurveSet.DepthCurve.MeasurementUnit);

                    // Import returns how many picks it added.
                    Assert.Equal(2, ImportPicksFromFile.Import(db.Well, info));

                    var picks = pickSet.DataTypes.Values.OrderBy(p => p.NominalDepth.Value).ToList();
                    Assert.Equal(DT.Breakout, picks[0].Type);
                    // The breakout width comes from the Breakout Width column.
                    Assert.Equal(30, ((BreakoutBase)picks[0]).Width.Value, 3);
                    Assert.Equal(DT.PlanarBedding, picks[1].Type);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void CurveImportMakesAPickWhereverTheDipCurvesChosenInItsDialogHoldValues()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = NewPickSet(db);
                var curveSet = db.Well.DefaultCurveSet;
                var angle = curveSet.NewCurve("DANG");
                var azimuth = curveSet.NewCurve("DAZI");
                // TDEP is filled with each sample's own depth so that it can be chosen as the
                // depth curve, and it takes the depth unit.
                var depth = curveSet.NewCurve("TDEP");
                depth.Units = curveSet.DepthCurve.Units;
                angle.Units = "deg";
                azimuth.Units = "deg";
                // The iterator walks every depth sample of the default curve set.
                var it = db.Well.GetCurveDataIterator();
                it.SetReferenceCurveSet(curveSet);
                while (it.MoveNext())
                {
                    // Only 1003 and 1007.5 get real dips; every other sample holds -999, and two
                    // picks are expected, so those samples yield no pick.
                    bool dip = it.Depth == 1003 || it.Depth == 1007.5;
                    it.ValueByCurve[angle] = dip ? 25 : -999;
                    it.ValueByCurve[azimuth] = dip ? 310 : -999;
                    it.ValueByCurve[depth] = it.Depth;
                }

                var results = WithDialog(dialog =>
                {
                    // The curve combo boxes are set by typing each curve's full name.
                    Find<ComboBox>(dialog, "cbxDepth").Text = depth.FullName;
                    Find<ComboBox>(dialog, "cbxDipAngle").Text = angle.FullName;
                    Find<ComboBox>(dialog, "cbxDipAzimuth").Text = azimuth.FullName;
                    var types = Find<ComboBox>(dialog, "cbxDataType");
                    // The data type is chosen by its DataTypeInfo entry; Single requires Open
                    // Fracture to appear exactly once.
                    types.SelectedItem = types.Items.Cast<DataTypeInfo>().Single(t => t.DataType == DT.OpenFracture);
                }, () => PickImporter.ImportFromCurves(db.Well, pickSet, false, Path.GetTempPath()));

                Assert.Null(results.Exception);
                Assert.Equal(2, results.Count);
                Assert.Equal(new[] { 1003, 1007.5 }, pickSet.DataTypes.Values.Select(p => p.NominalDepth.Value).OrderBy(d => d));
                // Every pick takes the type chosen in the dialog.
                Assert.All(pickSet.DataTypes.Values, p => Assert.Equal(DT.OpenFracture, p.Type));
            }
        }

        [Fact]
        public void CurveImportWhoseDepthCurveIsNotInTheWellAddsNoPicksInsteadOfCrashing()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = NewPickSet(db);
                var curveSet = db.Well.DefaultCurveSet;
                curveSet.NewCurve("DIP").Units = "deg";
                curveSet.NewCurve("AZIM").Units = "deg";
                // The depth curve name matches no curve in the well, while the angle and azimuth
                // curves exist.
                var info = new ImportPicksFromCurvesInfo { DepthCurve = "NOSUCH", AngleCurve = "DIP", AzimuthCurve = "AZIM", DefaultDataType = DT.Point, TargetPickSet = pickSet };

                // Import returns 0 and no exception propagates.
                Assert.Equal(0, ImportPicksFromCurves.Import(db.Well, info, false));
                Assert.Empty(pickSet.DataTypes);
            }
        }

        [Fact]
        public void GridImportMakesAPickOfEachRowTypedInItsDialog()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = NewPickSet(db);

                var results = WithDialog(dialog =>
                {
                    // The dialog is expected to hold exactly one grid; each row fills depth, angle
                    // and azimuth and leaves the other four cells empty.
                    var grid = Descendants(dialog).OfType<DataGridView>().Single();
                    grid.Rows.Add("1001", "20", "90", "", "", "", "");
                    grid.Rows.Add("1008.5", "35", "270", "", "", "", "");
                }, () => PickImporter.ImportFromGrid(db.Well, pickSet, false, Path.GetTempPath()));

                Assert.Null(results.Exception);
                Assert.Equal(2, results.Count);
                var picks = pickSet.DataTypes.Values.OrderBy(p => p.NominalDepth.Value).ToList();
                Assert.Equal(new[] { 1001, 1008.5 }, picks.Select(p => p.NominalDepth.Value));
                // The second row's azimuth of 270 lands on the deeper pick.
                Assert.Equal(270, ((SurfaceType)picks[1]).Surface.PlanarOrientation.Azimuth.Value, 3);
            }
        }

        [Fact]
        public void MappingFormMatchesCodesToPaletteTypesByNameAndDropsTheUnmatched()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = NewPickSet(db);
                var mappings = new ImportMappings();
                // Both codes start with no type, so the form must supply or drop each one.
                mappings.Add("open fracture", null);
                mappings.Add("XX", null);

                // Nothing is filled in, so the result reflects only the form's own matching before
                // OK is clicked.
                var result = WithDialog(dialog => { }, () => PickImportMappingsForm.Display(mappings, pickSet, PickImportMappingsForm.CallingForm.ImportFromGrid));

                // "open fracture" matches the palette's "Open Fracture" even though the case
                // differs, while XX, which matches nothing, is left out.
                Assert.Equal(new[] { "open fracture" }, result.Keys);
                Assert.Equal(DT.OpenFracture, result["open fracture"].DataType);
            }
        }

        [Fact]
        public void PickSetImportCopiesThePicksOfThePickSetChosenInItsDialogAsTheDefaultType()
        {
            using (var db = new ImageAnalysisWell())
            {
                var target = NewPickSet(db);
                // Both sets go into the well's collections, so the dialog's pick set list can
                // offer the source.
                var source = NewPickSet(db);
                source.Name = "Source";
                var pick = DataTypeFactory.CreateDataType(source, DT.PlanarBedding);
                pick.NominalDepth.Value = 1005;
                // The source holds a single Planar Bedding pick at 1005, stored under its ID.
                source.DataTypes.Add(pick.ID, pick);

                var results = WithDialog(dialog =>
                {
                    var sets = Find<ComboBox>(dialog, "cbxPickSets");
                    sets.SelectedItem = source;
                    // The type combo is found as the one combo box whose items are DataTypeInfo
                    // entries.
                    var types = Descendants(dialog).OfType<ComboBox>().Single(c => c.Items.OfType<DataTypeInfo>().Any());
                    types.SelectedItem = types.Items.Cast<DataTypeInfo>().Single(t => t.DataType == DT.OpenFracture);
                }, () => PickImporter.ImportFromOtherPickset(db.Well, target, false));

                Assert.Null(results.Exception);
                Assert.Equal(1, results.Count);
                var copy = target.DataTypes.Values.Single();
                Assert.Equal(DT.OpenFracture, copy.Type);
                // The copy takes the chosen type, keeps the depth, belongs to the target set, and
                // the source pick keeps its own type.
                Assert.Equal(1005, copy.NominalDepth.Value);
                Assert.Same(target, copy.PickSet);
                Assert.Equal(DT.PlanarBedding, source.DataTypes.Values.Single().Type);
            }
        }
    }
}
