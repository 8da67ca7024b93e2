/*
 * Draws a dashed, translucent, labelled rectangle on a chart around a drawdown's analysis window.
 * The constructor sets only styling, axes and clipping, so the rectangle has no position until
 * Refresh copies the window's start and end points into it. Find lets callers reach the annotation
 * belonging to a given drawdown.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public class DrawdownAnnotation : RectangleAnnotation
    {
        Drawdown _drawdown;

        public DrawdownAnnotation(Drawdown drawdown, Axis xAxis, Axis yAxis, string chartArea)
        {
            _drawdown = drawdown;
            BackColor = Color.FromArgb(64, Color.LightYellow);
            AxisX = xAxis;
            AxisY = yAxis;

            // Absolute sizing makes X, Y, Right and Bottom read as axis values rather than chart
            // percentages.
            IsSizeAlwaysRelative = false;
            ForeColor = Color.DarkGray;
            Alignment = ContentAlignment.TopLeft;
            // Index is zero-based, so index 0 is shown as "Drawdown #1".
            Text = String.Format("Drawdown #{0}", drawdown.Index + 1);
            Font = new Font("Tahoma", 7);

            LineWidth = 1;
            LineColor = Color.DarkGray;
            LineDashStyle = ChartDashStyle.Dash;
            ClipToChartArea = chartArea;
        }

        public static DrawdownAnnotation Find(AnnotationCollection annotations, Drawdown drawdown)
        {
            foreach (Annotation annotation in annotations)
            {
                if (annotation is DrawdownAnnotation && ((DrawdownAnnotation) annotation).Drawdown == drawdown)
                    return (DrawdownAnnotation) annotation;
            }
            // Also reached for an empty collection.
            return null;
        }

        public void Refresh()
        {
            // Right and Bottom set edges, not width and height, so the box spans start to end on
            // both axes.
            X = _drawdown.AnalysisStart.XValue;
            Y = _drawdown.AnalysisStart.YValues[0];
            Bottom = _drawdown.AnalysisEnd.YValues[0];
            Right = _drawdown.AnalysisEnd.XValue;
        }

        public Drawdown Drawdown
        {
            get { return _drawdown; }
            set { _drawdown = value; }
        }
    }
}
