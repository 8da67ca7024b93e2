/*
 * Lets the user choose the pick set and data types a dip analysis reads, backed by a
 * DipAnalysisWellDataBase that Initialise must receive before UpdateSettings is used. Initialise
 * loads the selector from the settings' well and pick set, then loads the filter control from the
 * settings' filter and that pick set. Choosing another pick set reloads the filter control for it,
 * and a change of either pick set or data type raises DataTypeSelectionChanged. UpdateSettings
 * writes the chosen pick set back and lets the filter control write its own state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.UI.Components;

namespace FENVITEC.IP.ImageAnalysis.DipAnalysis.Controls
{
    /// <summary>
    /// The data source of a dip analysis, beside its depth editor: the well's pick set and the pick
    /// data types that the analysis reads.
    /// </summary>
    public class WellDataSourceEditor : UserControl
    {
        private readonly PicksetSelector pickSetSelector = new PicksetSelector();
        private readonly DataTypeFilterControl filterControl = new DataTypeFilterControl();
        private DipAnalysisWellDataBase wellData;

        public event EventHandler DataTypeSelectionChanged;

        public WellDataSourceEditor()
        {
            pickSetSelector.Dock = DockStyle.Top;
            filterControl.Dock = DockStyle.Fill;
            // The selector is added after the fill control so that it is docked first, at the top,
            // and the filter fills what is left.
            Controls.Add(filterControl);
            Controls.Add(pickSetSelector);
            pickSetSelector.OnPickSetChanged += PickSetSelector_OnPickSetChanged;
            filterControl.DataTypeSelectionChanged += (s, e) => OnDataTypeSelectionChanged();
        }

        public bool ShowErrorOnNoTypesSelected
        {
            get { return filterControl.ShowErrorOnNoTypesSelected; }
            set { filterControl.ShowErrorOnNoTypesSelected = value; }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get { return filterControl.IsValid; }
        }

        /// <summary>The analysis reads one pick set: the filter is not offered to the other plots.</summary>
        public void HideDataFilterApplyAllPlots()
        {
            filterControl.ShowApplyAllCheckBox(false);
        }

        public void Initialise(DipAnalysisWellDataBase wellData)
        {
            this.wellData = wellData;
            pickSetSelector.Well = wellData.Well;
            pickSetSelector.PickSet = wellData.PickSet;
            pickSetSelector.UpdateSettings();
            // Reads the selector's pick set as resolved by its UpdateSettings, so the filter's
            // types come from the set the selector holds.
            filterControl.Initialise(wellData.Filter, pickSetSelector.PickSet);
        }

        /// <summary>Writes the chosen pick set and data types into the settings.</summary>
        public void UpdateSettings()
        {
            pickSetSelector.UpdateSettings();
            ImagePickSet pickSet = pickSetSelector.PickSet;
            // With no pick set chosen, the earlier PickSetID and PickSetName stay in the settings.
            if (pickSet != null)
            {
                wellData.PickSetID = pickSet.ID;
                wellData.PickSetName = pickSet.Name;
            }
            filterControl.UpdateSettings();
        }

        private void PickSetSelector_OnPickSetChanged(ImagePickSet pickSet)
        {
            // Changes before Initialise are ignored, since there is no filter to load yet.
            if (wellData == null)
                return;
            filterControl.Initialise(wellData.Filter, pickSet);
            OnDataTypeSelectionChanged();
        }

        private void OnDataTypeSelectionChanged()
        {
            if (DataTypeSelectionChanged != null)
                DataTypeSelectionChanged(this, EventArgs.Empty);
        }
    }
}
