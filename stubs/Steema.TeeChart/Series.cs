// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart.Styles): the series kinds that
// the suite's charts draw (lines, areas, bars, error bars, boxes and colour grids), each keeping
// its values and drawing them against its axes with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum ValueListOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum TreatNullsStyle
    {
        Skip,
        DoNotPaint,
        Ignore
    }

    public enum PointerStyles
    {
        Rectangle,
        Circle,
        Triangle,
        DownTriangle,
        Cross,
        DiagCross,
        Star,
        Diamond,
        SmallDot,
        Nothing
    }

    public enum ErrorStyles
    {
        Left,
        Right,
        LeftRight,
        Top,
        Bottom,
        TopBottom,
        None
    }

    public enum ErrorWidthUnits
    {
        Percent,
        Pixels
    }

    public class ValueList : List<double>
    {
        public ValueListOrder Order { get; set; }
    }

    public class ColorList : List<Color>
    {
        public ColorList()
        {
        }

        public ColorList(IEnumerable<Color> colors) : base(colors)
        {
        }
    }

    public class StringList : List<string>
    {
    }

    public class SeriesMarks
    {
        /// <summary>
        /// This stub stores the flag but never draws any marks, unlike TeeChart, which draws a
        /// label at each point when marks are visible.
        /// </summary>
        public bool Visible { get; set; }
    }

    /// <summary>The symbol drawn at each point of a series.</summary>
    public class SeriesPointer
    {
        public bool Visible { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartPen Pen { get; } = new ChartPen();
        public PointerStyles Style { get; set; } = PointerStyles.Rectangle;
        public int HorizSize { get; set; } = 4;
        public int VertSize { get; set; } = 4;

        internal void Draw(Graphics g, int x, int y, Color color)
        {
            if (!Visible || Style == PointerStyles.Nothing)
                return;
            var r = new Rectangle(x - HorizSize, y - VertSize, HorizSize * 2, VertSize * 2);
            using (var brush = new SolidBrush(color))
            using (var pen = Pen.CreatePen())
            {
                switch (Style)
                {
                    case PointerStyles.Circle:
                        g.FillEllipse(brush, r);
                        if (Pen.Visible) g.DrawEllipse(pen, r);
                        break;
                    case PointerStyles.Cross:
                        g.DrawLine(pen, r.Left, y, r.Right, y);
                        g.DrawLine(pen, x, r.Top, x, r.Bottom);
                        break;
                    // Every style but Circle and Cross falls to a filled rectangle in this stub,
                    // unlike TeeChart, which draws each pointer style's own shape (triangles,
                    // diamonds, stars and so on).
                    default:
                        g.FillRectangle(brush, r);
                        if (Pen.Visible) g.DrawRectangle(pen, r);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A series of points: X and Y values, an optional colour and null flag for each, drawn against
    /// the bottom axis and the left (or its custom vertical) axis.
    /// </summary>
    public class Series
    {
        protected ValueList vxValues = new ValueList { Order = ValueListOrder.Ascending };
        protected ValueList vyValues = new ValueList();
        private readonly List<bool> nulls = new List<bool>();
        private readonly ColorList pointColors = new ColorList();

        public Series()
        {
        }

        public Series(Chart chart)
        {
            chart?.Series.Add(this);
        }

        public Chart Chart { get; internal set; }

        public string Title { get; set; } = "";
        public Color Color { get; set; } = Color.Red;
        public bool ColorEach { get; set; }
        public bool Active { get; set; } = true;
        public bool ShowInLegend { get; set; } = true;
        public SeriesMarks Marks { get; } = new SeriesMarks();
        public StringList Labels { get; set; } = new StringList();
        public TreatNullsStyle TreatNulls { get; set; } = TreatNullsStyle.Skip;
        public Axis CustomVertAxis { get; set; }

        public ColorList Colors
        {
            get { return pointColors; }
            set
            {
                pointColors.Clear();
                if (value != null)
                    pointColors.AddRange(value);
            }
        }

        public ValueList XValues
        {
            get { return vxValues; }
        }

        public ValueList YValues
        {
            get { return vyValues; }
        }

        public int Count
        {
            get { return vyValues.Count; }
        }

        public Axis GetHorizAxis
        {
            get { return Chart.Axes.Bottom; }
        }

        public Axis GetVertAxis
        {
            get { return CustomVertAxis ?? Chart.Axes.Left; }
        }

        public event PaintChartEventHandler BeforeDrawValues;

        public int Add(double x, double y, Color color)
        {
            vxValues.Add(x);
            vyValues.Add(y);
            nulls.Add(false);
            pointColors.Add(color);
            return vyValues.Count - 1;
        }

        public int Add(double x, double y)
        {
            return Add(x, y, Color.Empty);
        }

        /// <summary>A value at the next X (0, 1, 2 ...).</summary>
        public int Add(double y)
        {
            return Add(Count, y);
        }

        public void Add(double[] xValues, double[] yValues)
        {
            for (int i = 0; i < yValues.Length; i++)
                Add(xValues[i], yValues[i]);
        }

        public void Add(double[] yValues)
        {
            foreach (double y in yValues)
                Add(y);
        }

        public virtual void Clear()
        {
            vxValues.Clear();
            vyValues.Clear();
            nulls.Clear();
            pointColors.Clear();
        }

        public void SetNull(int index)
        {
            nulls[index] = true;
        }

        public bool IsNull(int index)
        {
            return nulls[index];
        }

        public virtual double MinXValue()
        {
            return vxValues.Count == 0 ? 0 : vxValues.Min();
        }

        public virtual double MaxXValue()
        {
            return vxValues.Count == 0 ? 0 : vxValues.Max();
        }

        public virtual double MinYValue()
        {
            return vyValues.Count == 0 ? 0 : vyValues.Min();
        }

        public virtual double MaxYValue()
        {
            return vyValues.Count == 0 ? 0 : vyValues.Max();
        }

        /// <summary>The colour of a point: its own when ColorEach (or when given one), else the series colour.</summary>
        public Color ValueColor(int index)
        {
            if (index >= 0 && index < pointColors.Count && pointColors[index] != Color.Empty)
                return pointColors[index];
            return Color;
        }

        public int CalcXPosValue(double value)
        {
            return GetHorizAxis.CalcPosValue(value);
        }

        public int CalcYPosValue(double value)
        {
            return GetVertAxis.CalcPosValue(value);
        }

        public int CalcXSizeValue(double value)
        {
            return GetHorizAxis.CalcSizeValue(value);
        }

        public int CalcYSizeValue(double value)
        {
            return GetVertAxis.CalcSizeValue(value);
        }

        public int CalcXPos(int index)
        {
            return CalcXPosValue(vxValues[index]);
        }

        public int CalcYPos(int index)
        {
            return CalcYPosValue(vyValues[index]);
        }

        internal void DrawSeries(Graphics3D g)
        {
            BeforeDrawValues?.Invoke(this, g);
            DrawValues(g);
        }

        protected virtual void DrawValues(Graphics3D g)
        {
        }

        /// <summary>The pixel points of the series, split where a null point is not painted.</summary>
        protected List<List<PointF>> Runs()
        {
            var runs = new List<List<PointF>>();
            var current = new List<PointF>();
            for (int i = 0; i < Count; i++)
            {
                if (IsNull(i))
                {
                    if (TreatNulls == TreatNullsStyle.Ignore)
                    {
                        current.Add(new PointF((float)GetHorizAxis.CalcPosValueF(vxValues[i]), (float)GetVertAxis.CalcPosValueF(vyValues[i])));
                        continue;
                    }
                    if (TreatNulls == TreatNullsStyle.DoNotPaint && current.Count > 0)
                    {
                        runs.Add(current);
                        current = new List<PointF>();
                    }
                    continue;
                }
                current.Add(new PointF((float)GetHorizAxis.CalcPosValueF(vxValues[i]), (float)GetVertAxis.CalcPosValueF(vyValues[i])));
            }
            if (current.Count > 0)
                runs.Add(current);
            return runs;
        }
    }

    public class BaseLine : Series
    {
        public BaseLine()
        {
        }

        public BaseLine(Chart chart) : base(chart)
        {
        }

        public ChartPen LinePen { get; } = new ChartPen();
        public SeriesPointer Pointer { get; } = new SeriesPointer();

        protected void DrawLines(Graphics g, bool smoothed)
        {
            using (var pen = LinePen.CreatePen())
            {
                pen.Color = LinePen.Color == Color.Black && Color != Color.Empty ? Color : LinePen.Color;
                foreach (var run in Runs())
                {
                    if (run.Count < 2 || !LinePen.Visible)
                        continue;
                    if (smoothed && run.Count > 2)
                        g.DrawCurve(pen, run.ToArray());
                    else
                        g.DrawLines(pen, run.ToArray());
                }
            }
            if (Pointer.Visible)
                for (int i = 0; i < Count; i++)
                    if (!IsNull(i))
                        Pointer.Draw(g, CalcXPos(i), CalcYPos(i), ValueColor(i));
        }
    }

    public class Line : BaseLine
    {
        public Line()
        {
        }

        public Line(Chart chart) : base(chart)
        {
        }

        /// <summary>Draws a smooth curve through the points instead of straight segments.</summary>
        public bool Smoothed { get; set; }

        protected override void DrawValues(Graphics3D g)
        {
            DrawLines(g.Graphics, Smoothed);
        }
    }

    public class FastLine : BaseLine
    {
        public FastLine()
        {
        }

        public FastLine(Chart chart) : base(chart)
        {
        }

        public bool DrawAllPoints { get; set; } = true;

        protected override void DrawValues(Graphics3D g)
        {
            if (!ColorEach)
            {
                DrawLines(g.Graphics, false);
                return;
            }
            // Each segment takes the colour of the point it ends at.
            using (var pen = LinePen.CreatePen())
                for (int i = 1; i < Count; i++)
                {
                    if (IsNull(i) || IsNull(i - 1))
                        continue;
                    pen.Color = ValueColor(i);
                    g.Graphics.DrawLine(pen, CalcXPos(i - 1), CalcYPos(i - 1), CalcXPos(i), CalcYPos(i));
                }
        }
    }

    /// <summary>A line filled down to the bottom of its vertical axis.</summary>
    public class Area : Line
    {
        public Area()
        {
        }

        public Area(Chart chart) : base(chart)
        {
        }

        public ChartPen AreaLines { get; } = new ChartPen();

        protected override void DrawValues(Graphics3D g)
        {
            using (var brush = new SolidBrush(Color))
                foreach (var run in Runs())
                {
                    if (run.Count < 2)
                        continue;
                    g.Graphics.FillPolygon(brush, FillPolygon(run).ToArray());
                    if (AreaLines.Visible)
                        using (var pen = AreaLines.CreatePen())
                            foreach (var p in run)
                                g.Graphics.DrawLine(pen, p, BasePoint(p));
                }
            using (var pen = LinePen.CreatePen())
                foreach (var run in Runs())
                    if (run.Count > 1 && LinePen.Visible)
                        g.Graphics.DrawLines(pen, run.ToArray());
        }

        protected virtual PointF BasePoint(PointF p)
        {
            return new PointF(p.X, GetVertAxis.IEndPos);
        }

        private IEnumerable<PointF> FillPolygon(List<PointF> run)
        {
            return run.Concat(run.AsEnumerable().Reverse().Select(BasePoint));
        }
    }

    /// <summary>An area filled across to the left of its horizontal axis.</summary>
    public class HorizArea : Area
    {
        public HorizArea()
        {
        }

        public HorizArea(Chart chart) : base(chart)
        {
        }

        protected override PointF BasePoint(PointF p)
        {
            return new PointF(GetHorizAxis.IStartPos, p.Y);
        }
    }

    /// <summary>
    /// Bars from Origin to each value. Each bar's rectangle is in BarBounds while DrawBar draws it.
    /// </summary>
    public class CustomBar : Series
    {
        protected bool bDrawBar = true;

        public CustomBar()
        {
        }

        public CustomBar(Chart chart) : base(chart)
        {
        }

        /// <summary>Width of a bar as a percentage of the room each point has.</summary>
        public int BarWidthPercent { get; set; } = 70;
        public double Origin { get; set; }
        public ChartPen TickLines { get; } = new ChartPen { Visible = false };
        public ChartPen Pen { get; } = new ChartPen();
        public Rectangle BarBounds { get; protected set; }

        /// <summary>The point being drawn.</summary>
        protected int CurrentIndex { get; private set; }

        public override double MinYValue()
        {
            return Math.Min(base.MinYValue(), Origin);
        }

        public override double MaxYValue()
        {
            return Math.Max(base.MaxYValue(), Origin);
        }

        public override double MinXValue()
        {
            return base.MinXValue() - 0.5;
        }

        public override double MaxXValue()
        {
            return base.MaxXValue() + 0.5;
        }

        protected override void DrawValues(Graphics3D g)
        {
            if (Count == 0)
                return;
            var axis = GetHorizAxis;
            double slot = Math.Abs(axis.CalcPosValueF(1) - axis.CalcPosValueF(0));
            int width = Math.Max(1, (int)(slot * BarWidthPercent / 100));
            for (int i = 0; i < Count; i++)
            {
                if (IsNull(i))
                    continue;
                int x = CalcXPos(i);
                int top = CalcYPos(i);
                int bottom = CalcYPosValue(Origin);
                BarBounds = Rectangle.FromLTRB(x - width / 2, Math.Min(top, bottom), x - width / 2 + width, Math.Max(top, bottom));
                CurrentIndex = i;
                DrawBar(i, top, bottom);
            }
        }

        /// <summary>Draws the bar of a point, in BarBounds, from startPos to endPos.</summary>
        public virtual void DrawBar(int barIndex, int startPos, int endPos)
        {
            var g = Chart.Graphics3D.Graphics;
            if (g == null)
                return;
            using (var brush = new SolidBrush(ValueColor(barIndex)))
                g.FillRectangle(brush, BarBounds);
            if (Pen.Visible)
                using (var pen = Pen.CreatePen())
                    g.DrawRectangle(pen, BarBounds);
        }
    }

    public class Bar : CustomBar
    {
        public Bar()
        {
        }

        public Bar(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>Bars (or just points) with an error value drawn as whiskers about each value.</summary>
    public class CustomError : CustomBar
    {
        protected ValueList ErrorValues = new ValueList();
        protected ErrorStyles iErrorStyle = ErrorStyles.TopBottom;

        public CustomError()
        {
        }

        public CustomError(Chart chart) : base(chart)
        {
        }

        public ChartPen ErrorPen { get; } = new ChartPen();
        public int ErrorWidth { get; set; } = 100;
        public ErrorWidthUnits ErrorWidthUnits { get; set; } = ErrorWidthUnits.Percent;

        public ErrorStyles ErrorStyle
        {
            get { return iErrorStyle; }
            set { iErrorStyle = value; }
        }

        public int Add(double x, double y, double errorValue)
        {
            ErrorValues.Add(errorValue);
            return Add(x, y);
        }

        public override void Clear()
        {
            base.Clear();
            ErrorValues.Clear();
        }

        public override double MinYValue()
        {
            return Count == 0 ? 0 : Enumerable.Range(0, Count).Min(i => vyValues[i] - Math.Abs(ErrorValues[i]));
        }

        public override double MaxYValue()
        {
            return Count == 0 ? 0 : Enumerable.Range(0, Count).Max(i => vyValues[i] + Math.Abs(ErrorValues[i]));
        }

        public override void DrawBar(int barIndex, int startPos, int endPos)
        {
            if (bDrawBar)
                base.DrawBar(barIndex, startPos, endPos);
            if (!ErrorPen.Visible)
                return;
            double value = Math.Abs(ErrorValues[barIndex]);
            int width = ErrorWidthUnits == ErrorWidthUnits.Percent ? BarBounds.Width * ErrorWidth / 100 : ErrorWidth;
            int x = (BarBounds.Left + BarBounds.Right) / 2;
            var g = Chart.Graphics3D;
            g.Pen = ErrorPen;
            // Only the Top, Bottom and TopBottom styles draw anything in this stub, so Left, Right
            // and LeftRight draw no whiskers, unlike TeeChart, which draws horizontal error bars
            // for them.
            if (iErrorStyle == ErrorStyles.Top || iErrorStyle == ErrorStyles.TopBottom)
                DrawError(g, x, CalcYPosValue(vyValues[barIndex] + value), width, 0, 0, false);
            if (iErrorStyle == ErrorStyles.Bottom || iErrorStyle == ErrorStyles.TopBottom)
                DrawError(g, x, CalcYPosValue(vyValues[barIndex] - value), width, 0, 0, false);
        }

        /// <summary>
        /// Draws one whisker: a stem from the current point's value to y, and a cap width pixels
        /// wide centred on x at y.
        /// </summary>
        private void DrawError(Graphics3D g, int x, int y, int width, int z0, int z1, bool draw3D)
        {
            int valueY = CalcYPos(CurrentIndex);
            g.Line(x, valueY, x, y);
            g.Line(x - width / 2, y, x + width / 2, y);
        }
    }

    public class Error : CustomError
    {
        public Error()
        {
            bDrawBar = false;
        }

        public Error(Chart chart) : base(chart)
        {
            bDrawBar = false;
        }
    }

    /// <summary>
    /// A box-and-whisker glyph at Position: the box from Quartile1 to Quartile3, the median line,
    /// and whiskers out to the adjacent points.
    /// </summary>
    public class Box : BaseLine
    {
        public Box()
        {
            Pointer.Visible = true;
        }

        public Box(Chart chart) : base(chart)
        {
            Pointer.Visible = true;
        }

        public double Position { get; set; }
        /// <summary>
        /// This stub never reads this flag. It never works out quartiles, median or adjacent points
        /// from the values, so they stay as set, unlike TeeChart, which derives them from the
        /// sample unless custom values are used.
        /// </summary>
        public bool UseCustomValues { get; set; }
        /// <summary>
        /// This stub never draws the outlier pointers, unlike TeeChart, which marks mild and
        /// extreme outliers with them.
        /// </summary>
        public SeriesPointer ExtrOut { get; } = new SeriesPointer();
        public SeriesPointer MildOut { get; } = new SeriesPointer();
        public double Quartile1 { get; set; }
        public double Quartile3 { get; set; }
        public double Median { get; set; } = double.NaN;
        public ChartPen MedianPen { get; } = new ChartPen();
        public ChartPen WhiskerPen { get; } = new ChartPen();
        public double AdjacentPoint1 { get; set; } = double.NaN;
        public double AdjacentPoint3 { get; set; } = double.NaN;

        private IEnumerable<double> Extremes
        {
            get
            {
                var values = new List<double> { Quartile1, Quartile3 };
                if (WhiskerPen.Visible && !double.IsNaN(AdjacentPoint1)) values.Add(AdjacentPoint1);
                if (WhiskerPen.Visible && !double.IsNaN(AdjacentPoint3)) values.Add(AdjacentPoint3);
                values.AddRange(vyValues);
                return values;
            }
        }

        public override double MinXValue()
        {
            return Position;
        }

        public override double MaxXValue()
        {
            return Position;
        }

        public override double MinYValue()
        {
            return Extremes.Min();
        }

        public override double MaxYValue()
        {
            return Extremes.Max();
        }

        protected override void DrawValues(Graphics3D g)
        {
            var graphics = g.Graphics;
            int x = CalcXPosValue(Position);
            int half = Math.Max(1, Pointer.HorizSize / 2);
            int q1 = CalcYPosValue(Quartile1), q3 = CalcYPosValue(Quartile3);
            using (var whisker = WhiskerPen.CreatePen())
            {
                whisker.Color = LinePen.Color;
                if (WhiskerPen.Visible && !double.IsNaN(AdjacentPoint1) && !double.IsNaN(AdjacentPoint3))
                {
                    int low = CalcYPosValue(AdjacentPoint1), high = CalcYPosValue(AdjacentPoint3);
                    graphics.DrawLine(whisker, x, q1, x, low);
                    graphics.DrawLine(whisker, x, q3, x, high);
                    graphics.DrawLine(whisker, x - half, low, x + half, low);
                    graphics.DrawLine(whisker, x - half, high, x + half, high);
                }
            }
            var box = Rectangle.FromLTRB(x - half, Math.Min(q1, q3), x + half, Math.Max(q1, q3));
            if (Pointer.Visible)
            {
                using (var brush = new SolidBrush(Pointer.Brush.Color))
                    graphics.FillRectangle(brush, box);
                using (var pen = Pointer.Pen.CreatePen())
                    graphics.DrawRectangle(pen, box);
            }
            if (MedianPen.Visible && !double.IsNaN(Median))
                using (var pen = MedianPen.CreatePen())
                {
                    int m = CalcYPosValue(Median);
                    graphics.DrawLine(pen, box.Left, m, box.Right, m);
                }
        }
    }

    /// <summary>
    /// A grid of coloured cells: each point is a cell at (X, Z) with its value in Y and its colour
    /// given or taken from the palette. X runs along the bottom axis and Z up the vertical axis.
    /// </summary>
    public class ColorGrid : Series
    {
        private readonly ValueList vzValues = new ValueList();
        private readonly List<KeyValuePair<double, Color>> palette = new List<KeyValuePair<double, Color>>();

        public ColorGrid()
        {
        }

        public ColorGrid(Chart chart) : base(chart)
        {
        }

        public ChartPen Pen { get; } = new ChartPen();
        public int PaletteSteps { get; set; } = 10;
        public bool UseColorRange { get; set; } = true;
        public bool UsePalette { get; set; }
        public Color StartColor { get; set; } = Color.White;
        public Color EndColor { get; set; } = Color.Navy;

        public ValueList ZValues
        {
            get { return vzValues; }
        }

        /// <summary>The palette entries, lowest value first.</summary>
        public IList<KeyValuePair<double, Color>> Palette
        {
            get { return palette; }
        }

        public int Add(double x, double y, double z, Color color)
        {
            vzValues.Add(z);
            return Add(x, y, color);
        }

        public int Add(double x, double y, double z)
        {
            return Add(x, y, z, Color.Empty);
        }

        public override void Clear()
        {
            base.Clear();
            vzValues.Clear();
        }

        public void ClearPalette()
        {
            palette.Clear();
        }

        public void AddPalette(double value, Color color)
        {
            palette.Add(new KeyValuePair<double, Color>(value, color));
            palette.Sort((a, b) => a.Key.CompareTo(b.Key));
        }

        /// <summary>The colour for a value: the palette entry at or below it, or a blend of the colour range.</summary>
        public Color ColorForValue(double value)
        {
            if (UsePalette && palette.Count > 0)
            {
                var entry = palette[0];
                foreach (var p in palette)
                    if (p.Key <= value)
                        entry = p;
                return entry.Value;
            }
            double lo = MinValue(), hi = MaxValue();
            double f = hi > lo ? Math.Max(0, Math.Min(1, (value - lo) / (hi - lo))) : 0;
            return Color.FromArgb((int)(StartColor.R + f * (EndColor.R - StartColor.R)), (int)(StartColor.G + f * (EndColor.G - StartColor.G)), (int)(StartColor.B + f * (EndColor.B - StartColor.B)));
        }

        private static double HalfStep(IEnumerable<double> values)
        {
            var distinct = values.Distinct().OrderBy(v => v).ToList();
            return distinct.Count > 1 ? (distinct[1] - distinct[0]) / 2 : 0.5;
        }

        public override double MinXValue()
        {
            return Count == 0 ? 0 : vxValues.Min() - HalfStep(vxValues);
        }

        public override double MaxXValue()
        {
            return Count == 0 ? 0 : vxValues.Max() + HalfStep(vxValues);
        }

        /// <summary>The vertical axis shows the Z positions of the cells.</summary>
        public double MinZValue()
        {
            return Count == 0 ? 0 : vzValues.Min() - HalfStep(vzValues);
        }

        public double MaxZValue()
        {
            return Count == 0 ? 0 : vzValues.Max() + HalfStep(vzValues);
        }

        internal double MinValue()
        {
            return base.MinYValue();
        }

        internal double MaxValue()
        {
            return base.MaxYValue();
        }

        public override double MinYValue()
        {
            return MinZValue();
        }

        public override double MaxYValue()
        {
            return MaxZValue();
        }

        protected override void DrawValues(Graphics3D g)
        {
            double hx = HalfStep(vxValues), hz = HalfStep(vzValues);
            var hAxis = GetHorizAxis;
            var vAxis = GetVertAxis;
            for (int i = 0; i < Count; i++)
            {
                if (IsNull(i))
                    continue;
                double x0 = hAxis.CalcPosValueF(vxValues[i] - hx), x1 = hAxis.CalcPosValueF(vxValues[i] + hx);
                double y0 = vAxis.CalcPosValueF(vzValues[i] - hz), y1 = vAxis.CalcPosValueF(vzValues[i] + hz);
                var cell = RectangleF.FromLTRB((float)Math.Min(x0, x1), (float)Math.Min(y0, y1), (float)Math.Max(x0, x1), (float)Math.Max(y0, y1));
                Color color = ValueColor(i);
                if (!(i < Colors.Count && Colors[i] != Color.Empty))
                    color = ColorForValue(vyValues[i]);
                using (var brush = new SolidBrush(color))
                    g.Graphics.FillRectangle(brush, cell.X, cell.Y, cell.Width + 0.5f, cell.Height + 0.5f);
                if (Pen.Visible)
                    using (var pen = Pen.CreatePen())
                        g.Graphics.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
            }
        }
    }
}
