/*
 * Builds a tabbed dialog with one General page, one Zones page per well that has a well object,
 * and an Output page. Apply and OK both run Apply, which tells each page control to write its
 * values and then calls the action supplied by the caller. The Output page is a PropertyGrid bound
 * directly to the output settings object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.Charting.TernaryPlot.Settings;

namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    /// <summary>
    /// The ternary plot's settings dialog: a General page, a Zones page for each well and an
    /// Output page. Apply and OK write the pages into the settings and call the plot's apply
    /// action; Cancel closes without writing.
    /// </summary>
    public class TernaryPlotSettingsForm : Form
    {
        /// <summary>
        /// May be null; Apply checks for that before invoking it.
        /// </summary>
        private readonly Action applySettings;
        private readonly TernaryPlotGeneralSettingsControl generalControl = new TernaryPlotGeneralSettingsControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Holds one zones control per created well page, in tab order, so Apply can reach each
        /// one.
        /// </summary>
        private readonly List<TernaryPlotZonesControl> zonesControls = new List<TernaryPlotZonesControl>();

        public TernaryPlotSettingsForm(Action applySettings, TernaryPlotGeneralSettings general, List<TernaryPlotWellSettings> wells, TernaryPlotOutputSettings output)
        {
            this.applySettings = applySettings;
            Text = "Ternary Plot Settings";
            StartPosition = FormStartPosition.CenterParent;
            Width = 560;
            Height = 520;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            var generalPage = new TabPage("General");
            generalPage.Controls.Add(generalControl);
            tabs.TabPages.Add(generalPage);
            // Called after the control is placed on its page; each zones control below follows the
            // same order.
            generalControl.Initialise(general);

            foreach (TernaryPlotWellSettings well in wells)
            {
                // An entry whose Well is null gets no page, so Apply never writes its settings.
                if (well.Well == null)
                    continue;
                var zones = new TernaryPlotZonesControl { Dock = DockStyle.Fill };
                var page = new TabPage("Zones - " + well.Well.Name);
                page.Controls.Add(zones);
                tabs.TabPages.Add(page);
                zones.Initialise(well);
                zonesControls.Add(zones);
            }

            var outputPage = new TabPage("Output");
            // The PropertyGrid sets properties on the output object as soon as they are edited.
            // Those changes take effect without Apply or OK, and Cancel does not undo them.
            outputPage.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = output, ToolbarVisible = false });
            tabs.TabPages.Add(outputPage);

            // With right-to-left flow, the first control added ends up rightmost. Reading from the
            // left, the buttons show as OK, Apply, Cancel.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var apply = new Button { Text = "Apply" };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            // Apply has no DialogResult, so the form stays open. Each press writes every page
            // again and invokes the action again.
            apply.Click += (sender, e) => Apply();
            ok.Click += (sender, e) => Apply();
            buttons.Controls.AddRange(new Control[] { cancel, apply, ok });
            // The Fill control is added before the bottom-docked panel. Docking then gives the
            // panel its strip first, and the tabs fill the rest.
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The pages are written first and the action runs last, so the action sees the updated
        /// settings.
        /// </summary>
        private void Apply()
        {
            generalControl.ApplySettings();
            foreach (var zones in zonesControls)
                zones.ApplySettings();
            applySettings?.Invoke();
        }
    }
}
