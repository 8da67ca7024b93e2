/*
 * A line that keeps its partner in step while dragged: each horizontal shift of this line's ends
 * is applied to the partner's ends, with both lines held at the shared top and bottom bounds.
 */
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class InteractiveParallelogramLine : InteractiveLine
    {
        public InteractiveParallelogramLine(Chart chart, DrawLine drawLine, PointDouble startPosition, PointDouble endPosition) : base(chart, drawLine, startPosition, endPosition)
        {
        }

        public InteractiveParallelogramLine OtherSide { get; set; }

        protected internal override void BeforeCommitPositions(bool finishedDragging, PointDouble leftBottom, PointDouble rightBottom, double deltaStartX, double deltaStartY, double deltaEndX, double deltaEndY)
        {
            double yMinimum;
            double yMaximum;
            Chart.CalculateInteractiveLineYAxisBounds(out yMinimum, out yMaximum);
            var otherStart = OtherSide.StartPos;
            var newStartPosition = new PointDouble(otherStart.X + deltaStartX, yMaximum);
            var newEndPosition = new PointDouble(OtherSide.EndPos.X + deltaEndX, yMinimum);
            // A partner start X of 10 and a deltaStartX of 2 give 12; raiseEvent is false so only
            // the dragged line reports Changed.
            OtherSide.SetPositions(newStartPosition, newEndPosition, false);
        }
    }
}
