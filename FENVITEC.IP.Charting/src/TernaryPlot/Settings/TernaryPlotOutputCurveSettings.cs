/*
 * Holds the ternary plot's output-curve options: whether curve data is deleted before writing (on
 * by default) and the overlay-area curve settings, named "TernaryAreas" at first and resolved
 * against a well by Fixup.
 */
using FENVITEC.IP.API;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
	public class TernaryPlotOutputCurveSettings
	{
		private const string DefaultOverlayAreaOutputCurveName = "TernaryAreas";

		public TernaryPlotCurveSettings OverlayAreaOutputCurve { get; set; }

		public bool DeleteCurveDataBeforeWrite { get; set; }

		public TernaryPlotOutputCurveSettings()
		{
			DeleteCurveDataBeforeWrite = true;
			OverlayAreaOutputCurve = new TernaryPlotCurveSettings
			{
				Name = DefaultOverlayAreaOutputCurveName
			};
		}

		public void Fixup(API.IWell well)
		{
			// With a null well the overlay curve is left unresolved.
			if (well == null) { return; }

			OverlayAreaOutputCurve.FindCurve(well);
		}
	}
}
