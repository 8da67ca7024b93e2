/*
 * A circle for a polar plot, with a stroke color and line width fixed at construction. The radius
 * goes to the PolarPlotValueBase constructor, and a static comparison orders circles by their
 * inherited Value.
 */
using System;
using System.Drawing;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class PolarPlotCircle : PolarPlotValueBase
    {
        private Color color;
        private int lineWidth;

        public PolarPlotCircle(double radius, Color color, int lineWidth)
            : base(radius)
        {
            this.color = color;
            this.lineWidth = lineWidth;
        }

        public Color Color
        {
            get { return color; }
        }

        public int LineWidth
        {
            get { return lineWidth; }
        }

        public static int SortByValue(PolarPlotCircle circle1, PolarPlotCircle circle2)
        {
            return circle1.Value.CompareTo(circle2.Value);
        }
    }
}
