/*
 * A user control that edits the interaction settings of a well diagram cross section. Assigning
 * CrossSectionSettings first fills the well diagram combo from the well diagram service, then
 * copies the stored values into the controls. UpdateSettings writes the control values back, marks
 * the drawing settings dirty when the interaction settings are, and repopulates the controls.
 * EnableDisableControls runs after each population and on radio changes, and gates options on
 * whether the linked log plot is still active. Changing the combo selection raises
 * WellDiagramChanged.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Services.Interfaces.WellDiagram;
using FENVITEC.IP.Units;

using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using FENVITEC.IP.UI.Services;

namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
	public partial class WellDiagramCrossSectionInteractionSettingsEditor : UserControl
	{
		/// <summary>
		/// Set only through CrossSectionSettings; while it is null, PopulateFromSettings and
		/// UpdateSettings do nothing.
		/// </summary>
		private IWellDiagramCrossSectionSettings crossSectionSettings;

        /// <summary>
        /// Carries the combo's current selection, which is null when nothing is selected.
        /// </summary>
        public delegate void WellDiagramSelected(object sender, IWellDiagram wellDiagram);
        public event WellDiagramSelected WellDiagramChanged;

		public WellDiagramCrossSectionInteractionSettingsEditor()
		{ 
			InitializeComponent();
		}

		public IWellDiagramCrossSectionSettings CrossSectionSettings
		{
			get { return this.crossSectionSettings; }
			set
			{
				this.crossSectionSettings = value;
                // The combo is filled before PopulateFromSettings so that the stored well diagram
                // can be found among its items and selected.
                this.PopulateWellDiagramCombo();
				this.PopulateFromSettings();
			}
		}

        private void PopulateWellDiagramCombo()
        { 
            // Returns before any service call in design mode or when there are no settings,
            // leaving the existing combo items in place.
            if (this.DesignMode|| this.crossSectionSettings == null) return;
            var api = new FenleVexAPI();
            var wellDiagramService = api.GetService<IWellDiagramService>();
            cmbWellDiagram.Items.Clear();
            foreach (var item in wellDiagramService.GetDiagramsSortedByName(this.crossSectionSettings.Well))
            {
                cmbWellDiagram.Items.Add(item);
            }
            // Items are the well diagram objects themselves, so the list shows each item's Name
            // and SelectedItem yields the diagram.
            cmbWellDiagram.DisplayMember = "Name";
            cmbWellDiagram.ValueMember = "Id";
        }

		public void PopulateFromSettings()
		{
			if (this.crossSectionSettings != null)
			{
				var interactionSettings = this.crossSectionSettings.InteractionSettings;

                // Changing the selection here fires cmbWellDiagram_SelectedIndexChanged, so
                // loading settings can raise WellDiagramChanged.
                this.cmbWellDiagram.SelectedItem = interactionSettings.WellDiagram;
				this.rbFreeScroll.Checked = interactionSettings.Mode == AppConstants.WellDiagramCrossSection.OperationMode.FreeScroll;
				this.rbDataInPlot.Checked = interactionSettings.Mode == AppConstants.WellDiagramCrossSection.OperationMode.DataInPlot;
				this.scalarDepthInterval.Value = new Scalar(interactionSettings.DepthInterval.Unit, interactionSettings.DepthInterval.Value);
				// Bounds are set before Value because NumericUpDown throws when Value lies outside
				// Minimum to Maximum.
				this.nupMaxDataLevels.Maximum = Convert.ToDecimal(interactionSettings.MaxNumberDataLevels);
				this.nupMaxDataLevels.Minimum = Convert.ToDecimal(interactionSettings.MinNumberDataLevels);
				this.nupMaxDataLevels.Value = Convert.ToDecimal(interactionSettings.MaxNumberDataLevelsDisplayed);
				this.nupTopDepth.Minimum = Convert.ToDecimal(this.crossSectionSettings.Well.DefaultCurveSet.DepthCurve.TopDepth);
				this.nupTopDepth.Maximum = Convert.ToDecimal(this.crossSectionSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth);
				// The stored top depth is clamped into the depth curve's range before assignment;
				// for example, 12000 against a curve from 500 to 9800 becomes 9800, which keeps
				// the Value setter from throwing.
				decimal topDepth = Convert.ToDecimal(interactionSettings.TopDepth);
				if (topDepth > this.nupTopDepth.Maximum)
					topDepth = this.nupTopDepth.Maximum;
				if (topDepth < this.nupTopDepth.Minimum)
					topDepth = this.nupTopDepth.Minimum;
				this.nupTopDepth.Value = topDepth;
				// Shows the symbol of the unit that the well's depth curve is recorded in.
				this.lblWellUnits.Text = GetDepthUnitForWell(this.crossSectionSettings.Well).Symbol;
				this.checkBoxHighlightPlot.Checked = interactionSettings.HighlightIntervalOnPlot;
				this.checkBoxSyncPlotScrolling.Checked = interactionSettings.SyncScrollingWithPlot;
				
				EnableDisableControls();
			}
		}

		public void UpdateSettings()
		{
			if (this.crossSectionSettings != null)
			{
				var interactionSettings = this.crossSectionSettings.InteractionSettings;

                // Stored as null when no item is selected.
                interactionSettings.WellDiagram = cmbWellDiagram.SelectedItem as IWellDiagram;
				// Any state other than Free scroll being checked is saved as DataInPlot.
				if (this.rbFreeScroll.Checked)
					interactionSettings.Mode = AppConstants.WellDiagramCrossSection.OperationMode.FreeScroll;
				else
					interactionSettings.Mode = AppConstants.WellDiagramCrossSection.OperationMode.DataInPlot;
				interactionSettings.DepthIntervalUnit = this.scalarDepthInterval.Value.Unit;
				interactionSettings.DepthIntervalValue = this.scalarDepthInterval.Value.Value;
				interactionSettings.MaxNumberDataLevelsDisplayed = Convert.ToInt32(this.nupMaxDataLevels.Value);
				interactionSettings.TopDepth = Convert.ToSingle(this.nupTopDepth.Value);
				interactionSettings.HighlightIntervalOnPlot = this.checkBoxHighlightPlot.Checked;
				interactionSettings.SyncScrollingWithPlot = this.checkBoxSyncPlotScrolling.Checked;

				//Tell the drawing to update the client the settings are dirty
				this.crossSectionSettings.PolarPlotDrawingSettings.Dirty = 
					this.crossSectionSettings.PolarPlotDrawingSettings.Dirty || interactionSettings.Dirty;
				
				//To clean up any entries
				this.PopulateFromSettings();
			}
		}

		private void checkBoxScrolling_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableDisableControls();
		}

		private void rbFixedDepthData_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableDisableControls();
		}

		private void rbFreeScroll_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableDisableControls();
		}

		private void rbDataInPlot_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableDisableControls();
		}

		private void rbSelectedPicksInPlot_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableDisableControls();
		}

		/// <summary>
		/// Data in plot can be chosen only while the plot identified by PlotUniqueID is still
		/// active. In Free scroll mode, both checkboxes follow that plot state. In data-in-plot
		/// mode, highlighting stays available, while syncing is disabled and cleared. With neither
		/// radio checked, the checkboxes keep their current states.
		/// </summary>
		private void EnableDisableControls()
		{
			var settings = this.crossSectionSettings.InteractionSettings;
			var logPlotManager = ServiceContainer.Instance.GetService<ILogPlotManager>();
			var isPlotActive = logPlotManager.IsPlotStillActive(settings.PlotUniqueID);

			this.rbDataInPlot.Enabled = isPlotActive;
			
			if (this.rbFreeScroll.Checked)
			{
                this.checkBoxHighlightPlot.Enabled = isPlotActive;
				this.checkBoxSyncPlotScrolling.Enabled = isPlotActive;
			}
			else if (this.rbDataInPlot.Checked)
			{
				this.checkBoxHighlightPlot.Enabled = true;
				this.checkBoxSyncPlotScrolling.Enabled = false;
				this.checkBoxSyncPlotScrolling.Checked = false;
			}
		}

		

        /// <summary>
        /// Resolves the depth curve's unit string within the Distance category of the unit
        /// catalogue.
        /// </summary>
        public Unit GetDepthUnitForWell(IWell well)
        { 
			var category = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Distance);
            string depthUnit = well.DefaultCurveSet.DepthCurve.Units;

			return category.GetUnitFromString(depthUnit);
        }

        /// <summary>
        /// Forwards the combo as the sender, with the selected diagram or null.
        /// </summary>
        private void cmbWellDiagram_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedWellDiagram = cmbWellDiagram.SelectedItem as IWellDiagram;
            if (WellDiagramChanged != null)
                WellDiagramChanged(sender, selectedWellDiagram);
        }
    }
}
