using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.TernaryPlot.Settings;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;

namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// Helper class to make the ternary plot well settings tab clean in appearance
    /// </summary>
    internal static class TernaryPlotWellSettingsHelper
    {
        /// <summary>
        /// Must stay in step with CurveMinMaxNumberFormat, which formats the same values with three
        /// decimals.
        /// </summary>
        private const int CurveMinMaxDecimalPlaces = 3;

        public const string CurveMinMaxNumberFormat = "F3";
		
        /// <summary>
        /// Sets up the well combo box.
        /// </summary>
        /// <param name="wellComboBox">The well combo box.</param>
        /// <param name="settings">The settings.</param>
        internal static void SetupWellComboBox(
            WellComboBox wellComboBox,
            TernaryPlotWellSettings settings)
        {
            // Reads the currently connected database each call, so the well list reflects that
            // connection at setup time.
            var db = new FenleVexAPI().GetService<IDatabaseFactory>().GetConnectedDatabase();

            // setup the combo box as well as the current values
            wellComboBox.Database = db;
            // populate must be called before assigning the value of wellComboBox.SelectedWell
            wellComboBox.Populate();
            wellComboBox.SelectedWell = settings.Well;
        }

        /// <summary>
        /// Sets up the curve combo box.
        /// </summary>
        /// <param name="curveCombo">The curve combo.</param>
        /// <param name="wellSettings">The well settings.</param>
        /// <param name="curveSettings">The curve settings.</param>
        /// <param name="curveSet">The curve set.</param>
        internal static void SetupCurveComboBox(
            CurveComboBox curveCombo,
            TernaryPlotWellSettings wellSettings, 
            TernaryPlotCurveSettings curveSettings,
            ICurveSet curveSet)
        {
	        // With no curve name the combo text is blanked first, so no text left over from an
	        // earlier selection shows.
	        if (string.IsNullOrEmpty(curveSettings.Name))
		    {
		        curveCombo.Text = "";
		    }

            // find the curve to configure the min max spin boxes
            curveSettings.FindCurve(wellSettings.Well);

            // populate the well curve selector combo box
            CurveComboHelper.PopulateCurveBox(curveCombo, wellSettings.Well, curveSettings.Curve, curveSettings.Name, null);

            // if there is a curve set, we need to update the appropriate caption decoration
            curveCombo.ChangeCurveSet(wellSettings.Well, curveSet);
        }

        /// <summary>
        /// Initialises the min max control.
        /// </summary>
        /// <param name="upDownControl">The up down control.</param>
        internal static void InitialiseMinMaxControl(NumericUpDown upDownControl)
        {
            // The spin boxes accept any decimal so that assigning a curve value never falls
            // outside their range.
            upDownControl.Minimum = decimal.MinValue;
            upDownControl.Maximum = decimal.MaxValue;
            upDownControl.DecimalPlaces = CurveMinMaxDecimalPlaces;
        }

        /// <summary>
        /// Setups the curve min max numerics.
        /// </summary>
        /// <param name="minNumeric">The min numeric.</param>
        /// <param name="maxNumeric">The max numeric.</param>
        /// <param name="curveSettings">The curve settings.</param>
        internal static void SetupCurveMinMaxNumerics(
            NumericUpDown minNumeric, 
            NumericUpDown maxNumeric,
            TernaryPlotCurveSettings curveSettings)
        {
            // configure the minimum and maximum spin contrl
            InitialiseMinMaxControl(minNumeric);
            // Bounds must be widened before Value is assigned below, since a NumericUpDown rejects
            // values outside Minimum and Maximum.
            InitialiseMinMaxControl(maxNumeric);

            // set the actual value
            minNumeric.Value = (decimal)curveSettings.Minimum;
            // The double to decimal cast throws OverflowException for values beyond the decimal
            // range, NaN or infinity.
            maxNumeric.Value = (decimal)curveSettings.Maximum;
        }
    }
}
