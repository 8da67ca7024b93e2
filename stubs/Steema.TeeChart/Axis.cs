// Stand-in for Steema TeeChart for .NET: the chart axes, their scales, labels, ticks and grids.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    /// <summary>
    /// Keeps the axes of a chart and converts between axis values and pixels, drawing with
    /// System.Drawing. AdjustMaxMin takes each automatic end from the active series drawn against
    /// the axis, giving 0 to 0 when none has points, and widens an empty range by 1 each way, so 5
    /// to 5 becomes 4 to 6. SetPlace has to run before CalcPosValue gives useful pixels, because
    /// until then the axis spans only pixels 0 to 1; on a logarithmic axis a value of zero or below
    /// maps to the start of a horizontal axis or the end of a vertical one. Labels come from the
    /// caller's Items within the range, otherwise from the series' point labels, from the decades
    /// of a logarithmic axis, or from steps of Increment or of a 1, 2 or 5 step chosen for about
    /// one label per 50 pixels, with no labels when that would exceed 1000 steps. DrawGrid and
    /// DrawAxis draw nothing while the chart has no Graphics, and Axes.All leaves out the two depth
    /// axes.
    /// </summary>
    public enum AxisLabelStyle
    {
        Auto,
        None,
        Value,
        Mark,
        Text
    }

    public class AxisTitle
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public ChartFont Font { get; } = new ChartFont { SizeFloat = 8 };
    }

    /// <summary>Labels given by the caller, each at an axis value.</summary>
    public class AxisLabelsItems : List<KeyValuePair<double, string>>
    {
        public void Add(double value, string text)
        {
            Add(new KeyValuePair<double, string>(value, text));
        }
    }

    public class AxisLabels
    {
        public bool Visible { get; set; } = true;
        public ChartFont Font { get; } = new ChartFont();
        /// <summary>Least gap between labels, in percent of the label size.</summary>
        public int Separation { get; set; } = 10;
        public AxisLabelStyle Style { get; set; } = AxisLabelStyle.Auto;
        public AxisLabelsItems Items { get; } = new AxisLabelsItems();
    }

    public class GridPen : ChartPen
    {
        public int DrawEvery { get; set; } = 1;
    }

    public class TicksPen : ChartPen
    {
        public int Length { get; set; } = 4;
        public ChartPen DrawingPen
        {
            get { return this; }
        }
    }

    /// <summary>
    /// An axis: its range (automatic from the series that use it, or fixed), its place in the
    /// chart, and the conversion between values and pixels.
    /// </summary>
    public class Axis
    {
        private double minimum;
        private double maximum;
        private double calcMinimum;
        private double calcMaximum = 1;

        public Axis(bool horizontal, bool otherSide, Chart chart)
        {
            Horizontal = horizontal;
            OtherSide = otherSide;
            Chart = chart;
        }

        public Chart Chart { get; private set; }
        public bool Horizontal { get; private set; }
        public bool OtherSide { get; private set; }
        public bool IsDepthAxis { get; internal set; }

        public bool Visible { get; set; } = true;
        /// <summary>Both ends automatic; setting it sets both.</summary>
        public bool Automatic
        {
            get { return AutomaticMinimum && AutomaticMaximum; }
            set { AutomaticMinimum = AutomaticMaximum = value; }
        }

        public bool AutomaticMinimum { get; set; } = true;
        public bool AutomaticMaximum { get; set; } = true;
        public bool Logarithmic { get; set; }
        public bool Inverted { get; set; }
        public bool LabelsAsSeriesTitles { get; set; }
        /// <summary>Step between labels in axis units; 0 lets the axis choose.</summary>
        public double Increment { get; set; }
        public int MinorTickCount { get; set; } = 3;

        public double Minimum
        {
            get { return IsFixedMinimum ? minimum : calcMinimum; }
            set { minimum = value; }
        }

        public double Maximum
        {
            get { return IsFixedMaximum ? maximum : calcMaximum; }
            set { maximum = value; }
        }

        private bool IsFixedMinimum
        {
            get { return !AutomaticMinimum; }
        }

        private bool IsFixedMaximum
        {
            get { return !AutomaticMaximum; }
        }

        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabels Labels { get; } = new AxisLabels();
        public GridPen Grid { get; } = new GridPen { Color = Color.Gray, Style = System.Drawing.Drawing2D.DashStyle.Dot };
        public GridPen MinorGrid { get; } = new GridPen { Visible = false, Color = Color.LightGray };
        public TicksPen Ticks { get; } = new TicksPen();
        public TicksPen TicksInner { get; } = new TicksPen { Visible = false };
        public TicksPen MinorTicks { get; } = new TicksPen { Length = 2 };
        public ChartPen AxisPen { get; } = new ChartPen { Width = 2 };

        public PositionUnits PositionUnits { get; set; } = PositionUnits.Percent;
        /// <summary>Where the axis starts and ends along its side of the plot area.</summary>
        public double StartPosition { get; set; }
        public double EndPosition { get; set; } = 100;

        /// <summary>First and last pixel of the axis along its direction, set by each layout.</summary>
        internal int IStartPos { get; private set; }
        internal int IEndPos { get; private set; } = 1;

        internal int IAxisSize
        {
            get { return Math.Max(1, IEndPos - IStartPos); }
        }

        /// <summary>The pixel position of the axis line across its direction.</summary>
        internal int Position { get; set; }

        /// <summary>Places the axis along the plot area.</summary>
        internal void SetPlace(Rectangle chartRect)
        {
            int start = Horizontal ? chartRect.Left : chartRect.Top;
            int size = Horizontal ? chartRect.Width : chartRect.Height;
            if (PositionUnits == PositionUnits.Percent)
            {
                IStartPos = start + (int)Math.Round(size * StartPosition / 100.0);
                IEndPos = start + (int)Math.Round(size * EndPosition / 100.0);
            }
            else
            {
                IStartPos = start + (int)Math.Round(StartPosition);
                IEndPos = EndPosition > StartPosition ? start + (int)Math.Round(EndPosition) : start + size;
            }
            if (Horizontal)
                Position = OtherSide ? chartRect.Top : chartRect.Bottom;
            else
                Position = OtherSide ? chartRect.Right : chartRect.Left;
        }

        /// <summary>The series drawn against this axis.</summary>
        internal IEnumerable<Series> Series
        {
            get { return Chart.Series.Cast<Series>().Where(s => s.Active && (s.GetHorizAxis == this || s.GetVertAxis == this)); }
        }

        /// <summary>The range of the values of the series that use this axis.</summary>
        public void CalcMinMax(ref double min, ref double max)
        {
            bool any = false;
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (var series in Series)
            {
                if (series.Count == 0)
                    continue;
                double sMin = series.GetHorizAxis == this ? series.MinXValue() : series.MinYValue();
                double sMax = series.GetHorizAxis == this ? series.MaxXValue() : series.MaxYValue();
                lo = Math.Min(lo, sMin);
                hi = Math.Max(hi, sMax);
                any = true;
            }
            if (!any)
            {
                min = 0;
                max = 0;
                return;
            }
            min = lo;
            max = hi;
        }

        /// <summary>Works out the axis range for a draw.</summary>
        internal void AdjustMaxMin()
        {
            double min = 0, max = 0;
            if (!IsFixedMinimum || !IsFixedMaximum)
                CalcMinMax(ref min, ref max);
            calcMinimum = IsFixedMinimum ? minimum : min;
            calcMaximum = IsFixedMaximum ? maximum : max;
            if (calcMaximum == calcMinimum)
            {
                calcMinimum -= 1;
                calcMaximum += 1;
            }
        }

        private double Scaled(double value)
        {
            if (!Logarithmic)
                return value;
            return value > 0 ? Math.Log10(value) : double.NaN;
        }

        /// <summary>The pixel position of an axis value.</summary>
        public int CalcPosValue(double value)
        {
            return (int)Math.Round(CalcPosValueF(value));
        }

        internal double CalcPosValueF(double value)
        {
            double lo = Scaled(Minimum), hi = Scaled(Maximum), v = Scaled(value);
            if (double.IsNaN(lo) || double.IsNaN(hi) || double.IsNaN(v) || hi == lo)
                return Horizontal ? IStartPos : IEndPos;
            double fraction = (v - lo) / (hi - lo);
            bool fromStart = Horizontal ^ Inverted;
            return fromStart ? IStartPos + fraction * IAxisSize : IEndPos - fraction * IAxisSize;
        }

        /// <summary>The axis value at a pixel position.</summary>
        public double CalcPosPoint(int position)
        {
            bool fromStart = Horizontal ^ Inverted;
            double fraction = fromStart ? (position - IStartPos) / (double)IAxisSize : (IEndPos - position) / (double)IAxisSize;
            double lo = Scaled(Minimum), hi = Scaled(Maximum);
            double v = lo + fraction * (hi - lo);
            return Logarithmic ? Math.Pow(10, v) : v;
        }

        /// <summary>The length in pixels of an axis value span that starts at the axis minimum.</summary>
        public int CalcSizeValue(double value)
        {
            if (Logarithmic)
                return value > 0 ? Math.Abs(CalcPosValue(value) - CalcPosValue(Minimum)) : 0;
            double range = Maximum - Minimum;
            return range == 0 ? 0 : (int)Math.Round(value * IAxisSize / range);
        }

        /// <summary>The rectangle the axis spans, across the whole plot area.</summary>
        public Rectangle AxisRect()
        {
            Rectangle chartRect = Chart.ChartRect;
            return Horizontal
                ? Rectangle.FromLTRB(IStartPos, chartRect.Top, IEndPos, chartRect.Bottom)
                : Rectangle.FromLTRB(chartRect.Left, IStartPos, chartRect.Right, IEndPos);
        }

        /// <summary>The label values: the caller's items, or steps of Increment (or a round step).</summary>
        internal IEnumerable<KeyValuePair<double, string>> LabelValues()
        {
            if (Labels.Items.Count > 0)
                return Labels.Items.Where(i => i.Key >= Math.Min(Minimum, Maximum) && i.Key <= Math.Max(Minimum, Maximum));
            if (Labels.Style == AxisLabelStyle.None)
                return Enumerable.Empty<KeyValuePair<double, string>>();
            if (Labels.Style == AxisLabelStyle.Text)
                return TextLabels();
            var result = new List<KeyValuePair<double, string>>();
            double lo = Math.Min(Minimum, Maximum), hi = Math.Max(Minimum, Maximum);
            if (Logarithmic && lo > 0)
            {
                for (double decade = Math.Pow(10, Math.Floor(Math.Log10(lo))); decade <= hi * 1.000001; decade *= 10)
                    if (decade >= lo * 0.999999)
                        result.Add(new KeyValuePair<double, string>(decade, decade.ToString("G", CultureInfo.CurrentCulture)));
                return result;
            }
            double step = Increment > 0 ? Increment : NiceStep(hi - lo, Math.Max(2, IAxisSize / 50));
            if (step <= 0 || (hi - lo) / step > 1000)
                return result;
            for (double v = Math.Ceiling(lo / step - 1e-9) * step; v <= hi + step * 1e-9; v += step)
            {
                double rounded = Math.Abs(v) < step * 1e-9 ? 0 : v;
                result.Add(new KeyValuePair<double, string>(rounded, rounded.ToString("G6", CultureInfo.CurrentCulture)));
            }
            return result;
        }

        /// <summary>The texts of the first series' points that carry a label, at their X values.</summary>
        private IEnumerable<KeyValuePair<double, string>> TextLabels()
        {
            foreach (var series in Series)
                for (int i = 0; i < series.Count && i < series.Labels.Count; i++)
                    yield return new KeyValuePair<double, string>(Horizontal ? series.XValues[i] : series.YValues[i], series.Labels[i]);
        }

        /// <summary>A round step (1, 2 or 5 times a power of ten) giving about the wanted number of steps.</summary>
        internal static double NiceStep(double range, int steps)
        {
            if (range <= 0 || steps <= 0)
                return 0;
            double raw = range / steps;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double fraction = raw / power;
            double nice = fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10;
            return nice * power;
        }

        /// <summary>Room the labels and title need beside the plot area.</summary>
        internal int SizeNeeded(Graphics3D g)
        {
            if (!Visible)
                return 0;
            int size = Ticks.Visible ? Ticks.Length : 0;
            if (Labels.Visible)
            {
                float largest = 0;
                foreach (var label in LabelValues())
                {
                    SizeF s = g.MeasureString(Labels.Font, label.Value);
                    largest = Math.Max(largest, Horizontal ? s.Height : s.Width);
                }
                size += (int)Math.Ceiling(largest) + 2;
            }
            if (Title.Visible && !string.IsNullOrEmpty(Title.Text))
                size += (int)Math.Ceiling(g.MeasureString(Title.Font, Title.Text).Height) + 2;
            return size;
        }

        internal void DrawGrid(Graphics3D g)
        {
            if (!Visible || !Grid.Visible || g.Graphics == null)
                return;
            Rectangle r = Chart.ChartRect;
            using (var pen = Grid.CreatePen())
            {
                int n = 0;
                foreach (var label in LabelValues())
                {
                    if (n++ % Math.Max(1, Grid.DrawEvery) != 0)
                        continue;
                    int p = CalcPosValue(label.Key);
                    if (Horizontal)
                        g.Graphics.DrawLine(pen, p, r.Top, p, r.Bottom);
                    else
                        g.Graphics.DrawLine(pen, r.Left, p, r.Right, p);
                }
            }
        }

        /// <summary>Draws the axis line, ticks, labels and title at its own place.</summary>
        internal void DrawAxis(Graphics3D g)
        {
            if (!Visible)
                return;
            int outward = (Horizontal ? !OtherSide : OtherSide) ? 1 : -1;
            int labelPos = Position + outward * ((Ticks.Visible ? Ticks.Length : 0) + 1);
            int titlePos = Position + outward * (SizeNeeded(g) - (Title.Visible && !string.IsNullOrEmpty(Title.Text) ? (int)g.MeasureString(Title.Font, Title.Text).Height : 0));
            DrawAt(g, labelPos, titlePos, Position, outward);
        }

        /// <summary>
        /// Draws the axis with its line at posAxis, its labels at posLabels and its title at
        /// posTitle (pixels across the axis direction); gridVisible draws the grid too.
        /// </summary>
        public void Draw(int posLabels, int posTitle, int posAxis, bool gridVisible)
        {
            var g = Chart.Graphics3D;
            if (gridVisible)
                DrawGrid(g);
            DrawAt(g, posLabels, posTitle, posAxis, posLabels >= posAxis ? 1 : -1);
        }

        private void DrawAt(Graphics3D g, int labelPos, int titlePos, int axisPos, int outward)
        {
            Graphics graphics = g.Graphics;
            if (graphics == null)
                return;
            if (AxisPen.Visible)
                using (var pen = AxisPen.CreatePen())
                {
                    if (Horizontal)
                        graphics.DrawLine(pen, IStartPos, axisPos, IEndPos, axisPos);
                    else
                        graphics.DrawLine(pen, axisPos, IStartPos, axisPos, IEndPos);
                }
            using (var tickPen = Ticks.CreatePen())
            using (var innerPen = TicksInner.CreatePen())
            using (var font = Labels.Font.CreateFont())
            using (var brush = new SolidBrush(Labels.Font.Color))
            {
                foreach (var label in LabelValues())
                {
                    int p = CalcPosValue(label.Key);
                    if (Ticks.Visible)
                        DrawTick(graphics, tickPen, p, axisPos, outward * Ticks.Length);
                    if (TicksInner.Visible)
                        DrawTick(graphics, innerPen, p, axisPos, -outward * TicksInner.Length);
                    if (!Labels.Visible)
                        continue;
                    SizeF s = graphics.MeasureString(label.Value, font);
                    float x = Horizontal ? p - s.Width / 2 : (outward > 0 ? labelPos : labelPos - s.Width);
                    float y = Horizontal ? (outward > 0 ? labelPos : labelPos - s.Height) : p - s.Height / 2;
                    graphics.DrawString(label.Value, font, brush, x, y);
                }
            }
            if (Title.Visible && !string.IsNullOrEmpty(Title.Text))
                using (var font = Title.Font.CreateFont())
                using (var brush = new SolidBrush(Title.Font.Color))
                {
                    SizeF s = graphics.MeasureString(Title.Text, font);
                    float middle = (IStartPos + IEndPos) / 2f;
                    if (Horizontal)
                        graphics.DrawString(Title.Text, font, brush, middle - s.Width / 2, outward > 0 ? titlePos : titlePos - s.Height);
                    else
                    {
                        var state = graphics.Save();
                        graphics.TranslateTransform(outward > 0 ? titlePos + s.Height : titlePos - s.Height, middle);
                        graphics.RotateTransform(-90);
                        graphics.DrawString(Title.Text, font, brush, -s.Width / 2, 0);
                        graphics.Restore(state);
                    }
                }
        }

        private void DrawTick(Graphics graphics, Pen pen, int p, int axisPos, int length)
        {
            if (Horizontal)
                graphics.DrawLine(pen, p, axisPos, p, axisPos + length);
            else
                graphics.DrawLine(pen, axisPos, p, axisPos + length, p);
        }
    }

    /// <summary>The chart's four axes, the two depth axes of 3-D views, and the custom axes.</summary>
    public class Axes
    {
        internal Axes(Chart chart)
        {
            Left = new Axis(false, false, chart);
            Right = new Axis(false, true, chart);
            Top = new Axis(true, true, chart);
            Bottom = new Axis(true, false, chart);
            Depth = new Axis(false, false, chart) { IsDepthAxis = true, Visible = false };
            DepthTop = new Axis(false, true, chart) { IsDepthAxis = true, Visible = false };
        }

        public Axis Left { get; private set; }
        public Axis Right { get; private set; }
        public Axis Top { get; private set; }
        public Axis Bottom { get; private set; }
        public Axis Depth { get; private set; }
        public Axis DepthTop { get; private set; }
        public List<Axis> Custom { get; } = new List<Axis>();
        /// <summary>True draws grids and axes before the series, false after them.</summary>
        public bool DrawBehind { get; set; } = true;

        internal IEnumerable<Axis> All
        {
            get { return new[] { Left, Right, Top, Bottom }.Concat(Custom); }
        }
    }
}
