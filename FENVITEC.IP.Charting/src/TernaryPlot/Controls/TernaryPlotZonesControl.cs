/*
 * Edits the zone part of a well's ternary plot settings: an interval top and bottom depth, a zone
 * set, and which zones of that set are checked. Initialise must run first, because ApplySettings
 * and the zone-set change handler read _wellSettings without a null check. Initialise copies the
 * settings into the controls. ValidateSettings checks that both depth boxes parse as numbers, and
 * ApplySettings writes the controls back into the settings object the caller passed in.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.TernaryPlot.Helpers;
using FENVITEC.IP.Charting.TernaryPlot.Settings;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WinForms.Components.Helpers;

#endregion
namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    public partial class TernaryPlotZonesControl : UserControl
    {
        #region Member Fields

        /// <summary>
        /// Shared with the caller and changed in place by ApplySettings; it is null until
        /// Initialise runs.
        /// </summary>
        TernaryPlotWellSettings _wellSettings;

        #endregion

        #region Constructors

        public TernaryPlotZonesControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void Initialise(TernaryPlotWellSettings wellSettings)
        {
            _wellSettings = wellSettings;

            UpdateControlsFromSettings();
        }

        void UpdateControlsFromSettings()
        {
            topDepthTextBox.Text = _wellSettings.Zones.TopDepth.ToString();
            bottomDepthTextBox.Text = _wellSettings.Zones.BottomDepth.ToString();

            zoneSetComboBox.Well = _wellSettings.Well;

            // With no saved zone set, the first combo item becomes the default and every zone is
            // checked once the list is filled. Otherwise the saved VisibleZones decide which zones
            // are checked.
            bool createNewSettings = _wellSettings.Zones.ZoneSet == null && zoneSetComboBox.Items.Count > 0;
            if (createNewSettings)
            {
                _wellSettings.Zones.ZoneSet = zoneSetComboBox.Items[0] as IZoneSet;
            }

            zoneSetComboBox.SelectedZoneSet = _wellSettings.Zones.ZoneSet;
           
            PopulateZoneListView(zoneSetComboBox.SelectedZoneSet);

            if (createNewSettings)
            {
                MakeAllZonesVisible();
            }
        }

        public void ApplySettings()
        {
            double result;
            // A box that fails to parse leaves the stored depth as it was, so typing "abc" keeps
            // the previous TopDepth. Bad input is rejected only by ValidateSettings.
            if (double.TryParse(topDepthTextBox.Text, out result))
            {
                _wellSettings.Zones.TopDepth = result;
            }
            if (double.TryParse(bottomDepthTextBox.Text, out result))
            {
                _wellSettings.Zones.BottomDepth = result;
            }
            _wellSettings.Zones.ZoneSet = zoneSetComboBox.SelectedZoneSet;

            // With no zone set selected, VisibleZones keeps its old contents. Clearing before the
            // loop makes the list hold exactly the currently checked zones.
            if (zoneSetComboBox.SelectedZoneSet != null)
            {
                _wellSettings.Zones.VisibleZones.Clear();

                foreach (IZone zone in zoneListView.SelectedZones)
                {
                    _wellSettings.Zones.VisibleZones.Add(zone.ZoneIndex);
                }
            }
        }

        #endregion

        #region  Event Handlers

        void zoneSetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A newly chosen zone set starts with all of its zones checked, replacing any
            // selection loaded from the settings.
            PopulateZoneListView(zoneSetComboBox.SelectedZoneSet);

            MakeAllZonesVisible();
        }

        #endregion

        #region Private Methods

        void PopulateZoneListView(IZoneSet zoneSet)
        {
            zoneListView.ZoneSet = zoneSet;
            // Checks zones by number against VisibleZones, which ApplySettings fills with each
            // checked zone's ZoneIndex.
            zoneListView.SelectedZoneNumbers = _wellSettings.Zones.VisibleZones;
        }

        void MakeAllZonesVisible()
        {
            zoneListView.SelectedZoneNumbers = TernaryPlotHelper.GetAllZoneNumbers(zoneListView.ZoneSet);
        }

        #endregion

        #region Control Event Handlers

        void resetTopDepthBtn_Click(object sender, EventArgs e)
        {
            // Only the text box changes here; the stored TopDepth changes when ApplySettings runs.
            // The checks skip the reset when the settings, well or depth curve is null.
            if (_wellSettings != null && _wellSettings.Well != null &&
                _wellSettings.Well.DefaultCurveSet.DepthCurve != null)
            {
                topDepthTextBox.Text = _wellSettings.Well.DefaultCurveSet.DepthCurve.TopDepth.ToString();
            }
        }

        void resetBottomDepthBtn_Click(object sender, EventArgs e)
        {
            if (_wellSettings != null && _wellSettings.Well != null &&
                _wellSettings.Well.DefaultCurveSet.DepthCurve != null)
            {
                bottomDepthTextBox.Text = _wellSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth.ToString();
            }
        }

        public bool ValidateSettings()
        {
            double result;
            // The top depth is checked first, and a failure returns false before the bottom box is
            // checked.
            if (!TernaryPlotUIHelper.ShowMsgIfInvalid(double.TryParse(topDepthTextBox.Text, out result),
                     "Invalid Interval Top Depth",
                     "Please specify a valid Interval Top Depth, only numeric values are allowed."))
            {
                return false;
            }
            if (!TernaryPlotUIHelper.ShowMsgIfInvalid(double.TryParse(bottomDepthTextBox.Text, out result),
                     "Invalid Interval Bottom Depth",
                     "Please specify a valid Interval Bottom Depth, only numeric values are allowed."))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
