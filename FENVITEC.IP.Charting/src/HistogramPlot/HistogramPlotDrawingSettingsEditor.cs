/*
 * Lets the user view and change a histogram plot's drawing settings. Assigning a plot copies its
 * settings into the controls. UpdateSettings validates the controls and writes every value back
 * only when the error provider holds no errors, then reloads the controls from the plot. The
 * minimum and maximum spinners are cross-checked on every change and during validation, and any
 * message is placed on the maximum spinner. The reset button loads the plot's curve range into the
 * limits without saving it.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.UI.WinForms.Components;
using System.Drawing;

namespace FENVITEC.IP.Charting.HistogramPlot
{
    public partial class HistogramPlotDrawingSettingsEditor : UserControl
    {
        /// <summary>
        /// Plot whose HistogramPlotSettings are read and written; while it is null, loading and
        /// saving do nothing.
        /// </summary>
        private HistogramPlot _histogramPlot;
        public HistogramPlot HistogramPlot
        {
            get { return _histogramPlot; }
            set
            {
                _histogramPlot = value;
                // Assigning refreshes the controls at once, so callers only need to set the plot
                // to show its values.
                PopulateFromSettings();
            }
        }

        public HistogramPlotDrawingSettingsEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Populates the controls with values from the histogram plot settings.
        /// </summary>
        public void PopulateFromSettings()
        {
            if (_histogramPlot != null)
            {
                // NumericUpDown throws if a value lies outside its designer range of -1000000 to
                // 100000. Setting the minimum before the maximum fires both ValueChanged checks:
                // with old limits 0..10 and new 20..50, the first step flags 20 >= 10, then the
                // second sees 50 > 20 and clears the mark.
                nupMinimum.Value = Convert.ToDecimal(_histogramPlot.HistogramPlotSettings.ScaleMinimum);
                nupMaximum.Value = Convert.ToDecimal(_histogramPlot.HistogramPlotSettings.ScaleMaximum);
                fontPicker.SelectedFont = new Font(_histogramPlot.HistogramPlotSettings.FontName, _histogramPlot.HistogramPlotSettings.FontSize);
                colorBackground.Color = _histogramPlot.HistogramPlotSettings.BackgroundColor;
                colorFill.Color = _histogramPlot.HistogramPlotSettings.PlotFillColor;
                colorFont.Color = _histogramPlot.HistogramPlotSettings.FontColor;
                colorGrid.Color = _histogramPlot.HistogramPlotSettings.GridColor;
                checkBoxXScale.Checked = _histogramPlot.HistogramPlotSettings.XAxisScale;
                checkBoxYScale.Checked = _histogramPlot.HistogramPlotSettings.YAxisScale;
                checkBoxPlotBorder.Checked = _histogramPlot.HistogramPlotSettings.DisplayPlotBorder;
                checkBoxGrid.Checked = _histogramPlot.HistogramPlotSettings.DisplayGrid;
                // The enum value is used as the list index, so the combo box items must stay in
                // PlotOrientation order; a value outside 0 to 3 throws.
                cmbOrientation.SelectedIndex = (int)_histogramPlot.HistogramPlotSettings.Orientation;
                EnableDisableControls();
            }
        }

        /// <summary>
        /// Updates the histogram plot settings with values from the current form.
        /// </summary>
        public void UpdateSettings()
        {
            //  make sure the settings are valid 
            ValidateChildren();

            // ValidateChildren above runs both Validating handlers so this check sees the current
            // limits; if any error remains, nothing is written.
            if (_histogramPlot != null && !ErrorProviderHelper.AreThereAnyErrors(errorProvider, this))
            {
                _histogramPlot.HistogramPlotSettings.ScaleMinimum = Convert.ToDouble(nupMinimum.Value);
                _histogramPlot.HistogramPlotSettings.ScaleMaximum = Convert.ToDouble(nupMaximum.Value);
                _histogramPlot.HistogramPlotSettings.FontSize = fontPicker.SelectedFont.Size;
                _histogramPlot.HistogramPlotSettings.FontName = fontPicker.SelectedFont.Name;
                _histogramPlot.HistogramPlotSettings.BackgroundColor = colorBackground.Color;
                _histogramPlot.HistogramPlotSettings.PlotFillColor = colorFill.Color;
                _histogramPlot.HistogramPlotSettings.FontColor = colorFont.Color;
                _histogramPlot.HistogramPlotSettings.GridColor = colorGrid.Color;
                _histogramPlot.HistogramPlotSettings.XAxisScale = checkBoxXScale.Checked;
                _histogramPlot.HistogramPlotSettings.YAxisScale = checkBoxYScale.Checked;
                _histogramPlot.HistogramPlotSettings.DisplayPlotBorder = checkBoxPlotBorder.Checked;
                _histogramPlot.HistogramPlotSettings.DisplayGrid = checkBoxGrid.Checked;
                _histogramPlot.HistogramPlotSettings.Orientation = (HistogramPlotDrawingSettings.PlotOrientation)cmbOrientation.SelectedIndex;
                // Reloading makes the controls show exactly what the plot now holds.
                PopulateFromSettings();
            }
        }

        private void EnableDisableControls()
        {
            //  make sure the settings are valid 
            ValidateChildren();
        }

        private void nupMinimum_ValueChanged(object sender, EventArgs e)
        {
            // The Validating handler ignores its arguments, so passing null for both is accepted.
            nupMinimum_Validating(null,null);
        }

        private void nupMinimum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Equal limits count as an error. Both handlers put their message on nupMaximum, so
            // they share one error slot and the most recent check decides it.
            if (nupMinimum.Value >= nupMaximum.Value)
            {
                errorProvider.SetError(nupMaximum, "Minimum value must be less than maximum value");
            }
            else
            {
                errorProvider.SetError(nupMaximum, "");
            }
        }

        private void nupMaximum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (nupMaximum.Value <= nupMinimum.Value)
            {
                errorProvider.SetError(nupMaximum, "Maximum value must be greater than minimum value");
            }
            else
            {
                errorProvider.SetError(nupMaximum, "");
            }
        }

        private void nupMaximum_ValueChanged(object sender, EventArgs e)
        {
            nupMaximum_Validating(null,null);
        }

        private void btnResetLimits_Click(object sender, EventArgs e)
        {
            if (_histogramPlot == null) return;
            // The curve range only goes into the spinners; the plot keeps its old limits until
            // UpdateSettings runs, and out-of-range values throw as in PopulateFromSettings.
            nupMinimum.Value = Convert.ToDecimal(_histogramPlot.HistogramPlotSettings.CurveMinimum);
            nupMaximum.Value = Convert.ToDecimal(_histogramPlot.HistogramPlotSettings.CurveMaximum);
        }
    }
}
