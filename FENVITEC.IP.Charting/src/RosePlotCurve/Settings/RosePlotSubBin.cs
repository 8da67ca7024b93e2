/*
 * Collects the polar values that fall into one slice of a rose bin, together with the slice's zone
 * index, fill colour and visibility flag. Its population is the number of stored values, and
 * ShowBin decides whether RosePlotBin counts that population.
 */
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.Charting.PolarPlot;

namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    public class RosePlotSubBin
    {
        private List<SinglePolarPlotValue> values = new List<SinglePolarPlotValue>();
        private Color fillColor = Color.Empty;
        /// <summary>
        /// Holds -1 until the constructor sets it; CreateBins passes 0 for an unsegmented bin and
        /// the zone's index in zone mode.
        /// </summary>
        private int zoneIndex = -1;

        public int ZoneIndex {
            get {
                return zoneIndex;
            }
            set
            {
                zoneIndex = value;
            }
        }

        public bool ShowBin {
            get; set;
        }

        public int SubBinPopulation {
            get {
                return values.Count;
            }
        }

        public Color FillColor {
            get {
                return fillColor;
            }
            set {
                fillColor = value;
            }
        }

        public List<SinglePolarPlotValue> Values {
            get {
                return values;
            }
        }

        public RosePlotSubBin(int zoneNumber, Color fillColor, bool showBin)
        {
            zoneIndex = zoneNumber;
            this.fillColor = fillColor;
            ShowBin = showBin;
        }
    }
}
