/*
 * An ordered list of polar plot points with a stroke width that starts at 1 and a color that
 * starts as the default Color value; Values returns the live list, so callers fill it directly.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class SimplePolarPlotPointClosedSplinedLine
    {
        private List<PolarPlotPoint> values;
        private int width = 1;
        private Color color;

        public SimplePolarPlotPointClosedSplinedLine()
        {
            values = new List<PolarPlotPoint>();
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public List<PolarPlotPoint> Values
        {
            get { return values; }
        }
    }
}
