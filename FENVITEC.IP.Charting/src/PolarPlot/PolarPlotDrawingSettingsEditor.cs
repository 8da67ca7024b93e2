/*
 * Binds a polar plot's settings object to a WinForms editor in both directions. Assigning
 * PolarPlot, or calling PopulateFromSettings, copies the settings into the controls.
 * UpdateSettings runs validation and writes the control values back only when no errors are
 * recorded, then marks the settings Dirty and reloads them. Event handlers keep dependent controls
 * enabled or disabled to match their checkboxes, and re-run range checks as numeric values change.
 * Those checks record messages on the shared ErrorProvider, which UpdateSettings consults. Both
 * copy directions do nothing until a plot is assigned.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.UI.WinForms.Components;

namespace FENVITEC.IP.Charting.PolarPlot
{
    /// <summary>
    /// Control that is used to set the settings for the polar plot.
    /// </summary>
    public partial class PolarPlotDrawingSettingsEditor : UserControl
    {
        /// <summary>
        /// Source and target of every copy; while null, both PopulateFromSettings and
        /// UpdateSettings skip all work.
        /// </summary>
        private PolarPlot polarPlot;

        /// <summary>
        /// Gets or sets the associated PolarPlot
        /// </summary>
        public PolarPlot PolarPlot
        {
            get { return polarPlot; }
            set
            {
                // The plot is stored before the reload because PopulateFromSettings reads the
                // field. Assigning null leaves the controls showing the previous plot's values.
                polarPlot = value;
                PopulateFromSettings();
            }
        }

        #region Constructors

        /// <summary>
        /// Construcs a drawing settings editor for the polar plot
        /// </summary>
        public PolarPlotDrawingSettingsEditor()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets display items to match settings
        /// </summary>
        public void PopulateFromSettings()
        {
            // Setting Checked and Value below raises the controls' CheckedChanged and ValueChanged
            // handlers, so validation messages and enabled states update while values are loaded.
            if (polarPlot != null)
            {
                checkBoxAutomaticMinimumScale.Checked = polarPlot.PolarPlotSettings.AutomaticMinimumScale;
                checkBoxAutomaticMaximumScale.Checked = polarPlot.PolarPlotSettings.AutomaticMaximumScale;
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the converted
                // setting lies outside the Minimum and Maximum set on that control in the
                // designer.
                nupMinimum.Value = Convert.ToDecimal(polarPlot.PolarPlotSettings.ScaleMinimum);
                nupMaximum.Value = Convert.ToDecimal(polarPlot.PolarPlotSettings.ScaleMaximum);
                nupScaleStep.Value = Convert.ToDecimal(polarPlot.PolarPlotSettings.ScaleStep);

                // A new Font is built from the stored name and size, so only those two properties
                // reach the picker and any other font style is not carried over.
                fontPicker.SelectedFont = new System.Drawing.Font(polarPlot.PolarPlotSettings.FontName, polarPlot.PolarPlotSettings.FontSize);
                colorBackground.Color = polarPlot.PolarPlotSettings.BackGroundColor;
                colorPlotFill.Color = polarPlot.PolarPlotSettings.PlotFillColor;

                colorGridLine.Color = polarPlot.PolarPlotSettings.GridColor;
                colorGridFill.Color = polarPlot.PolarPlotSettings.GridFillColor;
                checkBoxDisplayRadialGridlines.Checked = polarPlot.PolarPlotSettings.DisplayRadialGridlines;
                checkBoxDisplayCircularGridlines.Checked = polarPlot.PolarPlotSettings.DisplayCircularGridlines;
                checkBoxDisplayScale.Checked = polarPlot.PolarPlotSettings.DisplayScale;
                nupRadiatingScaleDegrees.Value = polarPlot.PolarPlotSettings.RadiatingScaleDegrees;

                checkBoxPlotBorder.Checked = polarPlot.PolarPlotSettings.DisplayPlotBorder;
                checkBoxDisplayLabels.Checked = polarPlot.PolarPlotSettings.DisplayRadiatingLabels;
                checkBoxDisplayTicks.Checked = polarPlot.PolarPlotSettings.DisplayRadiatingTicks;
                nupTickDegrees.Value = polarPlot.PolarPlotSettings.RadiatingTickDegrees;
                nupLabelDegrees.Value = polarPlot.PolarPlotSettings.RadiatingTickLabelDegrees;

                // The handlers fired above can run while later controls still hold old values, so
                // this final pass settles every enabled state against the fully loaded checkboxes.
                EnableDisableControls();
            }
        }

        /// <summary>
        /// Update the settings from the editor items
        /// </summary>
        public void UpdateSettings()
        {
            // ValidateChildren raises each child's Validating handler first, so the error check on
            // the next line sees messages for the current values rather than stale ones.
            ValidateChildren();

            // When the plot is null or any error is recorded, nothing is written and no exception
            // or message is raised; the error icons beside the controls are the only feedback.
            if (polarPlot != null && !ErrorProviderHelper.AreThereAnyErrors(errorProvider, this))
            {
                polarPlot.PolarPlotSettings.AutomaticMinimumScale = checkBoxAutomaticMinimumScale.Checked;
                polarPlot.PolarPlotSettings.AutomaticMaximumScale = checkBoxAutomaticMaximumScale.Checked;
                polarPlot.PolarPlotSettings.ScaleMinimum = Convert.ToDouble(nupMinimum.Value);
                polarPlot.PolarPlotSettings.ScaleMaximum = Convert.ToDouble(nupMaximum.Value);
                polarPlot.PolarPlotSettings.ScaleStep = Convert.ToDouble(nupScaleStep.Value);

                // Only size and name are saved, matching what PopulateFromSettings uses to rebuild
                // the font.
                polarPlot.PolarPlotSettings.FontSize = fontPicker.SelectedFont.Size;
                polarPlot.PolarPlotSettings.FontName = fontPicker.SelectedFont.Name;
                polarPlot.PolarPlotSettings.BackGroundColor = colorBackground.Color;
                polarPlot.PolarPlotSettings.PlotFillColor = colorPlotFill.Color;

                polarPlot.PolarPlotSettings.GridColor = colorGridLine.Color;
                polarPlot.PolarPlotSettings.GridFillColor = colorGridFill.Color;
                polarPlot.PolarPlotSettings.DisplayRadialGridlines = checkBoxDisplayRadialGridlines.Checked;
                polarPlot.PolarPlotSettings.DisplayCircularGridlines = checkBoxDisplayCircularGridlines.Checked;
                polarPlot.PolarPlotSettings.DisplayScale = checkBoxDisplayScale.Checked;
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                // number. These degree boxes have no DecimalPlaces set, so they normally hold
                // whole numbers.
                polarPlot.PolarPlotSettings.RadiatingScaleDegrees = Convert.ToInt32(nupRadiatingScaleDegrees.Value);

                polarPlot.PolarPlotSettings.DisplayPlotBorder = checkBoxPlotBorder.Checked;
                polarPlot.PolarPlotSettings.DisplayRadiatingLabels = checkBoxDisplayLabels.Checked;
                polarPlot.PolarPlotSettings.DisplayRadiatingTicks = checkBoxDisplayTicks.Checked;
                polarPlot.PolarPlotSettings.RadiatingTickDegrees = Convert.ToInt32(nupTickDegrees.Value);
                polarPlot.PolarPlotSettings.RadiatingTickLabelDegrees = Convert.ToInt32(nupLabelDegrees.Value);

                // Dirty is set before the reload, so the settings are already flagged as changed
                // when PopulateFromSettings reads them back.
                polarPlot.PolarPlotSettings.Dirty = true;
                // Reloading refreshes the controls from the settings just written, in case the
                // settings object changes any of the values it stores.
                PopulateFromSettings();
            }
        }

        /// <summary>
        /// Set the display visiblity of the automatic scale on the inner part of the plot
        /// </summary>
        /// <param name="value">True to display</param>
        public void DisplayInnerAutoScale(bool value)
        {
            // Only the checkbox is hidden; its Checked state is still read and saved by
            // UpdateSettings.
            checkBoxAutomaticMinimumScale.Visible = value;
        }


        #endregion


        /// <summary>
        /// Enable and disable user interface controls appropriately based on auto scale settings
        /// </summary>
        private void EnableDisableControls()
        {
            // Validating first refreshes the error icons whenever the enabled state is recomputed.
            ValidateChildren();

            // A manual limit box is editable only while its matching Automatic box is unchecked.
            nupMinimum.Enabled = !checkBoxAutomaticMinimumScale.Checked;
            lblMinimum.Enabled = !checkBoxAutomaticMinimumScale.Checked;
            lblMaximum.Enabled = !checkBoxAutomaticMaximumScale.Checked;
            nupMaximum.Enabled = !checkBoxAutomaticMaximumScale.Checked;



            // The "every … degrees" controls follow their own display checkbox. The circular
            // gridlines and scale checkboxes disable nothing here, so the scale step box stays
            // enabled.
            lblDisplayRadialGridlinesEvery.Enabled = checkBoxDisplayRadialGridlines.Checked;
            nupRadiatingScaleDegrees.Enabled = checkBoxDisplayRadialGridlines.Checked;
            lblDisplayRadialGridlinesDegrees.Enabled = checkBoxDisplayRadialGridlines.Checked;

            lblDisplayTicksEvery.Enabled = checkBoxDisplayTicks.Checked;
            nupTickDegrees.Enabled = checkBoxDisplayTicks.Checked;
            lblDisplayTicksDegrees.Enabled = checkBoxDisplayTicks.Checked;

            lblDisplayLabelsEvery.Enabled = checkBoxDisplayLabels.Checked;
            nupLabelDegrees.Enabled = checkBoxDisplayLabels.Checked;
            lblDisplayLabelsDegrees.Enabled = checkBoxDisplayLabels.Checked;


        }

        private void checkBoxDisplayRadialGridlines_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void checkBoxDisplayTicks_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void checkBoxDisplayLabels_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void checkBoxAutomaticScale_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void nupMinimum_ValueChanged(object sender, EventArgs e)
        {
            // The validators ignore both arguments, so passing nulls lets them be reused outside
            // the Validating event.
            nupMinimum_Validating(null, null);
        }

        /// <summary>
        /// The error is placed on nupMaximum, the same control nupMaximum_Validating uses, so
        /// whichever validator runs last decides the message shown there.
        /// </summary>
        private void nupMinimum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If user is not using auto scaling, the minimum value cannot equal the maximum value
            if (checkBoxAutomaticMinimumScale.Checked == false && nupMinimum.Value == nupMaximum.Value)
                errorProvider.SetError(nupMaximum, "Minimum value must differ from the maximum value");
            else
                errorProvider.SetError(nupMaximum, "");

        }

        private void nupMaximum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If user is not using auto scaling, the maximum value cannot equal the minimum value
            if (checkBoxAutomaticMinimumScale.Checked == false && nupMaximum.Value == nupMinimum.Value)
                errorProvider.SetError(nupMaximum, "Maximum value must differ from the minimum value");
            else
                errorProvider.SetError(nupMaximum, "");
        }

        private void checkBoxDisplayCircularGridlines_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
            // Re-runs the step check alongside the enabled-state update.
            nupCircularGridlinesValues_Validating(null, null);
        }

        private void nupMaximum_ValueChanged(object sender, EventArgs e)
        {
            // Changing the outer value affects both the minimum/maximum check and the step limit,
            // so both validators are re-run.
            nupMaximum_Validating(null, null);
            nupCircularGridlinesValues_Validating(null, null);
        }

        private void nupCircularGridlinesValues_ValueChanged(object sender, EventArgs e)
        {
            nupCircularGridlinesValues_Validating(null, null);
        }

        /// <summary>
        /// Validates circular gridline values entered by user
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Arguments for canceling</param>
        private void nupCircularGridlinesValues_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The step must be below the larger limit, whichever box holds it. With inner 0 and
            // outer 10, a step of 10 is flagged and 2.5 is accepted; with inner 20 and outer 5,
            // the limit is 20.
            if (nupScaleStep.Value >= Math.Max(nupMinimum.Value, nupMaximum.Value))
                errorProvider.SetError(nupScaleStep, "Must be less than the largest scale value");
            else if (nupScaleStep.Value == 0)
                errorProvider.SetError(nupScaleStep, "Cannot be zero");
            else
                errorProvider.SetError(nupScaleStep, "");
        }

    }
}
