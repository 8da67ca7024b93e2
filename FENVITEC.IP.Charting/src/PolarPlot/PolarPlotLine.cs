/*
 * A straight segment between two polar plot points with a color and a line width, all fixed at
 * construction.
 */
using System;
using System.Drawing;

using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class PolarPlotLine
    {
        private PolarPlotPoint from;
        private PolarPlotPoint to;
        private Color color;
        private int lineWidth;
        
        public PolarPlotLine(PolarPlotPoint from, PolarPlotPoint to, Color color, int lineWidth)
        {
            this.from = from;
            this.to = to;
            this.color = color;
            this.lineWidth = lineWidth;
        }

        public PolarPlotPoint To
        {
            get { return to; }
        }

        public PolarPlotPoint From
        {
            get { return from; }
        }

        public Color Color
        {
            get { return color; }
        }

        public int LineWidth
        {
            get { return lineWidth; }
        }

        /// <summary>
        /// Orders lines by the numeric value of their From angle only, for use with List.Sort; the
        /// To point is ignored. An Angle that is not a NumericMeasurement makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static int SortByAngle(PolarPlotLine line1, PolarPlotLine line2)
        {
            return ((NumericMeasurement)line1.From.Angle).Value.CompareTo(((NumericMeasurement)line2.From.Angle).Value);
        }
    }
}
