/*
 * A draggable line item whose position updates are funnelled through ManipulateLine, which first
 * restricts the dragged coordinates, then lets subclasses adjust linked lines through
 * BeforeCommitPositions, and finally commits with SetPositions. The previous positions stored at
 * each commit are the base for the per-step deltas. The Changed event fires only when a commit is
 * made with raiseEvent set, which ManipulateLine does once dragging has finished.
 */
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class InteractiveLine : DrawLineItem
    {
        public delegate void DrawLineChangedEventHandler(InteractiveLine line);
        /// <summary>
        /// Backing delegate for Changed; it is null while no handler is attached, which
        /// SetPositions checks before invoking.
        /// </summary>
        private DrawLineChangedEventHandler NullableChanged;
        public event DrawLineChangedEventHandler Changed
        {
            add { NullableChanged += value; }
            remove { NullableChanged -= value; }
        }

        protected Chart Chart { get; private set; }
        internal PointDouble PreviousStartPosition { get; private set; }
        internal PointDouble PreviousEndPosition { get; private set; }
        protected DrawLine DrawLine { get; private set; }

        public InteractiveLine(Chart chart, DrawLine drawLine, PointDouble startPosition, PointDouble endPosition) : base(drawLine)
        {
            Chart = chart;
            DrawLine = drawLine;
            SetPositions(startPosition, endPosition, false);
        }

        internal virtual void SetPositions(PointDouble startPosition, PointDouble endPosition, bool raiseEvent)
        {
            StartPos = startPosition;
            EndPos = endPosition;
            // Previous positions are reset at every commit, so the next drag step's deltas are
            // measured from here and not from where the drag began.
            PreviousStartPosition = startPosition;
            PreviousEndPosition = endPosition;
            if (raiseEvent && NullableChanged != null)
            {
                NullableChanged(this);
            }
        }

        internal virtual void ManipulateLine(bool finishedDragging)
        {
            PointDouble newStartPosition;
            PointDouble newEndPosition;
            RestrictStartAndEndPositions(out newStartPosition, out newEndPosition);
            var deltaStartX = newStartPosition.X - PreviousStartPosition.X;
            var deltaStartY = newStartPosition.Y - PreviousStartPosition.Y;
            var deltaEndX = newEndPosition.X - PreviousEndPosition.X;
            var deltaEndY = newEndPosition.Y - PreviousEndPosition.Y;
            // Runs before SetPositions so overrides still see the old Previous positions.
            BeforeCommitPositions(finishedDragging, newStartPosition, newEndPosition, deltaStartX, deltaStartY, deltaEndX, deltaEndY);
            SetPositions(newStartPosition, newEndPosition, finishedDragging);
        }

        protected internal virtual void BeforeCommitPositions(bool finishedDragging, PointDouble newStartPosition, PointDouble newEndPosition, double deltaStartX, double deltaStartY, double deltaEndX, double deltaEndY)
        {
        }

        /// <summary>
        /// The base rule keeps each end's X but pins the start to the top and the end to the bottom
        /// of the current interactive bounds, so dragging only moves the ends sideways.
        /// </summary>
        protected internal virtual void RestrictStartAndEndPositions(out PointDouble startPosition, out PointDouble endPosition)
        {
            double yMinimum;
            double yMaximum;
            Chart.CalculateInteractiveLineYAxisBounds(out yMinimum, out yMaximum);
            startPosition = new PointDouble(StartPos.X, yMaximum);
            endPosition = new PointDouble(EndPos.X, yMinimum);
        }
    }
}
