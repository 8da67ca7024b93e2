/*
 * UI tests that place FractureAnalysisSettingsEditor on a shown form, over a well built by
 * FracturedWell.Make, and drive it through child controls found by name. One test runs the
 * analysis from btnAnalyze, then checks the output curve set and the output handed to the plot
 * callback. The other checks that the editor shows an output curve set name already in the
 * settings. Both tests belong to the ImageAnalysisWell collection, so xUnit runs them one after
 * another with the other tests in it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Tests;
using FENVITEC.IP.ImageAnalysis.FractureAnalysis.Tests;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis.UI.Tests
{
    [Collection("ImageAnalysisWell")]
    public class FractureAnalysisSettingsEditorTests
    {
        [Fact]
        public void TheEditorRunsTheAnalysisIntoTheCurveSetItNamesAndOffersThePlot()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                ImagePickSet pickSet = FracturedWell.Make(db, 1002, 1003, 1005);
                var settings = new FractureAnalysisSettings(db.Database, db.Well, Guid.Empty, null, pickSet);
                FractureAnalysisOutput plotted = null;
                var editor = new FractureAnalysisSettingsEditor { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                // The callback keeps the output passed to it, so the test can check it after
                // btnMakePlot is clicked.
                editor.Initialise(settings, (s, output, tool) => plotted = output);
                // The hole is 8.5 in across.
                editor.Controls.Find("comboHoleDiameter", true).Single().Text = "8.5";

                Button analyze = (Button)editor.Controls.Find("btnAnalyze", true).Single();
                Assert.True(analyze.Enabled);
                // The message that the analysis is done is answered.
                var answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        open.Close();
                };
                answer.Start();
                analyze.PerformClick();
                // The timer is stopped but not disposed; Answering in the histogram tests disposes
                // it in a finally block.
                answer.Stop();

                // No output name was set beforehand, so the analysis chose Fracs and wrote
                // AllFr_Cnt into it.
                Assert.Equal("Fracs", settings.OutputCurveSetName);
                Assert.NotNull(db.Well.FindCurve("Fracs:AllFr_Cnt"));
                Button makePlot = (Button)editor.Controls.Find("btnMakePlot", true).Single();
                Assert.True(makePlot.Enabled);
                makePlot.PerformClick();
                Assert.True(plotted.Success);
            }
        }

        [Fact]
        public void TheEditorShowsTheOutputCurveSetTheSettingsWereSavedWith()
        {
            using (var db = new ImageAnalysisWell())
            using (var form = new Form())
            {
                ImagePickSet pickSet = FracturedWell.Make(db, 1002);
                // The name is in the settings before Initialise, so it is what curveSetCombo must
                // show.
                var settings = new FractureAnalysisSettings(db.Database, db.Well, Guid.Empty, null, pickSet) { OutputCurveSetName = "Mine" };
                var editor = new FractureAnalysisSettingsEditor { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.Initialise(settings, (s, output, tool) => { });

                Assert.Equal("Mine", editor.Controls.Find("curveSetCombo", true).Single().Text);
            }
        }
    }
}
