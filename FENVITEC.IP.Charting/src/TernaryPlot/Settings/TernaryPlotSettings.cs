using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.Common.Charting.General;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
	[Serializable]
	public class TernaryPlotSettings
	{
		/// <summary>
		/// A polygon needs at least three points to enclose an area.
		/// </summary>
		private const int OverlayMinimumPoints = 3;
		/// <summary>
		/// Ternary plot general settings.
		/// </summary>
		public TernaryPlotGeneralSettings General { get; set; }

		/// <summary>
		/// List of ternary plot well settings.
		/// </summary>
		public List<TernaryPlotWellSettings> Well { get; set; }

		/// <summary>
		/// Ternary plot output settings.
		/// </summary>
		public TernaryPlotOutputSettings Output { get; set; }

		/// <summary>
		/// Ternary plot overlay area polygon.
		/// </summary>
		public List<ChartPolygon> Overlay { get; set; }

		private TernaryPlotSettings()
		{
			General = new TernaryPlotGeneralSettings();
			Well = new List<TernaryPlotWellSettings>();
			Output = new TernaryPlotOutputSettings();
			Overlay = new List<ChartPolygon>();
		}

		public TernaryPlotSettings(API.IWell well) : this()
		{
			Well.Add(new TernaryPlotWellSettings(well));
		}

		/// <summary>
		/// Cleaning up the object by removing wells which are not loaded or null, fixing up wells and adding new well if list is empty.
		/// </summary>
		public void Fixup()
		{
			// Wells that are missing or not loaded are dropped before fixup so the loop only works
			// on usable wells.
			Well.RemoveAll(x => x.Well == null || !x.Well.IsLoaded);

			foreach (var well in Well)
			{
				well.Fixup(false);
			}

			// At least one well entry is always kept so the plot has settings to show.
			if (Well.Count == 0)
			{
				Well.Add(new TernaryPlotWellSettings(null));
			}

			FixupOverlay();
		}

		public void Fixup(API.IWell overrideWell)
		{
			if (Well != null && Well.Count > 0)
			{
				// The first well's settings are kept for the override well and all other wells are
				// removed, giving a single well plot.
				Well[0].Well = overrideWell;
				Well[0].Fixup(true);
			}

			// The loop stops above index 0 so the first entry survives.
			for (var i = Well.Count - 1; i > 0; i--)
			{
				Well.RemoveAt(i);
			}

			if (Well.Count == 0)
			{
				Well.Add(new TernaryPlotWellSettings(null));
			}

			FixupOverlay();
		}

		public void FixupOverlay()
		{
			// The loop runs backwards so removals do not skip polygons.
			for (int i = Overlay.Count - 1; i >= 0; i--)
				if (Overlay[i].Points.Count < OverlayMinimumPoints)
					Overlay.RemoveAt(i);
		}

		//Removes Well from the TernaryPlot settings
		public void RemoveWell(API.IWell wellToRemove)
		{
			Well.RemoveAll(x => x.Well != null && x.Well.Equals(wellToRemove));
		}

		/// <summary>
		/// Returns true if any curve settings were reset.
		/// </summary>
		public bool RemoveCurveSettings(API.ICurve curve)
		{
			var modified = false;
			foreach (var well in Well)
			{
				// The non-short-circuit | makes every curve slot be checked and reset, even after
				// one has matched.
				modified = modified | RemoveCurveSettings(well.ACurve, curve) | RemoveCurveSettings(well.BCurve, curve) |
					RemoveCurveSettings(well.CCurve, curve) | RemoveCurveSettings(well.ZCurve, curve);
			}
			return modified;
		}

		/// <summary>
		/// Returns true if any curve settings were reset.
		/// </summary>
		private bool RemoveCurveSettings(TernaryPlotCurveSettings curveSettings, API.ICurve curve)
		{
			var modified = curveSettings != null && curveSettings.IsSameCurve(curve);
			if (modified)
			{
				curveSettings.Reset();
			}
			return modified;
		}

		/// <summary>
		/// Returns true if the name of any curve settings were modified.
		/// </summary>
		public bool RenameCurveSettings(API.ICurve curve)
		{
			var modified = false;
			foreach (var well in Well)
			{
				// The non-short-circuit | makes every matching curve slot be renamed, not just the
				// first.
				modified = modified | RenameCurveSettings(well.ACurve, curve) | RenameCurveSettings(well.BCurve, curve) |
					RenameCurveSettings(well.CCurve, curve) | RenameCurveSettings(well.ZCurve, curve);
			}
			return modified;
		}

		/// <summary>
		/// Returns true if the name of any curve settings were modified.
		/// </summary>
		private bool RenameCurveSettings(TernaryPlotCurveSettings curveSettings, API.ICurve curve)
		{
			// Settings are renamed only when they refer to this curve and their stored name
			// differs from its full name.
			var modified = curveSettings != null && curveSettings.IsSameCurve(curve) && !curveSettings.IsSameName(curve.FullName);
			if (modified)
			{
				curveSettings.SetNameAndTypeFromCurve();
			}
			return modified;
		}

		public bool ContainsCurve(API.ICurve curve)
		{
			return Well.Exists(x => (x.ACurve != null && x.ACurve.IsSameCurve(curve))
				|| (x.BCurve != null && x.BCurve.IsSameCurve(curve))
				|| (x.CCurve != null && x.CCurve.IsSameCurve(curve))
				|| (x.ZCurve != null && x.ZCurve.IsSameCurve(curve))
				);
		}

		public override string ToString()
		{
			if (Well.Count == 0)
			{
				return "Ternary Plot";
			}

			// The title follows the colour mode, showing the depth interval or the visible zones
			// for a single well.
			if (General.PointColourMode == TernaryPlotPointColourMode.Well)
			{
				if (Well.Count == 1)
				{
					return string.Format("Ternary Plot - {0} (Interval: {1})", Well[0].Well, Well[0].IntervalWithUnitsLabel);
				}
				return "Multi-well Ternary Plot (Interval Depths)";
			}

			if (Well.Count == 1)
			{
				return string.Format("Ternary Plot - {0} (Zones: {1})", Well[0].Well, Well[0].Zones.VisibleZonesLabel);
			}
			return "Multi-well Ternary Plot (Zonal Depths)";
		}
	}
}
