using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.HistogramCrossSection.Settings;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.UI.WinForms.Components;

namespace FENVITEC.IP.Charting.HistogramCrossSection.Controls
{
    /// <summary>
    /// Quick setup control for the mini-plot view (<see cref="HistogramCrossSectionMiniPlotView"/>)
    /// </summary>
    public partial class HistogramCrossSectionMiniPlotQuickSetupControl : UserControl
    {
        #region Fields

        private HistogramCrossSectionSettings _settings;
        private IHistogramCrossSectionMiniPlot _plot;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramCrossSectionMiniPlotQuickSetupControl"/> class.
        /// </summary>
        public HistogramCrossSectionMiniPlotQuickSetupControl()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialises the control.
        /// </summary>
        /// <param name="plot">The plot.</param>
        /// <param name="settings">The settings.</param>
        public void Initialise(IHistogramCrossSectionMiniPlot plot, HistogramCrossSectionSettings settings)
        {
            // Apply reads both fields, so this must run before the button can be used.
            _settings = settings;
            _plot = plot;

            #region Populate the combo box

            // The set selector works on the same well the combo box is filled from.
            curveSetSelector.Well = settings.Well;

            // Clearing first keeps a repeated Initialise from adding to the old entries.
            curveComboBox.Items.Clear();

            curveComboBox.Populate(settings.Well);

            ICurve curve = settings.InteractionSettings.Curve;

            if (curve != null)
            {
                // With no curve in the settings, the selection stays as Populate leaves it.
                curveComboBox.SelectedItem = curve;
            }

            #endregion
        }

        /// <summary>
        /// Handles the Click event of the ButtonQuickSetupApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ButtonQuickSetupApply_Click(object sender, EventArgs e)
        {
            // With no curve name selected, the click does nothing.
            if (!String.IsNullOrEmpty(curveComboBox.SelectedCurveName))
            {
                ICurve curve = _settings.Well.FindCurve(curveComboBox.SelectedCurveName, true);

                // If the name matches no curve in the well, nothing is applied.
                if (curve != null)
                {
                    _plot.QuickSetup(_settings.Well, curve);
                }
            }
        }

        #endregion
    }
}
