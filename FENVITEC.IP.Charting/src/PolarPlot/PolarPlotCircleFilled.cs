/*
 * A circle that also carries a fill color; the radius, outline color and width go unchanged to
 * PolarPlotCircle.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class PolarPlotCircleFilled : PolarPlotCircle
    {
        private Color fillColor;

        public PolarPlotCircleFilled(double radius, Color color, Color fillColor, int lineWidth)
            : base(radius, color, lineWidth)
        {
            this.fillColor = fillColor;
        }

        public Color FillColor
        {
            get { return fillColor; }
        }
    }
}
