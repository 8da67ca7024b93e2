// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart): the chart model, which lays out
// and draws its header, legend, axes, walls, series and tools with GDI+, and the TChart WinForms
// control that shows it. Only the members that the suite's charts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    /// <summary>
    /// Lays a chart out and draws it with GDI+, one full pass per paint: margins, header, legend,
    /// axes, back wall, series and tools in turn. Unlike TeeChart, it draws no legend shadow
    /// whatever Legend.Shadow says, and Aspect.ZOffset takes no part in drawing.
    /// </summary>
    public enum PanelMarginUnits
    {
        Percent,
        Pixels
    }

    public enum PositionUnits
    {
        Percent,
        Pixels
    }

    public enum LegendAlignments
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public enum LegendStyles
    {
        Auto,
        Series,
        Values,
        LastValues,
        Palette
    }

    public enum ScrollModes
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public delegate void PaintChartEventHandler(object sender, Graphics3D g);

    public static class Utils
    {
        public static int Round(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static void SwapInteger(ref int a, ref int b)
        {
            int t = a;
            a = b;
            b = t;
        }
    }

    public class Title
    {
        public bool Visible { get; set; } = true;
        public string Text { get; set; } = "";
        public ChartFont Font { get; } = new ChartFont { SizeFloat = 10 };
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
        public LegendStyles LegendStyle { get; set; } = LegendStyles.Auto;
        public LegendAlignments Alignment { get; set; } = LegendAlignments.Right;
        public ChartFont Font { get; } = new ChartFont();
        public ChartPen Pen { get; } = new ChartPen();
        public Shadow Shadow { get; } = new Shadow { Visible = true };
        public bool Transparent { get; set; }
    }

    public class ChartPanel
    {
        public Bevel Bevel { get; } = new Bevel();
        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.FromArgb(240, 240, 240) };
        public ChartPen Pen { get; } = new ChartPen { Visible = false };

        public Gradient Gradient
        {
            get { return Brush.Gradient; }
        }

        public PanelMarginUnits MarginUnits { get; set; } = PanelMarginUnits.Percent;
        public double MarginLeft { get; set; } = 3;
        public double MarginTop { get; set; } = 4;
        public double MarginRight { get; set; } = 3;
        public double MarginBottom { get; set; } = 4;
    }

    public class Wall
    {
        public bool Visible { get; set; } = true;
        public bool Transparent { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartPen Pen { get; } = new ChartPen();

        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; }
        }

        public Gradient Gradient
        {
            get { return Brush.Gradient; }
        }
    }

    public class Walls
    {
        public Wall Back { get; } = new Wall();
        public Wall Left { get; } = new Wall();
        public Wall Right { get; } = new Wall();
        public Wall Bottom { get; } = new Wall();
    }

    public class Aspect
    {
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.Default;
        public int ColorPaletteIndex { get; set; }
        /// <summary>Only 2-D is drawn; a 3-D view is drawn flat.</summary>
        public bool View3D { get; set; } = true;
        public int ZOffset { get; set; }
    }

    public class Zoom
    {
        public bool Allow { get; set; } = true;
    }

    public class Scroll
    {
        public ScrollModes Allow { get; set; } = ScrollModes.Both;
    }

    /// <summary>The chart's series, in drawing order.</summary>
    public class SeriesCollection : IEnumerable
    {
        private readonly List<Series> list = new List<Series>();
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public Series this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>Adds the series once; a series made for this chart is already in it.</summary>
        public Series Add(Series series)
        {
            if (series.Chart != null && series.Chart != chart)
                series.Chart.Series.Remove(series);
            series.Chart = chart;
            if (!list.Contains(series))
                list.Add(series);
            return series;
        }

        public void Remove(Series series)
        {
            list.Remove(series);
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class ToolsCollection : IEnumerable
    {
        private readonly List<Tool> list = new List<Tool>();

        public int Count
        {
            get { return list.Count; }
        }

        public Tool this[int index]
        {
            get { return list[index]; }
        }

        public void Add(Tool tool)
        {
            if (!list.Contains(tool))
                list.Add(tool);
        }

        public void Remove(Tool tool)
        {
            list.Remove(tool);
        }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }

        internal IEnumerable<Tool> Active
        {
            get { return list.Where(t => t.Active).ToArray(); }
        }
    }

    /// <summary>
    /// A chart: its parts and its drawing. Each draw lays the chart out inside the given bounds
    /// (panel margins, header, legend, then room for the axes), works out the axis ranges from the
    /// series, and draws walls, grids, axes, series and tools, raising BeforeDrawSeries and
    /// AfterDraw on the way.
    /// </summary>
    public class Chart
    {
        private int width = 400;
        private int height = 250;

        public Chart()
        {
            Axes = new Axes(this);
            Series = new SeriesCollection(this);
            Graphics3D = new Graphics3D(this);
        }

        internal TChart Parent { get; set; }

        public Axes Axes { get; private set; }
        public SeriesCollection Series { get; private set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public Legend Legend { get; } = new Legend();
        public Title Header { get; } = new Title();
        public Walls Walls { get; } = new Walls();
        public ChartPanel Panel { get; } = new ChartPanel();
        public Aspect Aspect { get; } = new Aspect();
        public Zoom Zoom { get; } = new Zoom();
        public Scroll Panning { get; } = new Scroll();
        public Graphics3D Graphics3D { get; private set; }

        /// <summary>The plot area of the last layout, in pixels.</summary>
        public Rectangle ChartRect { get; private set; }

        public int Width
        {
            get { return Parent != null && !drawing ? Parent.Width : width; }
        }

        public int Height
        {
            get { return Parent != null && !drawing ? Parent.Height : height; }
        }

        private bool drawing;

        public event PaintChartEventHandler BeforeDraw;
        public event PaintChartEventHandler BeforeDrawSeries;
        public event PaintChartEventHandler AfterDraw;

        private object Sender
        {
            get { return (object)Parent ?? this; }
        }

        /// <summary>Draws the chart into a new bitmap of the given size (Undefined: 32-bit ARGB).</summary>
        public Bitmap Bitmap(int width, int height, PixelFormat pixelFormat)
        {
            var bitmap = pixelFormat == PixelFormat.Undefined
                ? new Bitmap(Math.Max(1, width), Math.Max(1, height))
                : new Bitmap(Math.Max(1, width), Math.Max(1, height), pixelFormat);
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
                Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }

        public Bitmap Bitmap(int width, int height)
        {
            return Bitmap(width, height, PixelFormat.Undefined);
        }

        public void Draw(System.Drawing.Graphics g, Rectangle bounds)
        {
            drawing = true;
            width = bounds.Width;
            height = bounds.Height;
            Graphics3D.Graphics = g;
            try
            {
                g.SmoothingMode = Aspect.SmoothingMode;
                BeforeDraw?.Invoke(Sender, Graphics3D);
                Panel.Brush.Fill(g, bounds);
                Panel.Bevel.Draw(g, bounds);
                Rectangle r = InsideMargins(bounds);
                r = DrawHeader(g, r);
                r = LayoutLegend(g, r, out Rectangle legendRect);
                Layout(r);

                var back = Walls.Back;
                if (back.Visible && !back.Transparent)
                    back.Brush.Fill(g, ChartRect);

                BeforeDrawSeries?.Invoke(Sender, Graphics3D);
                if (Axes.DrawBehind)
                    DrawAxes();
                foreach (var tool in Tools.Active)
                    tool.Draw(Graphics3D, true);
                foreach (Series series in Series)
                    if (series.Active)
                    {
                        Graphics3D.ClipRectangle(Rectangle.Inflate(ChartRect, 1, 1));
                        series.DrawSeries(Graphics3D);
                        Graphics3D.UnClip();
                    }
                if (!Axes.DrawBehind)
                    DrawAxes();
                if (back.Visible && back.Pen.Visible)
                    using (var pen = back.Pen.CreatePen())
                        g.DrawRectangle(pen, ChartRect);
                foreach (var tool in Tools.Active)
                    tool.Draw(Graphics3D, false);
                DrawLegend(g, legendRect);
                AfterDraw?.Invoke(Sender, Graphics3D);
            }
            finally
            {
                Graphics3D.Graphics = null;
                drawing = false;
            }
        }

        private Rectangle InsideMargins(Rectangle bounds)
        {
            bool pixels = Panel.MarginUnits == PanelMarginUnits.Pixels;
            int left = (int)(pixels ? Panel.MarginLeft : bounds.Width * Panel.MarginLeft / 100);
            int right = (int)(pixels ? Panel.MarginRight : bounds.Width * Panel.MarginRight / 100);
            int top = (int)(pixels ? Panel.MarginTop : bounds.Height * Panel.MarginTop / 100);
            int bottom = (int)(pixels ? Panel.MarginBottom : bounds.Height * Panel.MarginBottom / 100);
            return Rectangle.FromLTRB(bounds.Left + left, bounds.Top + top, Math.Max(bounds.Left + left + 1, bounds.Right - right), Math.Max(bounds.Top + top + 1, bounds.Bottom - bottom));
        }

        private Rectangle DrawHeader(System.Drawing.Graphics g, Rectangle r)
        {
            if (!Header.Visible || string.IsNullOrEmpty(Header.Text))
                return r;
            using (var font = Header.Font.CreateFont())
            using (var brush = new SolidBrush(Header.Font.Color))
            {
                SizeF s = g.MeasureString(Header.Text, font);
                g.DrawString(Header.Text, font, brush, r.Left + (r.Width - s.Width) / 2, r.Top);
                return Rectangle.FromLTRB(r.Left, r.Top + (int)Math.Ceiling(s.Height) + 2, r.Right, r.Bottom);
            }
        }

        private IEnumerable<Series> LegendSeries
        {
            get { return Series.Cast<Series>().Where(s => s.Active && s.ShowInLegend); }
        }

        private Rectangle LayoutLegend(System.Drawing.Graphics g, Rectangle r, out Rectangle legendRect)
        {
            legendRect = Rectangle.Empty;
            // Palette hides the legend here, and every other style lists one item per active
            // series, by title. In TeeChart, Values instead lists each point of a series and
            // Palette shows a colour palette.
            if (!Legend.Visible || Legend.LegendStyle == LegendStyles.Palette || !LegendSeries.Any())
                return r;
            var sizes = LegendSeries.Select(s => Graphics3D.MeasureString(Legend.Font, s.Title ?? "")).ToList();
            int itemHeight = (int)Math.Ceiling(sizes.Max(s => s.Height)) + 2;
            int symbol = itemHeight;
            if (Legend.Alignment == LegendAlignments.Bottom || Legend.Alignment == LegendAlignments.Top)
            {
                int w = sizes.Sum(s => (int)Math.Ceiling(s.Width) + symbol + 8);
                int x = r.Left + Math.Max(0, (r.Width - w) / 2);
                legendRect = Legend.Alignment == LegendAlignments.Bottom
                    ? new Rectangle(x, r.Bottom - itemHeight, Math.Min(w, r.Width), itemHeight)
                    : new Rectangle(x, r.Top, Math.Min(w, r.Width), itemHeight);
                return Legend.Alignment == LegendAlignments.Bottom
                    ? Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom - itemHeight - 4)
                    : Rectangle.FromLTRB(r.Left, r.Top + itemHeight + 4, r.Right, r.Bottom);
            }
            int width = (int)Math.Ceiling(sizes.Max(s => s.Width)) + symbol + 8;
            int heightAll = itemHeight * sizes.Count + 4;
            legendRect = Legend.Alignment == LegendAlignments.Left
                ? new Rectangle(r.Left, r.Top, width, heightAll)
                : new Rectangle(r.Right - width, r.Top, width, heightAll);
            return Legend.Alignment == LegendAlignments.Left
                ? Rectangle.FromLTRB(r.Left + width + 4, r.Top, r.Right, r.Bottom)
                : Rectangle.FromLTRB(r.Left, r.Top, r.Right - width - 4, r.Bottom);
        }

        private void DrawLegend(System.Drawing.Graphics g, Rectangle legendRect)
        {
            if (legendRect.IsEmpty)
                return;
            if (!Legend.Transparent)
                using (var back = new SolidBrush(Color.White))
                    g.FillRectangle(back, legendRect);
            if (Legend.Pen.Visible)
                using (var pen = Legend.Pen.CreatePen())
                    g.DrawRectangle(pen, legendRect);
            bool horizontal = Legend.Alignment == LegendAlignments.Bottom || Legend.Alignment == LegendAlignments.Top;
            int x = legendRect.Left + 2, y = legendRect.Top + 2;
            using (var font = Legend.Font.CreateFont())
            using (var textBrush = new SolidBrush(Legend.Font.Color))
                foreach (var series in LegendSeries)
                {
                    SizeF s = g.MeasureString(series.Title ?? "", font);
                    int size = (int)Math.Ceiling(s.Height);
                    using (var symbol = new SolidBrush(series.Color))
                        g.FillRectangle(symbol, x, y + 2, size - 4, size - 4);
                    g.DrawString(series.Title ?? "", font, textBrush, x + size, y);
                    if (horizontal)
                        x += size + (int)Math.Ceiling(s.Width) + 8;
                    else
                        y += size + 2;
                }
        }

        /// <summary>The axes that are drawn: the left and bottom ones, and any other that a series uses.</summary>
        private IEnumerable<Axis> DrawnAxes
        {
            get
            {
                return Axes.All.Where(a => a.Visible && (a == Axes.Left || a == Axes.Bottom || a.Series.Any()));
            }
        }

        /// <summary>Works out the axis ranges and the plot area left after the room the axes need.</summary>
        private void Layout(Rectangle r)
        {
            foreach (var axis in Axes.All)
                axis.AdjustMaxMin();
            ChartRect = r;
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (var axis in Axes.All)
                    axis.SetPlace(ChartRect);
                int left = 0, right = 0, top = 0, bottom = 0;
                foreach (var axis in DrawnAxes)
                {
                    int size = axis.SizeNeeded(Graphics3D);
                    if (axis.Horizontal)
                    {
                        if (axis.OtherSide) top = Math.Max(top, size);
                        else bottom = Math.Max(bottom, size);
                    }
                    else if (axis.OtherSide)
                        right = Math.Max(right, size);
                    else
                        left = Math.Max(left, size);
                }
                ChartRect = Rectangle.FromLTRB(r.Left + left, r.Top + top, Math.Max(r.Left + left + 1, r.Right - right), Math.Max(r.Top + top + 1, r.Bottom - bottom));
            }
            foreach (var axis in Axes.All)
                axis.SetPlace(ChartRect);
        }

        private void DrawAxes()
        {
            foreach (var axis in DrawnAxes)
                axis.DrawGrid(Graphics3D);
            foreach (var axis in DrawnAxes)
                axis.DrawAxis(Graphics3D);
        }

        internal void Invalidate()
        {
            Parent?.Invalidate();
        }
    }

    /// <summary>
    /// The WinForms chart control: it shows its Chart, drawn at the control's size, and passes
    /// mouse drags to the chart's tools.
    /// </summary>
    public class TChart : Control
    {
        public TChart()
        {
            Chart = new Chart { Parent = this };
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [Browsable(false)]
        public Chart Chart { get; private set; }

        public Axes Axes
        {
            get { return Chart.Axes; }
        }

        public SeriesCollection Series
        {
            get { return Chart.Series; }
        }

        public ToolsCollection Tools
        {
            get { return Chart.Tools; }
        }

        public Legend Legend
        {
            get { return Chart.Legend; }
        }

        public Title Header
        {
            get { return Chart.Header; }
        }

        public Walls Walls
        {
            get { return Chart.Walls; }
        }

        public ChartPanel Panel
        {
            get { return Chart.Panel; }
        }

        public Aspect Aspect
        {
            get { return Chart.Aspect; }
        }

        public Zoom Zoom
        {
            get { return Chart.Zoom; }
        }

        public Scroll Panning
        {
            get { return Chart.Panning; }
        }

        public Graphics3D Graphics3D
        {
            get { return Chart.Graphics3D; }
        }

        public event PaintChartEventHandler BeforeDrawSeries
        {
            add { Chart.BeforeDrawSeries += value; }
            remove { Chart.BeforeDrawSeries -= value; }
        }

        public event PaintChartEventHandler AfterDraw
        {
            add { Chart.AfterDraw += value; }
            remove { Chart.AfterDraw -= value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Chart.Draw(e.Graphics, ClientRectangle);
        }

        private Tool dragTool;

        /// <summary>
        /// Only the chart's tools see the mouse here, the last-added active one first. TeeChart's
        /// own zoom by dragging and its panning, which Zoom.Allow and Panning.Allow switch on
        /// there, don't happen in this stub whatever those are set to.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragTool = Chart.Tools.Active.Reverse().FirstOrDefault(t => t.MouseDown(e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragTool != null)
            {
                dragTool.MouseMove(e);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragTool != null)
            {
                dragTool.MouseUp(e);
                dragTool = null;
                Invalidate();
            }
        }
    }
}
