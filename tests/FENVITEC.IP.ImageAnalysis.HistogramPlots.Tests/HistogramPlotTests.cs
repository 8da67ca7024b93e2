/*
 * Tests of the histogram plot analyses, run over a synthetic scanner image whose 8 columns are
 * light above 1005 and dark from 1005 down. ScannedWell builds the image, an Image360Tool over it,
 * and settings with a single threshold. Each test then hosts editors on a shown form to set up
 * outputs, runs an analysis, and reads back the curves it wrote. Analyses that end with a message
 * go through Answering, whose timer closes that message so the call returns. Sample indices are
 * worked from MAIN's 0.5 step: index 10 is 1005 and index 20 is 1010.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.FractureAnalysis.Tests;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Discriminator;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots.Tests
{
    [Collection("ImageAnalysisWell")]
    public class HistogramPlotTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so both services are registered by type name
        /// before every test runs.
        /// </summary>
        public HistogramPlotTests()
        {
            // As the program's image-analysis and charting packages register them.
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IImageToolService), "FENVITEC.IP.ImageAnalysis.Tools.ImageToolService, FENVITEC.IP.ImageAnalysis.Tools"));
            FENVITEC.IP.Services.Services.Instance.AddService(new ServiceInfo(typeof(IDiscriminatorFactory), "FENVITEC.IP.Services.Discriminator.DiscriminatorFactory, FENVITEC.IP.Services"));
        }

        /// <summary>
        /// A scanner image of 8 columns in MAIN (1000 to 1010 every 0.5): light (10) down to 1004.5,
        /// dark (90) below; the histogram plot of it over 0 to 100, one threshold at 50.
        /// </summary>
        private static HistogramPlotSettings ScannedWell(ImageAnalysisWell db)
        {
            // MAIN holds 21 samples from 1000 to 1010; samples 0 to 9 (1000 to 1004.5) get 10 and
            // samples 10 to 20 (1005 to 1010) get 90, written to each x from 1 to 8.
            ICurve image = db.Well.FindCurveSet("MAIN").NewArrayCurve("IMG", 8, 1, false);
            for (int i = 0; i < image.CurveSet.DepthCurve.NumberOfValues; i++)
                for (int x = 1; x <= 8; x++)
                    image.SetValue(image.CurveSet.DepthCurve.Value(i) < 1005 ? 10 : 90, i, x, 1);
            var tool = new Image360Tool { Name = "Scanner" };
            tool.Source.Name = "IMG";
            db.Well.Get<IImageAnalysisCollections>().ImageTools.Add(tool);
            // Fixup is called after the tool is already in the well's collection.
            tool.Fixup(db.Well);
            // The threshold is a fraction of the 0 to 100 range: 0.5 puts it at 50, between the
            // light 10 and the dark 90.
            var settings = new HistogramPlotSettings(db.Well, db.Database, Path.GetTempPath(), new HistogramPlot(), AppConstants.Logplot.ChartMode.NORMAL)
            {
                TopDepth = 1000,
                BottomDepth = 1010,
                RangeStart = 0,
                RangeEnd = 100,
                Thresholds = new List<float> { 0.5f },
            };
            // The test fails here if the histogram for these settings is not valid, before any
            // test builds on it.
            Assert.True(settings.GetHistogram().IsValid);
            return settings;
        }

        /// <summary>Runs the analysis, closing the message that tells it is done.</summary>
        private static void Answering(Form form, Action analysis)
        {
            // The timer ticks every 100 ms for as long as the analysis runs, closing every open
            // form except the host. Disposing it in finally stops it even when the analysis
            // throws.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    open.Close();
            };
            answer.Start();
            try { analysis(); }
            finally { answer.Dispose(); }
        }

        [Fact]
        public void NetToGrossClassesEachDepthAsSandOrShaleAndMeasuresItsBed()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                HistogramPlotSettings settings = ScannedWell(db);
                settings.ThresholdingType = Tool.ThresholdingHistogramType.NET2GROSS_RATIO;
                var editor = new Net2GrossSettingsEditor();
                form.Controls.Add(editor);
                form.Show();
                editor.Initialise(settings, Path.GetTempPath());
                // The output is set up through the editor, and the output curve set name is later
                // read from the settings rather than assumed.
                Assert.True(editor.InitializeOutput(true));

                // This call runs directly, not through Answering.
                settings.AnalysisNet2GrossData(false);

                string set = settings.OutputCurveSet.ShortName;
                // Indices 1 and 9 (1000.5 and 1004.5) are in the light part; indices 10 and 20
                // (1005 and 1010) are in the dark part.
                ICurve facies = db.Well.FindCurve(set + ":FACIES");
                // Sand is facies 1, shale facies 5; the walk starts below the top sample.
                Assert.Equal(new double[] { 1, 1, 5, 5 }, new[] { 1, 9, 10, 20 }.Select(i => facies.Value(i)));
                // SAND reads 1 at sample 3 (1001.5, light) and SHALE reads 1 at sample 15 (1007.5,
                // dark).
                Assert.Equal(1, db.Well.FindCurve(set + ":SAND").Value(3));
                Assert.Equal(1, db.Well.FindCurve(set + ":SHALE").Value(15));
                // Beds of 9 and 11 samples, each sample counted from above and below.
                ICurve bed = db.Well.FindCurve(set + ":BEDTHICK");
                Assert.Equal(5, bed.Value(4));
                Assert.Equal(6, bed.Value(12));
            }
        }

        [Fact]
        public void ThresholdCurvesHoldTheShareOfEachClassAndItsSumFromTheBase()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                HistogramPlotSettings settings = ScannedWell(db);
                var editor = new HistogramPlotOutputEditor();
                form.Controls.Add(editor);
                form.Show();
                editor.Initialise(settings);
                // The editor's choices go into the settings before the output curves are made, and
                // both happen before the analysis runs.
                editor.UpdateSettings();
                editor.InitializeOutputCurves();

                Answering(form, settings.AnalysisData);

                // Sample 3 (1001.5) is entirely light, so CutOff1 is 1 and CutOff2 is 0 there;
                // sample 15 (1007.5) is entirely dark, so the values are the other way round.
                ICurve below = db.Well.FindCurve("MAIN:CutOff1");
                ICurve above = db.Well.FindCurve("MAIN:CutOff2");
                Assert.Equal(new double[] { 1, 0 }, new[] { below.Value(3), above.Value(3) });
                Assert.Equal(new double[] { 0, 1 }, new[] { below.Value(15), above.Value(15) });
                // Summed bottom-up: the ten light samples above 1005.
                Assert.Equal(10, db.Well.FindCurve("MAIN:CumCutOff1").Value(0));
            }
        }

        [Fact]
        public void WithZonesChosenOnlyTheirDepthsAreAnalysed()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                HistogramPlotSettings settings = ScannedWell(db);
                // Both zones exist, but only Lower (1006 to 1009) is checked, and only after the
                // zones box is ticked.
                IZoneSet zones = db.Well.ZoneSetManager.CreateZoneSet("ImageAnalysis", ZoneSet.Zones);
                zones.AddZone(1000, 1003, "Upper");
                zones.AddZone(1006, 1009, "Lower");
                var depths = new HistogramPlotDepthsEditor();
                var outputs = new HistogramPlotOutputEditor();
                form.Controls.Add(depths);
                form.Controls.Add(outputs);
                form.Show();
                depths.Initialise(settings);
                ((CheckBox)depths.Controls.Find("chkZones", true).Single()).Checked = true;
                ((ListView)depths.Controls.Find("zoneList", true).Single()).Items.Cast<ListViewItem>().Single(i => i.Text == "Lower").Checked = true;
                // The depths editor writes its zone choice into the settings before the output
                // editor is initialised on them.
                depths.UpdateSettings();
                outputs.Initialise(settings);
                outputs.UpdateSettings();
                outputs.InitializeOutputCurves();

                Answering(form, settings.AnalysisData);

                ICurve above = db.Well.FindCurve("MAIN:CutOff2");
                // Sample 15 (1007.5) lies in Lower and is dark, so CutOff2 is 1; sample 3 (1001.5)
                // lies in the unchecked Upper zone and keeps -999.
                Assert.Equal(1, above.Value(15));
                Assert.Equal(-999, above.Value(3));
            }
        }

        [Fact]
        public void FractureApertureFollowsTheImageContrastAcrossEachFracture()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                HistogramPlotSettings settings = ScannedWell(db);
                // The fracture sits at 1005, the boundary between light and dark, so its 1004 to
                // 1006 span straddles both.
                ImagePickSet fractures = FracturedWell.Make(db, 1005);
                // The fracture is picked over the image from 1004 to 1006.
                foreach (PickBase pick in fractures.DataTypes.Values)
                {
                    pick.TopDepth.Value = 1004;
                    pick.BottomDepth.Value = 1006;
                }
                settings.FracturePickSet = fractures;
                // The aperture calculation takes Rm 0.5 and Rxo 20 from the settings; with Rxo to
                // the power 0, Rxo does not change the result.
                settings.EntireWell = true;
                settings.RmValue = 0.5;
                settings.RxoValue = 20;
                // The outputs, as the aperture editor makes them.
                ICurveSet output = db.Well.NewCurveSet("APER");
                settings.OutputCurveSet = output;
                // Each output curve is added to the iterator before APER is set as its reference
                // curve set.
                settings.OutputIterator = db.Well.GetCurveDataIterator();
                foreach (string name in new[] { "Con1", "Con2", "Rxo", "Rm", "Diff Con", "Aperture" })
                    settings.OutputIterator.Add(output.NewCurve(name));
                settings.OutputIterator.SetReferenceCurveSet(output);
                form.Show();

                Answering(form, settings.AnalysisFractureAperture);

                // Written at the fracture's depth, 1005.
                const int at = 10;
                // Dark (90) less light (10) across the fracture; Rm to the power 1, Rxo to the power 0, over 100000.
                Assert.Equal(80, db.Well.FindCurve("APER:Diff Con").Value(at), 6);
                // Worked through: 80 × 0.5¹ × 20⁰ / 100000 = 0.0004.
                Assert.Equal(80 * 0.5 / 100000, db.Well.FindCurve("APER:Aperture").Value(at), 9);
                // Rm is written out unchanged from the setting.
                Assert.Equal(0.5, db.Well.FindCurve("APER:Rm").Value(at));
            }
        }

        [Fact]
        public void SettingsSavedToAFileComeBackWithTheirTool()
        {
            using (var db = new ImageAnalysisWell())
            {
                HistogramPlotSettings settings = ScannedWell(db);
                settings.ThresholdingType = Tool.ThresholdingHistogramType.NET2GROSS_RATIO;
                settings.ThresholdTest = Tool.ThresholdTestMethod.Highside;
                // A unique temporary file name, deleted in finally whether or not the asserts
                // pass.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    settings.SerializeToFile(file);
                    var plot = new HistogramPlot();

                    // A new settings object is returned and also attached to the plot passed in.
                    HistogramPlotSettings read = settings.DeserializeFromFile(file, plot);

                    Assert.NotSame(settings, read);
                    Assert.Same(read, plot.Settings);
                    // The tool read back is the same object as the one in the well, not a new
                    // tool.
                    Assert.Same(settings.Tool, read.Tool);
                    Assert.Equal(new List<float> { 0.5f }, read.Thresholds);
                    // The test never sets ThresholdsNames, yet they read back as Sand and Shale.
                    Assert.Equal(new[] { "Sand", "Shale" }, read.ThresholdsNames);
                    Assert.Equal(Tool.ThresholdTestMethod.Highside, read.ThresholdTest);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
