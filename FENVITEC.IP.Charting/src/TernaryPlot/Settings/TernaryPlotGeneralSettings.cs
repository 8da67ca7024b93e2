/*
 * Holds the display options of a ternary plot: which axis parts and status info show, axis colours
 * and labels, grid and overlay layout and transparency, and how points are coloured. The
 * constructor sets every default. The three axis colours are kept out of XML and travel through
 * the integer ARGB properties instead, while both alpha values are computed from their percent
 * settings on each read and never stored.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
using PRIRORA.Common.Charting.General;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
    [Serializable]
    public class TernaryPlotGeneralSettings
    {
        public Boolean ShowAxisLabels { get; set; }
        public Boolean ShowAxisValues { get; set; }
        public Boolean ShowAxisTickmarks { get; set; } 
        public Boolean ShowAxisColours { get; set; }
        public TernaryPlotPointColourMode PointColourMode { get; set; }
        public Boolean ShowZonePanel { get; set; }

        public Boolean ShowStatusInfoPointCounts { get; set; }
        public Boolean ShowStatusInfoPercentages { get; set; }

        [XmlIgnore]
        public Color AxisAColour { get; set; }
        [XmlIgnore]
        public Color AxisBColour { get; set; }
        [XmlIgnore]
        public Color AxisCColour { get; set; }

        public Int32 GridLinePercentTransparency { get; set; }
        [XmlIgnore]
        public Int32 GridLineAlphaTransparency { get { return Math.Max(0, Math.Min(255, (Int32)((100.0 - this.GridLinePercentTransparency) * 2.55))); } }
        public Int32 NumberOfGridLinesPerInterval { get; set; }
        public Int32 NumberOfAxisIntervals { get; set; }

        public OverlayDisplayModeEnum OverlayDisplayMode { get; set; }
        public Int32 OverlayPercentTransparency { get; set; }
        [XmlIgnore]
        public Int32 OverlayAlphaTransparency { get { return Math.Max(0, Math.Min(255, (Int32)((100.0 - this.OverlayPercentTransparency) * 2.55))); } }
        [XmlIgnore]
        public Int32 AlphaOpaque { get { return 255; } }

        // These labels are overridden from the curve name if empty string
        public String PlotLabel { get; set; }
        public String AxisALabel { get; set; }
        public String AxisBLabel { get; set; }
        public String AxisCLabel { get; set; }

        public Boolean ClipZ { get; set; }


        // For Xml serialization
        public Int32 AxisAColourArgb
        {
            // ToArgb packs alpha together with red, green and blue, and FromArgb unpacks all four,
            // so a colour keeps its transparency through serialization.
            get { return AxisAColour.ToArgb(); }
            set { AxisAColour = Color.FromArgb(value); }
        }
        public Int32 AxisBColourArgb
        {
            get { return AxisBColour.ToArgb(); }
            set { AxisBColour = Color.FromArgb(value); }
        }
        public Int32 AxisCColourArgb
        {
            get { return AxisCColour.ToArgb(); }
            set { AxisCColour = Color.FromArgb(value); }
        }

        public TernaryPlotGeneralSettings()
        {
            this.ShowAxisLabels = true;
            this.ShowAxisValues = true;
            this.ShowAxisTickmarks = true;
            this.ShowAxisColours = true;
            this.ShowStatusInfoPointCounts = true;
            this.ShowStatusInfoPercentages = true;
            this.PointColourMode = TernaryPlotPointColourMode.Well;
            this.ShowZonePanel = false;
            // The three-argument FromArgb gives full alpha 255, so the default axis colours are
            // opaque.
            this.AxisAColour = Color.FromArgb(155, 115, 115);
            this.AxisBColour = Color.FromArgb(115, 155, 115);
            this.AxisCColour = Color.FromArgb(115, 115, 155);
            this.GridLinePercentTransparency = 70;
            this.NumberOfAxisIntervals = 10; // For ABC axes, not Z
            this.NumberOfGridLinesPerInterval = 1; // default is one red line between every interval, i.e. one blue line per interval as well
            this.OverlayDisplayMode = OverlayDisplayModeEnum.AsExternalAxisAndCallout;
            this.OverlayPercentTransparency = 50;

            this.PlotLabel = "";
            this.AxisALabel = "";
            this.AxisBLabel = "";
            this.AxisCLabel = "";

            ClipZ = false;
        }
    }
}
