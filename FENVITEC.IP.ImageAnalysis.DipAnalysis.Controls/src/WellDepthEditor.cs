/*
 * Lets the user pick a well and zone set, then choose one of three depth modes: data shown in the
 * plot, a top/bottom depth range, or a set of checked zones. Initialise must run first; it stores
 * the shared settings object that PopulateFromSettings copies into the controls and UpdateSettings
 * writes back to. Validating handlers record problems in the ErrorProvider, and that error state
 * gates UpdateSettings and IsValid. Mode changes, zone checks and repopulation raise
 * DepthsChanged, and a change of well raises OnSelectedWellChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using FENVITEC.IP.API;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.Units;


namespace FENVITEC.IP.ImageAnalysis.DipAnalysis.Controls
{
    public partial class WellDepthEditor : UserControl
    {
        /// <summary>
        /// Settings object shared with the caller and edited in place; each method below
        /// dereferences it, so it must be set by Initialise first.
        /// </summary>
        private DipAnalysisWellDataBase wellData;
        /// <summary>
        /// When false, which is the default, an empty zone selection in zone mode is never flagged.
        /// </summary>
        private bool showErrorOnNoZonesSelected = false;

        public event EventHandler OnSelectedWellChanged;

        public WellDepthEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo gets its database before PopulateFromSettings, which may take the combo's
        /// first item as the default well.
        /// </summary>
        public void Initialise(DipAnalysisWellDataBase wellData, IDatabase database)
        {
            this.wellData = wellData;

            this.comboWell.Database = database;
            
            PopulateFromSettings();
        }

        public bool ShowErrorOnNoZonesSelected
        {
            get { return this.showErrorOnNoZonesSelected; }
            set { this.showErrorOnNoZonesSelected = value; }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get
            {
                // Reads only the errors already recorded and does not run validation itself, so
                // call UpdateSettings or ValidateChildren first for a current answer.
                return !ErrorProviderHelper.AreThereAnyErrors(this.errorProvider, this);
            }
        }

        public void PopulateFromSettings()
        {
            // Assumes the combo holds at least one well; Items[0] throws on an empty list.
            if (this.wellData.Well == null)
            {
                this.wellData.Well = this.comboWell.Items[0] as IWell;
            }

            // wellData.Well is already the target here, so if this assignment re-enters
            // comboWell_SelectedIndexChanged, the handler finds them equal and does not repopulate
            // again.
            if (this.comboWell.SelectedWell != this.wellData.Well)
            {
                this.comboWell.SelectedWell = this.wellData.Well;
            }
            
            this.lblWellDepths.Text = Math.Round(this.wellData.Well.DefaultCurveSet.DepthCurve.TopDepth, 1) + " - " + Math.Round(this.wellData.Well.DefaultCurveSet.DepthCurve.BottomDepth, 1) + " " + DataHelper.GetDepthUnitForWell(this.wellData.Well).Symbol;
            this.nupTopDepth.Minimum = Convert.ToDecimal(this.wellData.Well.DefaultCurveSet.DepthCurve.TopDepth);
            this.nupTopDepth.Maximum = Convert.ToDecimal(this.wellData.Well.DefaultCurveSet.DepthCurve.BottomDepth);
            decimal newTopDepth = Convert.ToDecimal(this.wellData.TopDepth);
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored depth is clamped
            // first; for a well spanning 1000 to 2500, a stored top of 0 becomes 1000.
            if (newTopDepth > this.nupTopDepth.Maximum)
                newTopDepth = this.nupTopDepth.Maximum;
            if (newTopDepth < this.nupTopDepth.Minimum)
                newTopDepth = this.nupTopDepth.Minimum;
            this.nupTopDepth.Value = newTopDepth;
            this.lblTopUnits.Text = DataHelper.GetDepthUnitForWell(this.wellData.Well).Symbol;
            // Moves the error icon past the units label; with the designer sizes the padding is
            // 193 − 132 = 61 pixels.
            this.errorProvider.SetIconPadding(this.nupTopDepth, this.lblTopUnits.Right - this.nupTopDepth.Right);

            this.nupBottomDepth.Minimum = Convert.ToDecimal(this.wellData.Well.DefaultCurveSet.DepthCurve.TopDepth);
            this.nupBottomDepth.Maximum = Convert.ToDecimal(this.wellData.Well.DefaultCurveSet.DepthCurve.BottomDepth);

            decimal newBottomDepth = Convert.ToDecimal(this.wellData.BottomDepth);
            if (newBottomDepth > this.nupBottomDepth.Maximum)
                newBottomDepth = this.nupBottomDepth.Maximum;
            if (newBottomDepth < this.nupBottomDepth.Minimum)
                newBottomDepth = this.nupBottomDepth.Minimum;
            this.nupBottomDepth.Value = newBottomDepth;
            this.lblBottomUnits.Text = DataHelper.GetDepthUnitForWell(this.wellData.Well).Symbol;
            this.errorProvider.SetIconPadding(this.nupBottomDepth, this.lblBottomUnits.Right - this.nupBottomDepth.Right);
            
            // Each button is set from the stored mode, so a mode matching none of the three leaves
            // all of them unchecked.
            this.rbDataInPlot.Checked = (this.wellData.Mode == DipAnalysisWellDataBase.OperationMode.DataInPlot);
            this.rbSpecifiedRange.Checked = (this.wellData.Mode == DipAnalysisWellDataBase.OperationMode.SpecifiedRange);
            this.rbSpecifiedZone.Checked = (this.wellData.Mode == DipAnalysisWellDataBase.OperationMode.SpecifiedZone);

            this.comboZoneSet.Well = this.wellData.Well;
            this.comboZoneSet.SelectedZoneSet = this.wellData.ZoneSet;
            this.listZones.ZoneSet = this.comboZoneSet.SelectedZoneSet;
            
            // The list view gets its own copy, so it does not hold the settings object's
            // collection.
            List<int> selectedZoneNumbers = new List<int>();
            foreach (int number in wellData.ZoneNumbers)
                selectedZoneNumbers.Add(number);

            this.listZones.SelectedZoneNumbers = selectedZoneNumbers;
                        
            // Brings enabled states and error icons in line with the values just loaded and raises
            // DepthsChanged.
            EnableDisableControls();
        }

        public void UpdateSettings()
        {
            // Runs every child's Validating handler so the error check below sees current values;
            // if any error remains, nothing is written and wellData keeps its old values.
            ValidateChildren();
            if (!ErrorProviderHelper.AreThereAnyErrors(this.errorProvider, this))
            {
                this.wellData.Well = this.comboWell.SelectedWell;

                // If no mode button is checked, Mode keeps its previous value.
                if (this.rbDataInPlot.Checked)
                {
                    this.wellData.Mode = DipAnalysisWellDataBase.OperationMode.DataInPlot;
                }
                else if (this.rbSpecifiedRange.Checked)
                {
                    this.wellData.Mode = DipAnalysisWellDataBase.OperationMode.SpecifiedRange;
                }
                else if (this.rbSpecifiedZone.Checked)
                {
                    this.wellData.Mode = DipAnalysisWellDataBase.OperationMode.SpecifiedZone;
                }

                this.wellData.TopDepth = Convert.ToSingle(this.nupTopDepth.Value);
                this.wellData.BottomDepth = Convert.ToSingle(this.nupBottomDepth.Value);

                // Without a selected zone set, the stored zone set and zone numbers are left as
                // they were.
                if (this.comboZoneSet.SelectedZoneSet != null)
                {
                    this.wellData.ZoneSet = this.comboZoneSet.SelectedZoneSet;
                    // Cleared and refilled so the stored numbers equal the currently checked
                    // zones' ZoneIndex values.
                    this.wellData.ZoneNumbers.Clear();
                    foreach (IZone selectedZone in listZones.SelectedZones)
                    {
                        this.wellData.ZoneNumbers.Add(selectedZone.ZoneIndex);
                    }
                }
            }
        }

        private void comboWell_Validating(object sender, CancelEventArgs e)
        {
            if (this.comboWell.SelectedWell == null)
            {
                this.errorProvider.SetError(this.comboWell, "A well must be selected");
            }
            else
            {
                this.errorProvider.SetError(this.comboWell, "");
            }
        }

        private void nupTopDepth_Validating(object sender, CancelEventArgs e)
        {
            // Checked only in range mode, and equal depths fail too: top 1500 with bottom 1500 is
            // an error. The event is not cancelled, so focus can still leave the control.
            if (this.rbSpecifiedRange.Checked && this.nupTopDepth.Value >= this.nupBottomDepth.Value)
            {
                this.errorProvider.SetError(this.nupTopDepth, "Top depth must be less than the Bottom depth");
            }
            else
            {
                this.errorProvider.SetError(this.nupTopDepth, "");
            }
        }

        private void nupBottomDepth_Validating(object sender, CancelEventArgs e)
        {
            if (this.rbSpecifiedRange.Checked && this.nupBottomDepth.Value <= this.nupTopDepth.Value)
            {
                this.errorProvider.SetError(this.nupBottomDepth, "Bottom depth must be greater than the Top depth");
            }
            else
            {
                this.errorProvider.SetError(this.nupBottomDepth, "");
            }
        }
        
        private void ValidateZoneSelection()
        {
            // Cleared first so an earlier message disappears once any of the three conditions
            // stops holding.
            this.errorProvider.SetError(this.panelZoneSelector, "");
            if (this.showErrorOnNoZonesSelected && this.rbSpecifiedZone.Checked && this.listZones.CheckedItems.Count == 0)
            {
                errorProvider.SetError(this.panelZoneSelector, "No zone is selected");
            }
        }

        private void listZones_Validating(object sender, CancelEventArgs e)
        {
            ValidateZoneSelection();
        }

        private void RefreshControlStates(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void comboZoneSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            listZones.ZoneSet = this.comboZoneSet.SelectedZoneSet;
        }

        private void EnableDisableControls()
        {
            // The plot option is available only while the log plot is still active.
            this.rbDataInPlot.Enabled = (wellData.IsLogPlotStillActive);
            this.panelDepthRange.Enabled = this.rbSpecifiedRange.Checked;
            this.panelZoneSelector.Enabled = this.rbSpecifiedZone.Checked;
            
            // Re-runs validation so errors tied to a mode that is no longer active are cleared;
            // leaving range mode removes a top/bottom depth error.
            this.ValidateChildren();

            // Each radio button's CheckedChanged comes here, and a switch fires it on both the old
            // and new button, so listeners may see DepthsChanged twice per switch.
            OnDepthChange();
        }

        private void comboWell_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboWell.SelectedWell != this.wellData.Well)
            {
                // Stored before repopulating because PopulateFromSettings reads the well from
                // wellData; listeners are told only after the controls show the new well.
                this.wellData.Well = this.comboWell.SelectedWell;
                this.PopulateFromSettings();

                if (this.OnSelectedWellChanged != null)
                    this.OnSelectedWellChanged(this, new EventArgs());
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each changed Checked raises ItemChecked, so DepthsChanged fires once per item whose
            // state changes.
            foreach (ListViewItem item in this.listZones.Items)
            {
                item.Checked = true;
            }
        }

        private void unselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listZones.Items)
            {
                item.Checked = false;
            }
        }

        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listZones.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        public event EventHandler DepthsChanged;

        void OnDepthChange()
        {
            // The null check skips raising when nothing is subscribed.
            if (this.DepthsChanged != null)
                this.DepthsChanged(this, new EventArgs());
        }
        
        private void listZones_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Validation comes before the event so listeners see the error state for the new
            // selection.
            ValidateZoneSelection();
            OnDepthChange();
        }
    }
}
