/*
 * A quadrangle side linked to a partner through OtherSide: a dragged side moves freely in Y, its X
 * is clamped so the primary side stays at or below its partner's X, and the partner's ends take
 * the same Y values. The primary side also draws dashed lines joining the two sides' starts and
 * ends.
 */
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class InteractiveQuadrangleLine : InteractiveParallelogramLine
    {
        internal bool PrimarySide { get; set; }

        public InteractiveQuadrangleLine(Chart chart, DrawLine drawLine, PointDouble startPosition, PointDouble endPosition) : base(chart, drawLine, startPosition, endPosition)
        {
        }

        protected internal override void BeforeCommitPositions(bool finishedDragging, PointDouble newStartPosition, PointDouble newEndPosition, double deltaStartX, double deltaStartY, double deltaEndX, double deltaEndY)
        {
            // The partner's positions are set directly rather than through SetPositions, so its
            // Previous positions stay put and no Changed event is raised for it.
            OtherSide.StartPos = new PointDouble(OtherSide.StartPos.X, newStartPosition.Y);
            OtherSide.EndPos = new PointDouble(OtherSide.EndPos.X, newEndPosition.Y);
        }

        protected internal override void RestrictStartAndEndPositions(out PointDouble startPosition, out PointDouble endPosition)
        {
            // Unlike the base rule, Y is kept as dragged, so the quadrangle can be reshaped
            // vertically.
            startPosition = StartPos;
            endPosition = EndPos;
            // The primary side's X may not exceed the partner's and the other side's may not fall
            // below it: a primary start X of 8 against a partner start X of 5 is clamped to 5.
            var startXLessThanOtherSideStart = (PrimarySide && (startPosition.X > OtherSide.StartPos.X)) || (!PrimarySide && (startPosition.X < OtherSide.StartPos.X));
            var endXGreaterThanOtherSideEnd = (PrimarySide && (endPosition.X > OtherSide.EndPos.X)) || (!PrimarySide && endPosition.X < OtherSide.EndPos.X);
            if (startXLessThanOtherSideStart)
            {
                startPosition.X = OtherSide.StartPos.X;
            }
            if (endXGreaterThanOtherSideEnd)
            {
                endPosition.X = OtherSide.EndPos.X;
            }
        }

        internal void DrawConnectingLines(Graphics3D g)
        {
            if (!PrimarySide)
                return;
            // The graphics pen is cloned and restored afterwards so the dashed style does not
            // carry into later drawing.
            var oldPen = g.Pen.Clone() as ChartPen;
            var dotStyledPen = Pen.Clone() as ChartPen;
            dotStyledPen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            g.Pen = dotStyledPen;
            DrawLineBetweenPoints(g, StartPos, OtherSide.StartPos);
            DrawLineBetweenPoints(g, EndPos, OtherSide.EndPos);
            g.Pen = oldPen;
        }

        private void DrawLineBetweenPoints(Graphics3D g, PointDouble from, PointDouble to)
        {
            // AxisPoint turns axis values into pixel coordinates for MoveTo and LineTo, drawn at
            // depth 0.
            var fromInAxisInt = DrawLine.AxisPoint(from);
            var toInAxisInt = DrawLine.AxisPoint(to);
            g.MoveTo(fromInAxisInt.X, fromInAxisInt.Y, 0);
            g.LineTo(toInAxisInt.X, toInAxisInt.Y, 0);
        }
    }
}
