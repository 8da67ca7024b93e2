/*
 * Stores one well's ternary-plot depth interval, zone set name and visible zone indices. The
 * resolved zone set object is XmlIgnored, so only its name, the depths and the indices go through
 * XML serialisation. Fixup, FindZoneSet and CopyZoneSetFrom rebuild the zone set object from a
 * name against a well, and setting ZoneSet or resolving it rewrites ZoneSetName to match, with ""
 * when there is none.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.TernaryPlot.Helpers;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
	[System.Serializable]
	public class TernaryPlotZoneSettings
	{
		private API.IZoneSet zoneSet;

		[XmlIgnore]
		public API.IZoneSet ZoneSet { get { return zoneSet; } set { zoneSet = value; ZoneSetName = zoneSet == null ? "" : zoneSet.DisplayName; } }

		[XmlIgnore]
		public string IntervalLabel { get { return string.Format("{0}-{1}", TopDepth, BottomDepth); } }

		[XmlIgnore]
		public string VisibleZonesLabel
		{
			get
			{
				// VisibleZones holds ZoneIndex values; the label lists the display names of the
				// visible ones in zone set order, joined by ", ", so with Upper, Middle and Lower
				// where only Upper and Lower are visible it gives "Upper, Lower".
				if (ZoneSet == null || VisibleZones == null) { return ""; }

				string label = "";
				foreach (var zone in ZoneSet.Zones)
				{
					if (VisibleZones.Contains(zone.ZoneIndex))
					{
						label += label == "" ? zone.DisplayName : ", " + zone.DisplayName;
					}
				}
				return label;
			}
		}

		public double TopDepth { get; set; }

		public double BottomDepth { get; set; }

		public string ZoneSetName { get; set; }

		public List<int> VisibleZones { get; set; }

		//private constructor for serialisation
		private TernaryPlotZoneSettings() : this(0,0) { }

		public TernaryPlotZoneSettings(double topDepth, double bottomDepth)
		{
			TopDepth = topDepth;
			BottomDepth = bottomDepth;
			ZoneSetName = "";
			VisibleZones = new List<int>();
		}

		public void Fixup(API.IWell well)
		{
			if (well != null)
			{
				// Equal top and bottom, such as the 0,0 default, count as no interval and are
				// replaced by the whole-well range.
				if (TopDepth == BottomDepth)
				{
					SetIntervalToWholeWell(well);
				}
				FindZoneSetByName(well, ZoneSetName);
			}
		}

		public bool FindZoneSet(API.IWell well)
		{
			return FindZoneSetByName(well, ZoneSetName);
		}

		private bool FindZoneSetByName(API.IWell well, string zoneSetName)
		{
			// A failed lookup leaves zoneSet null and so clears ZoneSetName to "", dropping the
			// stored name.
			zoneSet = TernaryPlotHelper.FindZoneSetByName(well, zoneSetName);
			SetNameFromZoneSet();
			return (zoneSet != null);
		}

		private void SetNameFromZoneSet()
		{
			ZoneSetName = ZoneSet != null ? ZoneSet.DisplayName : "";
		}

		public void SetIntervalToWholeWell(API.IWell well)
		{
			// Without a default curve set or depth curve the interval stays as it was.
			if (well != null && well.DefaultCurveSet != null && well.DefaultCurveSet.DepthCurve != null)
			{
				TopDepth = well.DefaultCurveSet.DepthCurve.TopDepth;
				BottomDepth = well.DefaultCurveSet.DepthCurve.BottomDepth;
			}
		}

		public void CopyZoneSetFrom(TernaryPlotZoneSettings sourceSettings, API.IWell targetWell)
		{
			if (sourceSettings == null || sourceSettings.ZoneSet == null) { return; }

			// Name and visible zones are cleared first, so if the target well lacks a zone set of
			// the source's name none is selected; on success every zone in it becomes visible.
			ZoneSetName = "";
			VisibleZones = new List<int>();
			if (FindZoneSetByName(targetWell, sourceSettings.ZoneSet.DisplayName))
			{
				VisibleZones = TernaryPlotHelper.GetAllZoneNumbers(ZoneSet);
			}
		}
	}
}
