/*
 * A DrawLine tool that hosts InteractiveLine items: it creates single lines, parallelogram pairs
 * and quadrangle pairs, and routes the tool's drag events to the selected item's ManipulateLine.
 * The two lines of a pair reference each other through OtherSide, so dragging one moves or adjusts
 * its partner. After each chart draw it paints the dashed connectors of quadrangle pairs and
 * redraws the handles of a selected quadrangle line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class InteractiveLineTool : DrawLine
    {
        public InteractiveLineTool(TChart chart, bool enableEdit) : base(chart.Chart)
        {
            Button = MouseButtons.Left;
            // Drawing new lines with the mouse is disabled; enableEdit only decides whether
            // existing lines can be selected and dragged.
            EnableDraw = false;
            EnableSelect = enableEdit;
            // DragLine fires while dragging and DraggedLine once the drag ends; the flag passed on
            // decides whether Changed is raised.
            DragLine += DragLineEventHandler;
            DraggedLine += DraggedLineEventHandler;
            chart.AfterDraw += ChartAfterDraw;
        }

        public InteractiveLine AddInteractiveLine(double startXPosition, double endXPosition, int lineWidth, Color penColor)
        {
            double yMinimum;
            double yMaximum;
            // The vertical bounds are read once here; later drags recompute them in
            // RestrictStartAndEndPositions.
            Chart.CalculateInteractiveLineYAxisBounds(out yMinimum, out yMaximum);
            return new InteractiveLine(Chart, this, new PointDouble(startXPosition, yMaximum), new PointDouble(endXPosition, yMinimum))
            {
                Pen = new ChartPen(penColor)
                {
                    Width = lineWidth
                }
            };
        }

        public IEnumerable<InteractiveLine> AddInteractiveParallelogram(double startXPosition, double endXPosition, double startXPosition2, double endXPosition2, int lineWidth, Color penColor)
        {
            double yMinimum;
            double yMaximum;
            Chart.CalculateInteractiveLineYAxisBounds(out yMinimum, out yMaximum);
            var line1 = new InteractiveParallelogramLine(Chart, this, new PointDouble(startXPosition, yMaximum), new PointDouble(endXPosition, yMinimum))
            {
                Pen = new ChartPen(penColor)
                {
                    Width = lineWidth
                }
            };
            // line2 can point at line1 in its initializer, but line1's link must be set afterwards
            // because line2 did not exist yet.
            var line2 = new InteractiveParallelogramLine(Chart, this, new PointDouble(startXPosition2, yMaximum), new PointDouble(endXPosition2, yMinimum))
            {
                Pen = new ChartPen(penColor)
                {
                    Width = lineWidth
                },
                OtherSide = line1
            };
            line1.OtherSide = line2;
            return new List<InteractiveLine>
            {
                line1,
                line2
            };
        }

        public IEnumerable<InteractiveQuadrangleLine> AddInteractiveQuadrangle(
            PointDouble side1Top, PointDouble side1Bottom, 
            PointDouble side2Top, PointDouble side2Bottom, 
            int lineWidth, Color penColor)
        {
            // Quadrangle sides take caller-given points with no pinning to the Y bounds; only
            // line1 is primary, so connectors are drawn once per pair and the primary side's X is
            // kept at or below its partner's.
            var line1 = new InteractiveQuadrangleLine(Chart, this, side1Top, side1Bottom)
            {
                Pen = new ChartPen(penColor)
                {
                    Width = lineWidth
                },
                PrimarySide = true
            };
            var line2 = new InteractiveQuadrangleLine(Chart, this, side2Top, side2Bottom)
            {
                Pen = new ChartPen(penColor)
                {
                    Width = lineWidth
                },
                OtherSide = line1
            };
            line1.OtherSide = line2;
            return new List<InteractiveQuadrangleLine>
            {
                line1,
                line2
            };
        }

        private void DragLineEventHandler(DrawLine sender)
        {
            ManipulateLine(sender, finishedDragging: false);
        }

        private void DraggedLineEventHandler(DrawLine sender)
        {
            ManipulateLine(sender, finishedDragging: true);
        }

        private void ManipulateLine(DrawLine sender, bool finishedDragging)
        {
            // Selected is the item being dragged; items that are not InteractiveLine are left
            // alone.
            var interactiveLine = sender.Selected as InteractiveLine;
            if (interactiveLine != null)
                interactiveLine.ManipulateLine(finishedDragging);
        }

        private void ChartAfterDraw(object sender, Graphics3D g)
        {
            // Clipping is set before the connectors are drawn and released by UnClip at the end,
            // so it does not affect later drawing.
            ClipDrawingRegion(g);
            foreach (DrawLineItem item in Lines)
            {
                var quadrangle = item as InteractiveQuadrangleLine;
                if (quadrangle != null)
                    quadrangle.DrawConnectingLines(g);
            }
            // Handles of a selected quadrangle line are drawn after the connectors so they sit on
            // top of the dashes.
            var selectedQuadrangle = Selected as InteractiveQuadrangleLine;
            if (selectedQuadrangle != null)
                Selected.DrawHandles(g);
            g.UnClip();
        }
    }
}
