/*
 * A polar plot line with a text label and a callout line length in pixels, both fixed at
 * construction; the endpoints, color and width go unchanged to PolarPlotLine.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class PolarPlotLabelledLine : PolarPlotLine
    {
        private string label;
        private int calloutLinePixelLength;

        public PolarPlotLabelledLine(string label, int calloutLinePixelLength, PolarPlotPoint from, PolarPlotPoint to, Color color, int lineWidth)
            : base(from, to, color, lineWidth)
        {
            this.label = label;
            this.calloutLinePixelLength = calloutLinePixelLength;
        }

        public string Label
        {
            get { return label; }
        }

        public int CalloutLinePixelLength
        {
            get { return calloutLinePixelLength; }
        }
    }
}
