/*
 * Lets the user pick a curve from a well and apply it to a rose plot mini plot in one step.
 * Initialise must run first: it stores the plot and settings, fills the curve list from the
 * settings' well and preselects the interaction curve. Apply resolves the chosen name on that well
 * and passes the well and curve to the plot's QuickSetup.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.VclForms.Components;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Charting.RosePlotCurve.Settings;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.FieldModel.Common.Functions;

namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
    public partial class RosePlotCurveMiniPlotQuickSetupControl : UserControl
    {
        RosePlotCurveSettings settings;
        IRosePlotCurveMiniPlot plot;

        public RosePlotCurveMiniPlotQuickSetupControl()
        {
            InitializeComponent();
        }

        public void Initialise(IRosePlotCurveMiniPlot plot, RosePlotCurveSettings settings)
        {
            this.settings = settings;
            this.plot = plot;

            curveSetSelector.Well = settings.Well;
            curveComboBox.Items.Clear();
            curveComboBox.Populate(settings.Well);
            ICurve activeCurve = settings.InteractionSettings.Curve;
            if (activeCurve != null)
                curveComboBox.SelectedItem = activeCurve;
        }

        private void ButtonQuickSetupApply_Click(object sender, EventArgs e)
        {
            // Nothing happens when no curve name is selected or when the well has no curve of that
            // name.
            if (!string.IsNullOrEmpty(curveComboBox.SelectedCurveName))
            {
                ICurve curve = settings.Well.FindCurve(curveComboBox.SelectedCurveName, true);
                if (curve != null)
                    plot.QuickSetup(settings.Well, curve);
            }
        }
    }
}
