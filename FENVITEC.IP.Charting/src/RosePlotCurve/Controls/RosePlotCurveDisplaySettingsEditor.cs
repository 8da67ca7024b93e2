/*
 * Edits a RosePlotCurveSettings object through the designer's controls, in both directions.
 * Assigning Settings stores the object and fills the combos, bin counter and colour pickers from
 * it. UpdateSettings writes the control values back into that same object and then refills the
 * controls. Both combos map list position to enum value, so item order must follow the enum's
 * numeric values from zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.UI.Services.Controllers;
using FENVITEC.IP.Charting.RosePlotCurve.Settings;
using FENVITEC.IP.API;
using FENVITEC.IP.LargeArrays;
using FENVITEC.IP.Units;
using TeeChart;
using FENVITEC.IP.UI.VclForms.Components;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.Core.Misc;




namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
    public partial class RosePlotCurveDisplaySettingsEditor : UserControl
    {
        RosePlotCurveSettings settings;

        public RosePlotCurveDisplaySettingsEditor()
        {
            InitializeComponent();
        }

        public RosePlotCurveSettings Settings
        {
            get { return settings; }
            set
            {
                settings = value;
                PopulateFromSettings();
            }
        }
        /// <summary>
        /// Handles SelectedIndexChanged of both combos but reads only the bin style. It enables the
        /// fill colour picker and its label only when that style is LINEANDFILL.
        /// </summary>
        private void EnableDisableControls(object sender, EventArgs e)
        {
            AppConstants.Plots.AreaStyle areaStyle = (AppConstants.Plots.AreaStyle)comboBinStyle.SelectedIndex;
            bool haveFill = areaStyle == AppConstants.Plots.AreaStyle.LINEANDFILL;
            colorBinFill.Enabled = haveFill;
            lblFillColour.Enabled = haveFill;
        }

        public void PopulateFromSettings()
        {
            if (settings != null)
            {
                comboRosePlotStyle.Items.Clear();
                foreach (AppConstants.Plots.RosePlot.Style s in Enum.GetValues(typeof(AppConstants.Plots.RosePlot.Style)))
                {
                    comboRosePlotStyle.Items.Add(RosePlotCurveSettings.GetDisplayStringForRosePlotStyle(s));
                }
                // The enum value is used directly as the list position, matching the order in
                // which Enum.GetValues added the items.
                comboRosePlotStyle.SelectedIndex =(int)settings.RoseStyle;

                // The range is set before Value, so a stored NumberOfBins outside 3 to 36 throws
                // here instead of being clamped.
                nupBinCount.Minimum =Convert.ToDecimal(3);
                nupBinCount.Maximum = Convert.ToDecimal(36);
                nupBinCount.Value = settings.NumberOfBins;

                comboBinStyle.Items.Clear();
                foreach (AppConstants.Plots.AreaStyle s in Enum.GetValues(typeof(AppConstants.Plots.AreaStyle)))
                {
                    comboBinStyle.Items.Add(RosePlotCurveSettings.GetDisplayStringForAreaStyle(s));
                }
                comboBinStyle.SelectedIndex = (int)settings.AreaDrawStyle;

                colorBinFill.Color = settings.FillColor;
                colorBinOutline.Color = settings.LineColor;
                // Called explicitly because setting SelectedIndex to its current value raises no
                // event, which would leave the fill controls stale.
                EnableDisableControls(this,EventArgs.Empty);
            }
        }

        public void UpdateSettings()
        {
            if (settings != null)
            {
                settings.RoseStyle = (AppConstants.Plots.RosePlot.Style)comboRosePlotStyle.SelectedIndex;

                settings.NumberOfBins = Convert.ToInt32(nupBinCount.Value);
                settings.AreaDrawStyle = (AppConstants.Plots.AreaStyle)comboBinStyle.SelectedIndex;
                settings.FillColor = colorBinFill.Color;
                settings.LineColor = colorBinOutline.Color;
                // Refills the controls from the updated object so they show the values as stored.
                PopulateFromSettings();
            }

        }
    }
}
