/*
 * Opens the charting assembly's editor controls and windows on a real form and checks that they
 * build their contents. A theory creates each editor by its type name inside a plain form. One
 * fact opens the rose plot's settings form on a plot of the test well. Another shows a ternary
 * plot control and uses a timer to shut its settings dialog. Application.DoEvents after each Show
 * lets the pending window messages run before the checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENVITEC.IP.Charting.RosePlotCurve.Controls;
using FENVITEC.IP.Charting.RosePlotCurve.Forms;
using FENVITEC.IP.Charting.TernaryPlot.Controls;
using Xunit;

namespace FENVITEC.IP.Charting.Tests
{
    /// <summary>The part's windows and editors, opened on screen (Xvfb) as the program opens them.</summary>
    public class WindowsTests
    {
        /// <summary>
        /// Names are relative to FENVITEC.IP.Charting, and each one becomes a single theory case; a
        /// new editor needs a line here to be covered.
        /// </summary>
        public static IEnumerable<object[]> Editors()
        {
            return new[]
            {
                "PolarPlot.PolarPlotDrawingSettingsEditor", "HistogramPlot.HistogramPlotDrawingSettingsEditor",
                "SegmentedPlot.SegmentedPlotDrawingSettingsEditor", "HardCopySettingsEditor",
                "HistogramCrossSection.Controls.HistogramCrossSectionMiniPlotQuickSetupControl",
                "RosePlotCurve.Controls.RosePlotCurveDisplaySettingsEditor", "RosePlotCurve.Controls.RosePlotCurveInteractionSettingsEditor",
                "RosePlotCurve.Controls.RosePlotCurveMiniPlotQuickSetupControl", "RosePlotCurve.Controls.RosePlotCurveStatsGrid",
                "TernaryPlot.Controls.TernaryPlotGeneralSettingsControl", "TernaryPlot.Controls.TernaryPlotZonesControl",
                "WellDiagram.WellDiagramDisplaySettingsControl", "WellDiagram.WellDiagramDisplaySettingsExportControl",
                "WellDiagramCrossSection.Controls.WellDiagramCrossSectionInteractionSettingsEditor",
                "WellDiagramCrossSection.Controls.WellDiagramCrossSectionStatsGrid", "WellDiagramCrossSection.Controls.WellDiagramMiniPlotQuickSetupControl",
            }.Select(name => new object[] { name });
        }

        [Theory]
        [MemberData(nameof(Editors))]
        public void EditorOpensInAWindow(string name)
        {
            // throwOnError is true, so a misspelt or moved type fails the case with an exception
            // instead of returning a null type.
            Type type = typeof(HardCopySettingsEditor).Assembly.GetType("FENVITEC.IP.Charting." + name, true);
            using (var form = new Form())
            using (var editor = (Control)Activator.CreateInstance(type))
            {
                form.Controls.Add(editor);
                form.Show();
                Application.DoEvents();
                Assert.True(editor.Visible);
                // An editor that built no child controls would be visible but empty; this check
                // catches that case.
                Assert.NotEmpty(editor.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void RoseSettingsFormOpensOnThePlotsSettings()
        {
            using (var well = new TestWell())
            using (var plot = new RosePlotCurvePlot())
            {
                plot.InitialisePlot(well.Well, AppConstants.Logplot.ChartMode.NORMAL, well.Azimuth);
                using (var form = new RosePlotCurveSettingsForm(plot))
                {
                    form.Show();
                    Application.DoEvents();
                    // The first TabControl found depth-first; at least four tabs are expected.
                    var tabs = AllControls(form).OfType<TabControl>().First();
                    Assert.True(tabs.TabCount >= 4);
                }
            }
        }

        [Fact]
        public void TernaryPlotWindowDrawsTheWellAndOpensItsSettings()
        {
            using (var well = new TestWell())
            using (var form = new Form { Width = 800, Height = 600 })
            {
                int changes = 0;
                // The callback counts change notices; the test needs at least one once the control
                // is shown with the well.
                var control = new TernaryPlotControl(() => changes++, well.Well) { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();
                Assert.True(changes > 0);
                // Reads the private plotPicBox field by reflection, so renaming that field breaks
                // the test; a null image would mean nothing was drawn.
                var picture = (PictureBox)typeof(TernaryPlotControl).GetField("plotPicBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Assert.NotNull(picture.Image);

                // The settings dialog, closed as soon as it shows.
                var dialogs = new List<string>();
                // A Windows Forms timer ticks on the UI thread from the message loop, which keeps
                // running while the settings dialog is modal, so the timer can close the dialog
                // and let ShowSettings return.
                using (var closer = new Timer { Interval = 50 })
                {
                    closer.Tick += (s, e) =>
                    {
                        // Copied with ToList because closing a form changes Application.OpenForms
                        // during the loop; the main form is skipped.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        {
                            dialogs.Add(open.GetType().Name);
                            open.Close();
                        }
                    };
                    closer.Start();
                    control.ShowSettings();
                }
                // Exactly one other form opened, and it was the settings form.
                Assert.Equal(new[] { "TernaryPlotSettingsForm" }, dialogs);
            }
        }

        /// <summary>
        /// Yields every descendant depth-first, with each parent before its children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }
}
