/*
 * Pairs an X and a Y point value, both fixed at construction.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System;

    public class CrossPlotPoint
    {
        public CrossPlotPoint(CrossPlotPointValue x, CrossPlotPointValue y)
        {
            X = x;
            Y = y;
        }

        public CrossPlotPointValue X { get; private set; }

        public CrossPlotPointValue Y { get; private set; }

        public bool Equals(CrossPlotPoint point)
        {
            // Equal when both values match under CrossPlotPointValue.Equals, which ignores
            // ValueTop and ValueBot; null is never equal.
            return point != null && X.Equals(point.X) && Y.Equals(point.Y);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CrossPlotPoint);
        }
    }
}
