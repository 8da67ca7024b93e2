/*
 * A panel for well diagram export settings. PopulateFromSettings keeps the settings object, passes
 * its display part to the nested display control, and bounds both depth spinners by the well's
 * default depth curve. UpdateSettings writes the nested control's settings and the spinner values
 * back into that same object. PopulateFromSettings must run first, because settings is null until
 * it does.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace FENVITEC.IP.Charting.WellDiagram
{
	public partial class WellDiagramDisplaySettingsExportControl : UserControl
	{
		public WellDiagramDisplaySettingsExportControl()
		{
			InitializeComponent();
		}

		public void PopulateFromSettings(IWellDiagram wellDiagram,
			WellDiagramDisplayExportSettings settings,
			IWell well)
		{
			this.settings = settings;
			wellDiagramDisplaySettingsControl.PopulateFromSettings(wellDiagram,
				settings.WellDiagramDisplaySettings, well);

			// Both spinners share one span, the top to bottom depth of this curve, and their unit
			// labels also come from this curve.
			ICurve depthCurve = well.DefaultCurveSet.DepthCurve;
			double depthTop = depthCurve.TopDepth;
			double depthBottom = depthCurve.BottomDepth;

			// Range comes before Value because NumericUpDown throws when Value lies outside
			// Minimum..Maximum; a saved depth outside the depth curve's span is clamped to it.
			nupTopDepth.Minimum = (decimal)depthTop;
			nupTopDepth.Maximum = (decimal)depthBottom;
			nupTopDepth.Value = Math.Max(nupTopDepth.Minimum, Math.Min(nupTopDepth.Maximum, (decimal)settings.TopDepth));

			nupBottomDepth.Minimum = (decimal)depthTop;
			nupBottomDepth.Maximum = (decimal)depthBottom;
			nupBottomDepth.Value = Math.Max(nupBottomDepth.Minimum, Math.Min(nupBottomDepth.Maximum, (decimal)settings.BottomDepth));

			string wellUnits = depthCurve.Units;
			lblWellUnitsBottomDepth.Text = wellUnits;
			lblWellUnitsTopDepth.Text = wellUnits;
		}

		public WellDiagramDisplayExportSettings UpdateSettings()
		{
			settings.WellDiagramDisplaySettings = wellDiagramDisplaySettingsControl.GetCurrentSettings();
			settings.TopDepth = (double)nupTopDepth.Value;
			settings.BottomDepth = (double)nupBottomDepth.Value;
			// The returned object is the same instance given to PopulateFromSettings, changed in
			// place.
			return settings;
		}
	}
}
