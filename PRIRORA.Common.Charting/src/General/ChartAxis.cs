using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// One side of a chart: a vector from StartPoint to EndPoint in image pixels, with the scale,
    /// grid lines and title drawn along it. Angle is the direction of the vector in degrees as
    /// seen on screen (y down), so 0 runs right and 270 runs up.
    /// </summary>
    public class ChartAxis
    {
        private const float TickmarkLength = 5f;
        private const float TitleOffset = 45f;

        private float angle;
        private float length;
        private Font titleFont;

        public ChartAxis()
        {
            LineColour = Color.Black;
            LineAlphaTransparency = 100;
            ScaleFont = new Font(FontFamily.GenericSansSerif, 7f);
            AxisTitle = string.Empty;
            NumberOfIntervals = 10;
            GridLinesPerInterval = 2;
            ShowTitle = true;
            ShowValues = true;
            ShowTickmarks = true;
        }

        public event PropertyChangedEventHandler TitleFontChanged;

        public FloatPoint StartPoint { get; private set; }
        public FloatPoint EndPoint { get; private set; }

        public float Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                UpdateEndPoint();
            }
        }

        public float Length
        {
            get { return length; }
            set
            {
                length = value;
                UpdateEndPoint();
            }
        }

        /// <summary>
        /// The direction into the chart, given with y up; a negative Max100PercentScalePixels
        /// turns it round.
        /// </summary>
        public FloatPoint OffsetDirection { get; set; }

        /// <summary>
        /// Pixels from StartPoint to the point of value 1 (100 percent), for NewVectorAtValue.
        /// </summary>
        public float Max100PercentScalePixels { get; set; }

        /// <summary>
        /// Distance in pixels from this axis to the opposite corner, where its value is 1.
        /// </summary>
        public float TriangleHeight { get; set; }

        public ChartAxis FirstClipAxis { get; set; }
        public ChartAxis SecondClipAxis { get; set; }

        public string AxisTitle { get; set; }
        public float AxisTitleAngle { get; set; }

        public Font TitleFont
        {
            get { return titleFont; }
            set
            {
                if (Equals(titleFont, value))
                {
                    return;
                }
                titleFont = value;
                TitleFontChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TitleFont)));
            }
        }

        /// <summary>
        /// The axis colour, used for the title text when ShowAxisColours is set.
        /// </summary>
        public Color TitleFontColour { get { return LineColour; } }

        public Color LineColour { get; set; }
        public Font ScaleFont { get; set; }
        public int LineAlphaTransparency { get; set; }
        public bool InvertScale { get; set; }
        public bool ShowTitle { get; set; }
        public bool ShowValues { get; set; }
        public bool ShowTickmarks { get; set; }
        public bool ShowAxisColours { get; set; }
        public int NumberOfIntervals { get; set; }
        public int GridLinesPerInterval { get; set; }

        public void SetVector(float startX, float startY, float endX, float endY)
        {
            StartPoint = new FloatPoint(startX, startY);
            EndPoint = new FloatPoint(endX, endY);
        }

        private void UpdateEndPoint()
        {
            double radians = angle * Math.PI / 180.0;
            EndPoint = new FloatPoint(
                StartPoint.X + (float)(length * Math.Cos(radians)),
                StartPoint.Y + (float)(length * Math.Sin(radians)));
        }

        /// <summary>
        /// Unit vector, on screen, towards the inside of the chart.
        /// </summary>
        private PointF Inward()
        {
            float sign = Max100PercentScalePixels < 0 ? -1f : 1f;
            return Unit(OffsetDirection.X * sign, -OffsetDirection.Y * sign);
        }

        private static PointF Unit(double x, double y)
        {
            double l = Math.Sqrt((x * x) + (y * y));
            return l == 0 ? PointF.Empty : new PointF((float)(x / l), (float)(y / l));
        }

        private PointF PointAt(float fraction)
        {
            return new PointF(
                StartPoint.X + ((EndPoint.X - StartPoint.X) * fraction),
                StartPoint.Y + ((EndPoint.Y - StartPoint.Y) * fraction));
        }

        /// <summary>
        /// The line across the chart through this axis's point at the value (value times
        /// Max100PercentScalePixels from StartPoint), running inwards.
        /// </summary>
        public FloatVector NewVectorAtValue(double value)
        {
            PointF direction = Unit(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y);
            PointF inward = Inward();
            float distance = (float)(value * Max100PercentScalePixels);
            var start = new FloatPoint(StartPoint.X + (direction.X * distance), StartPoint.Y + (direction.Y * distance));
            return new FloatVector(start, new FloatPoint(start.X + (inward.X * TriangleHeight), start.Y + (inward.Y * TriangleHeight)));
        }

        /// <summary>
        /// Where the lines through the two vectors cross; NaN for parallel lines.
        /// </summary>
        public FloatPoint IntersectsWithVector(FloatVector vector1, FloatVector vector2)
        {
            float d1x = vector1.EndPoint.X - vector1.StartPoint.X, d1y = vector1.EndPoint.Y - vector1.StartPoint.Y;
            float d2x = vector2.EndPoint.X - vector2.StartPoint.X, d2y = vector2.EndPoint.Y - vector2.StartPoint.Y;
            float denominator = (d1x * d2y) - (d1y * d2x);
            if (denominator == 0)
            {
                return new FloatPoint(float.NaN, float.NaN);
            }
            float ex = vector2.StartPoint.X - vector1.StartPoint.X, ey = vector2.StartPoint.Y - vector1.StartPoint.Y;
            float t = ((ex * d2y) - (ey * d2x)) / denominator;
            return new FloatPoint(vector1.StartPoint.X + (t * d1x), vector1.StartPoint.Y + (t * d1y));
        }

        /// <summary>
        /// The value of this axis at an image location: its distance from the axis line towards
        /// the inside, over TriangleHeight. 0 on the axis, 1 at the opposite corner.
        /// </summary>
        public double ValueAtMouseLocation(int x, int y)
        {
            PointF direction = Unit(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y);
            PointF normal = new PointF(-direction.Y, direction.X);
            PointF inward = Inward();
            if ((normal.X * inward.X) + (normal.Y * inward.Y) < 0)
            {
                normal = new PointF(-normal.X, -normal.Y);
            }
            double distance = ((x - StartPoint.X) * normal.X) + ((y - StartPoint.Y) * normal.Y);
            return TriangleHeight == 0 ? 0 : distance / TriangleHeight;
        }

        /// <summary>
        /// Draws the grid lines, tick marks and values of a scale running from 0 at StartPoint to 1
        /// at EndPoint (1 to 0 with InvertScale). Tick marks leave the axis at tickmarkAngle degrees
        /// from its direction, on the outside; grid lines run the other way across the chart,
        /// clipped to clipPath when one is given.
        /// </summary>
        public void DrawScalesAndGridLines(Graphics g, GraphicsPath clipPath, Color lineColour, int tickmarkAngle, Font scaleFont)
        {
            double axisRadians = Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);
            double tickRadians = axisRadians + (tickmarkAngle * Math.PI / 180.0);
            PointF tick = Unit(Math.Cos(tickRadians), Math.Sin(tickRadians));
            PointF inward = Inward();
            if ((tick.X * inward.X) + (tick.Y * inward.Y) > 0)
            {
                tick = new PointF(-tick.X, -tick.Y);
            }
            double sine = Math.Abs(Math.Sin(tickmarkAngle * Math.PI / 180.0));
            float gridLength = sine > 1e-6 ? (float)(TriangleHeight / sine) : Length;
            int intervals = Math.Max(1, NumberOfIntervals);
            int gridLines = intervals * Math.Max(1, GridLinesPerInterval);

            int alpha = Math.Max(0, Math.Min(255, LineAlphaTransparency));
            using (var gridPen = new Pen(Color.FromArgb(alpha, lineColour)))
            {
                Region oldClip = g.Clip;
                if (clipPath != null)
                {
                    g.SetClip(clipPath, CombineMode.Intersect);
                }
                for (int i = 0; i <= gridLines; i++)
                {
                    PointF p = PointAt((float)i / gridLines);
                    g.DrawLine(gridPen, p, new PointF(p.X - (tick.X * gridLength), p.Y - (tick.Y * gridLength)));
                }
                g.Clip = oldClip;
            }

            using (var tickPen = new Pen(lineColour))
            using (var textBrush = new SolidBrush(Color.Black))
            {
                for (int i = 0; i <= intervals; i++)
                {
                    float fraction = (float)i / intervals;
                    PointF p = PointAt(fraction);
                    if (ShowTickmarks)
                    {
                        g.DrawLine(tickPen, p, new PointF(p.X + (tick.X * TickmarkLength), p.Y + (tick.Y * TickmarkLength)));
                    }
                    if (ShowValues)
                    {
                        double value = InvertScale ? 1 - fraction : fraction;
                        string text = (value * 100).ToString("0", CultureInfo.InvariantCulture);
                        SizeF size = g.MeasureString(text, scaleFont);
                        float distance = TickmarkLength + 2 + (Math.Max(size.Width, size.Height) / 2);
                        g.DrawString(text, scaleFont, textBrush,
                            p.X + (tick.X * distance) - (size.Width / 2),
                            p.Y + (tick.Y * distance) - (size.Height / 2));
                    }
                }
            }
        }

        /// <summary>
        /// Draws the title centred beside the middle of the axis, outside the chart, turned by
        /// AxisTitleAngle degrees; in the given colour when ShowAxisColours is set, else black.
        /// </summary>
        public void DrawTitleAtAngle(Graphics g, string title, Color colour, Font font)
        {
            if (!ShowTitle || string.IsNullOrEmpty(title) || font == null)
            {
                return;
            }
            PointF middle = PointAt(0.5f);
            PointF inward = Inward();
            GraphicsState state = g.Save();
            g.TranslateTransform(middle.X - (inward.X * TitleOffset), middle.Y - (inward.Y * TitleOffset));
            g.RotateTransform(AxisTitleAngle);
            SizeF size = g.MeasureString(title, font);
            using (var brush = new SolidBrush(ShowAxisColours ? colour : Color.Black))
            {
                g.DrawString(title, font, brush, -size.Width / 2, -size.Height / 2);
            }
            g.Restore(state);
        }
    }
}
