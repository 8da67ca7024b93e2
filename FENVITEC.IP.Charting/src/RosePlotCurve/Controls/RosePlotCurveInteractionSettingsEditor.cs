/*
 * Edits a rose plot's interaction settings: which curve drives the plot, and whether data is shown
 * by free scrolling, by a depth range or by chosen zones. Assigning Settings pushes the settings
 * object's values into the controls through PopulateFromSettings. UpdateSettings writes the
 * control values back into that same object and then repopulates the controls from it.
 * EnableDisableControls runs after each population and whenever a mode button or the curve
 * changes, so only the checked mode's controls are active, and none are active without a selected
 * curve. The well's default depth curve supplies the depth limits and the unit label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Measurement = FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.RosePlotCurve.Settings;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.UI.WinForms.Components.ListViews;
using FENVITEC.IP.Charting.Properties;

namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
	public partial class RosePlotCurveInteractionSettingsEditor : UserControl
	{
		public RosePlotCurveInteractionSettingsEditor()
		{
			InitializeComponent();
		}

		private Settings.RosePlotCurveSettings settings;
		/// <summary>
		/// Assigning a value repopulates all controls at once. A null value leaves the controls as
		/// they were.
		/// </summary>
		public Settings.RosePlotCurveSettings Settings
		{
			get { return settings; }
			set
			{
				settings = value;
				PopulateFromSettings();
			}
		}

		/// <summary>
		/// Shared handler for the three mode buttons and for curve changes. Zone mode also needs at
		/// least one entry in the zone set combo. For example, with a curve selected but no zone
		/// sets, Free scroll and Range stay selectable but Zones is disabled, and its controls stay
		/// off even if it is checked.
		/// </summary>
		private void EnableDisableControls(object sender, EventArgs e)
		{
			rbFreeScroll.Enabled = (curveComboBox.SelectedItem != null);
			rbPlotByRange.Enabled = (curveComboBox.SelectedItem != null);
			rbPlotByZone.Enabled = (curveComboBox.SelectedItem != null) && zoneSetComboBox.Items.Count > 0;

			bool freeScroll = rbFreeScroll.Checked && (curveComboBox.SelectedItem != null);
			lblTopDepth.Enabled = freeScroll;
			nupTopDepth.Enabled = freeScroll;
			lblWellUnits.Enabled = freeScroll;
			lblMaxDataLevels.Enabled = freeScroll;
			scalarDepthInterval.Enabled = freeScroll;
			nupMaxDataLevels.Enabled = freeScroll;

			bool plotByInterval = rbPlotByRange.Checked && (curveComboBox.SelectedItem != null);
			intervalDepthsLabel.Enabled = plotByInterval;
			topDepthTextBox.Enabled = plotByInterval;
			bottomDepthTextBox.Enabled = plotByInterval;
			resetTopDepthBtn.Enabled = plotByInterval;
			resetBottomDepthBtn.Enabled = plotByInterval;

			bool plotByZone = rbPlotByZone.Checked && (curveComboBox.SelectedItem != null) && zoneSetComboBox.Items.Count > 0;
			zonalDepthsLabel.Enabled = plotByZone;
			zoneSetComboBox.Enabled = plotByZone;
			zoneListView.Enabled = plotByZone;
		}

		/// <summary>
		/// Writes only the text box. The value reaches the settings only when UpdateSettings parses
		/// it, and nothing changes if the settings, well or depth curve is missing.
		/// </summary>
		private void resetTopDepthBtn_Click(object sender, EventArgs e)
		{
			if (settings != null && settings.Well != null && settings.Well.DefaultCurveSet.DepthCurve != null)
			{
				topDepthTextBox.Text = settings.Well.DefaultCurveSet.DepthCurve.TopDepth.ToString();
			}
		}

		private void resetBottomDepthBtn_Click(object sender, EventArgs e)
		{
			if (settings != null && settings.Well != null && settings.Well.DefaultCurveSet.DepthCurve != null)
			{
				bottomDepthTextBox.Text = settings.Well.DefaultCurveSet.DepthCurve.BottomDepth.ToString();
			}
		}

		private void curveComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDisableControls(this, EventArgs.Empty);
		}

		private void zoneSetComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			PopulateZoneListView(zoneSetComboBox.SelectedZoneSet);
		}

		/// <summary>
		/// Shows the set in the list and checks each of its zones by ZoneIndex. A null set leaves
		/// the list unchanged.
		/// </summary>
		private void PopulateZoneListView(IZoneSet zoneSet)
		{
			if (zoneSet == null)
				return;

			zoneListView.ZoneSet = zoneSet;
			List<int> intList = new List<int>();
			foreach(IZone zone in zoneSet.Zones)
			{
				intList.Add(zone.ZoneIndex);
			}
			zoneListView.SelectedZoneNumbers = intList;
		}

		public void PopulateFromSettings()
		{
			if (settings != null)
			{
				IRosePlotCurveInteractionSettings interSettings = settings.InteractionSettings;

				this.curveSetSelector.Well = settings.Well;
				// The list is cleared and refilled from the well before the stored curve is
				// reselected, so that curve can be found among the items.
				this.curveComboBox.Items.Clear();
				((ICurveControl)curveComboBox).Populate(settings.Well);

				if(interSettings.Curve != null)
				{
					this.curveComboBox.SelectedItem = interSettings.Curve;
				}

				this.rbFreeScroll.Checked = interSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.FreeScroll;
				this.rbPlotByRange.Checked = interSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.ByInterval;
				this.rbPlotByZone.Checked = interSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.ByZones;

				this.scalarDepthInterval.Value = new Measurement.Scalar(interSettings.DepthInterval.Unit, interSettings.DepthInterval.Value);
				// Maximum and Minimum are set before Value, because a NumericUpDown throws if
				// Value falls outside its range.
				this.nupMaxDataLevels.Maximum = Convert.ToDecimal(interSettings.MaxNumberDataLevels);
				this.nupMaxDataLevels.Minimum = Convert.ToDecimal(interSettings.MinNumberDataLevels);
				nupMaxDataLevels.Value = Convert.ToDecimal(interSettings.MaxNumberDataLevelsDisplayed);

				nupTopDepth.Minimum = Convert.ToDecimal(settings.Well.DefaultCurveSet.DepthCurve.TopDepth);
				nupTopDepth.Maximum = Convert.ToDecimal(settings.Well.DefaultCurveSet.DepthCurve.BottomDepth);
				// The stored top depth is clamped into the depth curve's range for the same
				// reason. For example, a range of 1000–2500 with a stored 3000 yields 2500.
				decimal dTemp = Convert.ToDecimal(interSettings.TopDepth);
				if (dTemp > nupTopDepth.Maximum)
					dTemp = nupTopDepth.Maximum;
				if (dTemp < nupTopDepth.Minimum)
					dTemp = nupTopDepth.Minimum;
				this.nupTopDepth.Value = dTemp;
				this.lblWellUnits.Text = GetDepthUnitForWell(settings.Well).Symbol;

				// Shows up to three decimals with no trailing zeros, so 1234.5 becomes "1234.5".
				topDepthTextBox.Text = interSettings.TopDepth.ToString("0.###");
				bottomDepthTextBox.Text = interSettings.BottomDepth.ToString("0.###");

				this.zoneSetComboBox.Well = settings.Well;
				// A stored zone set brings back its saved zone choice. Without one, the set the
				// combo selects after receiving the well is shown with all of its zones checked.
				if(settings.ZoneSet != null)
				{
					this.zoneSetComboBox.SelectedZoneSet = settings.ZoneSet;
					this.zoneListView.ZoneSet = settings.ZoneSet;
					this.zoneListView.SelectedZoneNumbers = settings.DisplayedZones;
				}
				else
				{
					this.zoneListView.ZoneSet = zoneSetComboBox.SelectedZoneSet;
					PopulateZoneListView(zoneSetComboBox.SelectedZoneSet);
				}

				// Runs last so that enabling reflects the restored curve, mode and zone set list.
				EnableDisableControls(this, EventArgs.Empty);
			}
		}

		public void UpdateSettings()
		{
			if (settings != null)
			{
				IRosePlotCurveInteractionSettings interSettings = settings.InteractionSettings;
				interSettings.Curve = curveComboBox.SelectedItem as ICurve;
				// Azimuth segmentation is the default. The zone-mode branch below replaces it with
				// geologic segmentation.
				settings.RoseSegmentationStyle = AppConstants.Plots.RosePlot.BinSegmentationStyle.SegmentsByAzimuth;
				// If no mode button is checked, Mode keeps its previous value.
				if (this.rbFreeScroll.Checked)
				{
					interSettings.Mode = RosePlotCurveInteractionSettings.OperationMode.FreeScroll;
				}
				if (this.rbPlotByRange.Checked)
				{
					interSettings.Mode = RosePlotCurveInteractionSettings.OperationMode.ByInterval;
				}
				if (this.rbPlotByZone.Checked)
				{
					interSettings.Mode = RosePlotCurveInteractionSettings.OperationMode.ByZones;
				}
				interSettings.DepthIntervalUnit = scalarDepthInterval.Value.Unit;
				interSettings.DepthIntervalValue = scalarDepthInterval.Value.Value;
				interSettings.MaxNumberDataLevelsDisplayed = Convert.ToInt32(nupMaxDataLevels.Value);

				if (interSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.FreeScroll)
				{
					interSettings.TopDepth = Convert.ToSingle(this.nupTopDepth.Value);
				}
				// Text that fails to parse leaves the matching stored depth unchanged.
				if (interSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.ByInterval)
				{
					double dTemp;
					if(double.TryParse(topDepthTextBox.Text, out dTemp))
					{
						interSettings.TopDepth = dTemp;
					}
					if(double.TryParse(bottomDepthTextBox.Text, out dTemp))
					{
						interSettings.BottomDepth = dTemp;
					}
				}
				if (interSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.ByZones)
				{
					settings.RoseSegmentationStyle = AppConstants.Plots.RosePlot.BinSegmentationStyle.SegmentsByGeologic;
					settings.ZoneSetName = zoneSetComboBox.SelectedZoneSetName;
					settings.ZoneSet = zoneSetComboBox.SelectedZoneSet;
					// The zone list is rebuilt from the ZoneIndex of each zone the list view
					// reports as selected.
					settings.DisplayedZones = new List<int>();
					foreach(IZone zone in zoneListView.SelectedZones)
					{
						settings.DisplayedZones.Add(zone.ZoneIndex);
					}
				}
				
				// Marks the drawing settings dirty when the overall settings are dirty, and keeps
				// any dirty flag they already have.
				settings.PolarPlotDrawingSettings.Dirty = settings.PolarPlotDrawingSettings.Dirty || settings.Dirty;

				// Reloads the controls from the stored values, so, for example, a range depth that
				// failed to parse reverts to its stored value.
				PopulateFromSettings();
			}
		}

		/// <summary>
		/// Resolves the default depth curve's unit string within the linear unit category. The
		/// well, its default curve set and its depth curve must all be non-null.
		/// </summary>
		public Unit GetDepthUnitForWell(IWell well)
		{
			UnitCategory categoryLinear = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Linear);

			string strUnit = well.DefaultCurveSet.DepthCurve.Units;

			Unit unit = categoryLinear.GetUnitFromString(strUnit);
			return unit;
		}

	}
}
