/*
 * Describes a point to emphasize on a cross plot, located either by plot coordinates or by depth,
 * with a color and an optional size. Each constructor sets only one of Point or Depth, so the
 * other keeps its default, and PointSize stays 0 unless it is given.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.CrossPlot
{
    public class CrossPlotHighlight
    {
        public PointF Point { get; set; }

        public Color PointColour { get; set; }

        public double Depth { get; set; }

        public double PointSize { get; set; }

        public CrossPlotHighlight(PointF point, Color pointColour)
        {
            Point = point;
            PointColour = pointColour;
        }

        public CrossPlotHighlight(double depth, Color pointColour)
        {
            Depth = depth;
            PointColour = pointColour;
        }

        public CrossPlotHighlight(PointF point, Color pointColour, double pointSize)
        {
            Point = point;
            PointColour = pointColour;
            PointSize = pointSize;
        }

        public CrossPlotHighlight(double depth, Color pointColour, double pointSize)
        {
            Depth = depth;
            PointColour = pointColour;
            PointSize = pointSize;
        }
    }
}
