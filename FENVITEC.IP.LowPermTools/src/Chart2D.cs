/*
 * Draws an X-Y line chart on a Windows Forms control with GDI+. The control holds one settings
 * object each for the area colours, grid, labels, title, axes, legend and data. OnPaint reads all
 * of them on every repaint. It fills the background, sizes the margins from the fonts, and maps
 * data values into the plot rectangle. It then draws the grid, ticks, border, title and labels,
 * draws each series clipped to the plot, and draws the legend last. The pens and brushes are
 * created and disposed inside each drawing step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FENVITEC.IP.LowPermTools
{
    /// <summary>
    /// X-Y line chart control used by the storage and recovery graphs: a title, axis labels, a
    /// grid at the ticks, one polyline with symbols per data series, and a legend, drawn with GDI+.
    /// </summary>
    public class Chart2D : UserControl
    {
        private ChartArea c2ChartArea = new ChartArea();
        private DataCollection c2DataCollection = new DataCollection();
        private Grid c2Grid = new Grid();
        private ChartLabels c2Label = new ChartLabels();
        private Legend c2Legend = new Legend();
        private ChartTitle c2Title = new ChartTitle();
        private XAxis c2XAxis = new XAxis();
        private YAxis c2YAxis = new YAxis();
        private Y2Axis c2Y2Axis = new Y2Axis();

        public Chart2D()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer means every pixel
            // comes from OnPaint through an off-screen buffer, so the chart does not flicker.
            // ResizeRedraw makes a resize repaint the whole control, so the margins and scaling
            // are recomputed for the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Content serialization makes the designer write out the properties inside each settings
        /// object rather than replacing the object, so colours, fonts and limits set at design time
        /// are kept in the form's code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartArea C2ChartArea { get { return c2ChartArea; } set { c2ChartArea = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataCollection C2DataCollection { get { return c2DataCollection; } set { c2DataCollection = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Grid C2Grid { get { return c2Grid; } set { c2Grid = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartLabels C2Label { get { return c2Label; } set { c2Label = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Legend C2Legend { get { return c2Legend; } set { c2Legend = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartTitle C2Title { get { return c2Title; } set { c2Title = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XAxis C2XAxis { get { return c2XAxis; } set { c2XAxis = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public YAxis C2YAxis { get { return c2YAxis; } set { c2YAxis = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Y2Axis C2Y2Axis { get { return c2Y2Axis; } set { c2Y2Axis = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One is subtracted because DrawRectangle draws one pixel past the given width and
            // height; without it the right and bottom border lines would fall outside the control.
            Rectangle chart = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush b = new SolidBrush(C2ChartArea.ChartBackColor)) g.FillRectangle(b, chart);
            using (Pen p = new Pen(C2ChartArea.ChartBorderColor)) g.DrawRectangle(p, chart);

            float xMin = C2XAxis.XLimMin, xMax = C2XAxis.XLimMax, yMin = C2YAxis.YLimMin, yMax = C2YAxis.YLimMax;
            // An empty or inverted range would make px and py divide by zero or flip the axes, so
            // painting stops once the background and border are drawn.
            if (xMax <= xMin || yMax <= yMin) return;

            // Margins leave room for the title, the tick labels and the axis labels.
            SizeF tick = g.MeasureString(FormatTick(Math.Max(Math.Abs(yMin), Math.Abs(yMax)), C2YAxis.YTick) + "0", C2Label.TickFont);
            // The tick size measured above sets the left margin from the longest Y tick label plus
            // one extra digit of slack. For example, with limits 0 to 10 and step 2 it measures
            // "100". The X label height and the tick height add up to the bottom margin.
            float labelH = C2Label.LabelFont.GetHeight(g);
            float left = 10 + labelH + tick.Width;
            float top = 10 + C2Title.TitleFont.GetHeight(g) + 5;
            float bottom = 10 + labelH + tick.Height + 5;
            // The right margin is a fixed 20 pixels. Math.Max keeps the plot at least one pixel in
            // each direction, so the scale factors stay finite on a tiny control.
            RectangleF plot = new RectangleF(left, top, Math.Max(1, Width - left - 20), Math.Max(1, Height - top - bottom));

            using (Brush b = new SolidBrush(C2ChartArea.PlotBackColor)) g.FillRectangle(b, plot);

            // Linear maps from data to pixels. With x from 0 to 10, plot.X of 50 and a width of
            // 200, x = 5 maps to 150. py subtracts from plot.Bottom because screen y grows
            // downward, so yMin lands on the bottom edge and yMax on the top edge.
            Func<float, float> px = x => plot.X + (x - xMin) / (xMax - xMin) * plot.Width;
            Func<float, float> py = y => plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height;

            using (Pen grid = new Pen(C2Grid.GridColor, C2Grid.GridThickness) { DashStyle = C2Grid.GridPattern })
            using (Brush tickBrush = new SolidBrush(C2Label.TickFontColor))
            {
                // Ticks start at the axis minimum itself, not at a rounded multiple of the step,
                // so round labels need round limits.
                foreach (float x in Ticks(xMin, xMax, C2XAxis.XTick))
                {
                    if (C2Grid.IsXGrid) g.DrawLine(grid, px(x), plot.Top, px(x), plot.Bottom);
                    string s = FormatTick(x, C2XAxis.XTick);
                    SizeF size = g.MeasureString(s, C2Label.TickFont);
                    // Each X label is centred under its tick, 3 pixels below the plot.
                    g.DrawString(s, C2Label.TickFont, tickBrush, px(x) - size.Width / 2, plot.Bottom + 3);
                }
                foreach (float y in Ticks(yMin, yMax, C2YAxis.YTick))
                {
                    if (C2Grid.IsYGrid) g.DrawLine(grid, plot.Left, py(y), plot.Right, py(y));
                    string s = FormatTick(y, C2YAxis.YTick);
                    SizeF size = g.MeasureString(s, C2Label.TickFont);
                    g.DrawString(s, C2Label.TickFont, tickBrush, plot.Left - size.Width - 3, py(y) - size.Height / 2);
                }
            }
            // The plot border is drawn after the grid so that grid lines do not cover it.
            using (Pen p = new Pen(C2ChartArea.PlotBorderColor)) g.DrawRectangle(p, plot.X, plot.Y, plot.Width, plot.Height);

            using (Brush b = new SolidBrush(C2Title.TitleFontColor))
            {
                SizeF size = g.MeasureString(C2Title.Title, C2Title.TitleFont);
                // The title is centred over the plot rather than over the whole control, 8 pixels
                // from the top.
                g.DrawString(C2Title.Title, C2Title.TitleFont, b, plot.X + (plot.Width - size.Width) / 2, 8);
            }
            using (Brush b = new SolidBrush(C2Label.LabelFontColor))
            {
                SizeF size = g.MeasureString(C2Label.XLabel, C2Label.LabelFont);
                g.DrawString(C2Label.XLabel, C2Label.LabelFont, b, plot.X + (plot.Width - size.Width) / 2, Height - 10 - labelH);
                size = g.MeasureString(C2Label.YLabel, C2Label.LabelFont);
                GraphicsState state = g.Save();
                // The origin moves to x = 8 and half the text width below the plot's vertical
                // centre. After the -90 degree rotation the text runs upward from there, so it
                // ends up centred. For example, with plot.Y 30, height 200 and text width 60, the
                // origin is at 160 and the text spans 160 up to 100, centred on 130.
                g.TranslateTransform(8, plot.Y + (plot.Height + size.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(C2Label.YLabel, C2Label.LabelFont, b, 0, 0);
                g.Restore(state);
            }

            GraphicsState clip = g.Save();
            // Clipping keeps lines and symbols that fall outside the axis limits from spilling
            // into the margins. The Restore below removes the clip before the legend is drawn.
            g.SetClip(plot);
            foreach (DataSeries ds in C2DataCollection.DataSeriesList)
            {
                // Points are kept in data units and converted to pixels on each paint, so changing
                // the limits needs only a repaint.
                PointF[] pts = ds.PointList.ConvertAll(pt => new PointF(px(pt.X), py(pt.Y))).ToArray();
                using (Pen pen = ds.LineStyle.CreatePen())
                {
                    // DrawLines needs at least two points, so a one-point series shows only its
                    // symbol.
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                }
                foreach (PointF pt in pts)
                {
                    ds.SymbolStyle.Draw(g, pt);
                }
            }
            g.Restore(clip);

            if (C2Legend.IsLegendVisible)
            {
                C2Legend.Draw(g, plot, C2DataCollection);
            }
        }

        private static IEnumerable<float> Ticks(float min, float max, float step)
        {
            // A step of zero or less yields no ticks, which also keeps the loop from running
            // forever.
            if (step <= 0) yield break;
            // The 1e-4 lets a float ratio that is just under a whole number still count its last
            // tick. With 0 to 10 and step 2 this gives n = 5 and ticks 0 to 10; with 0 to 9 it
            // gives n = 4, so the last tick is 8.
            int n = (int)Math.Floor((max - min) / step + 1e-4);
            for (int i = 0; i <= n; i++)
            {
                yield return min + i * step;
            }
        }

        private static string FormatTick(float value, float step)
        {
            // Steps of 1 or more, and non-positive steps, get no decimals. Smaller steps get
            // ceiling(-log10(step)) decimals, capped at 6; for example 0.1 gives 1 and 0.05 gives
            // 2. The -1e-6 stops float noise such as 1.0000001 from rounding up to an extra digit.
            int decimals = step >= 1 || step <= 0 ? 0 : Math.Min(6, (int)Math.Ceiling(-Math.Log10(step) - 1e-6));
            return value.ToString("F" + decimals);
        }
    }

    public class ChartArea
    {
        /// <summary>
        /// The chart's back and border colours both default to the control colour, so the outer
        /// border does not show unless one of them is changed.
        /// </summary>
        public Color ChartBackColor { get; set; } = SystemColors.Control;
        public Color ChartBorderColor { get; set; } = SystemColors.Control;
        public Color PlotBackColor { get; set; } = Color.White;
        public Color PlotBorderColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        public Color GridColor { get; set; } = Color.LightGray;
        public DashStyle GridPattern { get; set; } = DashStyle.Solid;
        public float GridThickness { get; set; } = 1f;
        public bool IsXGrid { get; set; } = true;
        public bool IsYGrid { get; set; } = true;
    }

    public class ChartLabels
    {
        public Font LabelFont { get; set; } = new Font("Arial", 10f);
        public Color LabelFontColor { get; set; } = Color.Black;
        public Font TickFont { get; set; } = new Font("Arial", 8f);
        public Color TickFontColor { get; set; } = Color.Black;
        public string XLabel { get; set; } = "X Axis";
        public string YLabel { get; set; } = "Y Axis";
        public string Y2Label { get; set; } = "Y2 Axis";
    }

    public class ChartTitle
    {
        public string Title { get; set; } = "Title";
        public Font TitleFont { get; set; } = new Font("Arial", 12f);
        public Color TitleFontColor { get; set; } = Color.Black;
    }

    public class XAxis
    {
        public float XLimMin { get; set; } = 0f;
        public float XLimMax { get; set; } = 10f;
        public float XTick { get; set; } = 2f;
    }

    public class YAxis
    {
        public float YLimMin { get; set; } = 0f;
        public float YLimMax { get; set; } = 10f;
        public float YTick { get; set; } = 2f;
    }

    /// <summary>
    /// The right-hand axis; its callers keep it switched off.
    /// </summary>
    public class Y2Axis
    {
        public bool IsY2Axis { get; set; }
        public float Y2LimMin { get; set; } = 0f;
        public float Y2LimMax { get; set; } = 100f;
        public float Y2Tick { get; set; } = 20f;
    }

    public class Legend
    {
        public enum LegendPositionEnum
        {
            BottomLeft,
            BottomRight
        }

        public bool IsBorderVisible { get; set; } = true;
        /// <summary>
        /// Defaults to false, so the legend is hidden until a caller turns it on.
        /// </summary>
        public bool IsLegendVisible { get; set; }
        public Color LegendBackColor { get; set; } = Color.White;
        public Color LegendBorderColor { get; set; } = Color.Black;
        public Font LegendFont { get; set; } = new Font("Arial", 8f);
        public LegendPositionEnum LegendPosition { get; set; } = LegendPositionEnum.BottomRight;
        public Color TextColor { get; set; } = Color.Black;

        /// <summary>
        /// One row per series, a line and symbol sample then the name, in a box at the chosen
        /// corner of the plot area.
        /// </summary>
        internal void Draw(Graphics g, RectangleF plot, DataCollection dc)
        {
            // With no series there is nothing to list, so no empty box is drawn.
            if (dc.DataSeriesList.Count == 0) return;
            float rowH = LegendFont.GetHeight(g) + 4, sample = 30, width = 0;
            foreach (DataSeries ds in dc.DataSeriesList)
            {
                width = Math.Max(width, g.MeasureString(ds.SeriesName ?? "", LegendFont).Width);
            }
            // The width is the 30-pixel sample plus the widest name plus 15 pixels of padding (5
            // on the left, 5 between, 5 on the right). The height is the row count times rowH plus
            // 3 pixels above and below. For example, two rows with a 12-pixel font give 2 × 16 + 6
            // = 38.
            SizeF box = new SizeF(sample + width + 15, rowH * dc.DataSeriesList.Count + 6);
            // The box sits 10 pixels in from the chosen side and from the bottom of the plot.
            float x = LegendPosition == LegendPositionEnum.BottomLeft ? plot.Left + 10 : plot.Right - box.Width - 10;
            RectangleF r = new RectangleF(x, plot.Bottom - box.Height - 10, box.Width, box.Height);
            using (Brush b = new SolidBrush(LegendBackColor)) g.FillRectangle(b, r);
            if (IsBorderVisible)
            {
                using (Pen p = new Pen(LegendBorderColor)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            }
            // y starts at the vertical middle of the first row. Each sample line and symbol is
            // drawn on it, and the text is moved up by half a row.
            float y = r.Y + 3 + rowH / 2;
            using (Brush text = new SolidBrush(TextColor))
            {
                foreach (DataSeries ds in dc.DataSeriesList)
                {
                    using (Pen pen = ds.LineStyle.CreatePen()) g.DrawLine(pen, r.X + 5, y, r.X + 5 + sample, y);
                    // The symbol is placed at the middle of the line sample so the legend matches
                    // how the series is drawn.
                    ds.SymbolStyle.Draw(g, new PointF(r.X + 5 + sample / 2, y));
                    g.DrawString(ds.SeriesName ?? "", LegendFont, text, r.X + 10 + sample, y - rowH / 2 + 2);
                    y += rowH;
                }
            }
        }
    }

    public class DataCollection
    {
        public int DataSeriesIndex { get; set; }
        /// <summary>
        /// An untyped list: the paint code and the legend cast each element to DataSeries, so
        /// anything else in the list throws an InvalidCastException on paint.
        /// </summary>
        public ArrayList DataSeriesList { get; set; } = new ArrayList();

        public void Add(DataSeries ds)
        {
            DataSeriesList.Add(ds);
            // DataSeriesIndex becomes the new count, so it is 1 after the first Add.
            DataSeriesIndex = DataSeriesList.Count;
        }
    }

    public class DataSeries
    {
        /// <summary>
        /// Kept in data coordinates; code outside the assembly fills it through AddPoint.
        /// </summary>
        internal List<PointF> PointList = new List<PointF>();

        public string SeriesName { get; set; }
        public bool IsY2Data { get; set; }
        public LineStyle LineStyle { get; set; } = new LineStyle();
        public SymbolStyle SymbolStyle { get; set; } = new SymbolStyle();

        public void AddPoint(PointF pt)
        {
            PointList.Add(pt);
        }
    }

    public class LineStyle
    {
        public enum PlotLinesMethodEnum
        {
            Normal
        }

        public Color LineColor { get; set; } = Color.Black;
        public float Thickness { get; set; } = 1f;
        public DashStyle Pattern { get; set; } = DashStyle.Solid;
        public PlotLinesMethodEnum PlotMethod { get; set; }

        /// <summary>
        /// Each call makes a new Pen that the caller owns; both callers dispose it with using.
        /// </summary>
        internal Pen CreatePen()
        {
            return new Pen(LineColor, Thickness) { DashStyle = Pattern };
        }
    }

    public class SymbolStyle
    {
        public enum SymbolTypeEnum
        {
            NoSymbol,
            Filled_Diamond
        }

        public SymbolTypeEnum SymbolType { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public Color FillColor { get; set; } = Color.White;
        public float BorderThickness { get; set; } = 1f;

        internal void Draw(Graphics g, PointF pt)
        {
            // Any symbol type other than Filled_Diamond draws nothing, NoSymbol included.
            if (SymbolType != SymbolTypeEnum.Filled_Diamond) return;
            const float h = 4f;
            // Vertices lie 4 pixels above, right of, below and left of the point, giving a diamond
            // 8 pixels across.
            PointF[] diamond = { new PointF(pt.X, pt.Y - h), new PointF(pt.X + h, pt.Y), new PointF(pt.X, pt.Y + h), new PointF(pt.X - h, pt.Y) };
            // The fill is drawn first so that the outline stays on top of it.
            using (Brush b = new SolidBrush(FillColor)) g.FillPolygon(b, diamond);
            using (Pen p = new Pen(BorderColor, BorderThickness)) g.DrawPolygon(p, diamond);
        }
    }
}
