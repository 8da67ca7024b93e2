// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart.Drawing): the pens, brushes,
// fonts and the drawing surface that the charts of 032 and 064 use, over System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    /// <summary>
    /// Pens, brushes, fonts, bevels and a drawing surface over System.Drawing, all flat. Unlike
    /// TeeChart's Graphics3D, this one takes a z coordinate in MoveTo and LineTo but ignores it, so
    /// nothing is given depth.
    /// </summary>
    public enum BevelStyles
    {
        None,
        Lowered,
        Raised
    }

    /// <summary>A point in axis values (not pixels).</summary>
    public struct PointDouble
    {
        public double X;
        public double Y;

        public PointDouble(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class Gradient
    {
        public bool Visible { get; set; }
        public Color StartColor { get; set; } = Color.White;
        public Color MiddleColor { get; set; } = Color.Empty;
        public Color EndColor { get; set; } = Color.White;

        /// <summary>Fills the rectangle top to bottom from StartColor through MiddleColor to EndColor.</summary>
        internal void Fill(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (var brush = new LinearGradientBrush(r, StartColor, EndColor, LinearGradientMode.Vertical))
            {
                if (MiddleColor != Color.Empty)
                    brush.InterpolationColors = new ColorBlend { Colors = new[] { StartColor, MiddleColor, EndColor }, Positions = new[] { 0f, 0.5f, 1f } };
                g.FillRectangle(brush, r);
            }
        }
    }

    public class ChartPen : ICloneable
    {
        public ChartPen()
        {
        }

        public ChartPen(Color color)
        {
            Color = color;
        }

        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Black;
        public int Width { get; set; } = 1;
        public DashStyle Style { get; set; } = DashStyle.Solid;
        public float[] DashPattern { get; set; }

        public object Clone()
        {
            var copy = (ChartPen)MemberwiseClone();
            copy.DashPattern = DashPattern == null ? null : (float[])DashPattern.Clone();
            return copy;
        }

        internal Pen CreatePen()
        {
            var pen = new Pen(Color, Math.Max(1, Width));
            if (Style == DashStyle.Custom && DashPattern != null && DashPattern.Length > 0)
                pen.DashPattern = DashPattern;
            else if (Style != DashStyle.Custom)
                pen.DashStyle = Style;
            return pen;
        }
    }

    public class ChartBrush
    {
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.White;
        public Gradient Gradient { get; } = new Gradient();

        internal void Fill(Graphics g, Rectangle r)
        {
            if (!Visible)
                return;
            if (Gradient.Visible)
                Gradient.Fill(g, r);
            else
                using (var brush = new SolidBrush(Color))
                    g.FillRectangle(brush, r);
        }
    }

    public class ChartFont
    {
        private float size = 8;

        public string Name { get; set; } = "Tahoma";

        public int Size
        {
            get { return (int)Math.Round(size); }
            set { size = value; }
        }

        public float SizeFloat
        {
            get { return size; }
            set { size = value; }
        }

        public bool Bold { get; set; }

        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };

        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; }
        }

        internal Font CreateFont()
        {
            return new Font(Name, size > 0 ? size : 8, Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
        }
    }

    public class Bevel
    {
        public BevelStyles Inner { get; set; } = BevelStyles.None;
        public BevelStyles Outer { get; set; } = BevelStyles.Raised;

        internal void Draw(Graphics g, Rectangle r)
        {
            DrawOne(g, r, Outer);
            DrawOne(g, Rectangle.Inflate(r, -1, -1), Inner);
        }

        private static void DrawOne(Graphics g, Rectangle r, BevelStyles style)
        {
            if (style == BevelStyles.None)
                return;
            Color light = style == BevelStyles.Raised ? Color.White : Color.Gray;
            Color dark = style == BevelStyles.Raised ? Color.Gray : Color.White;
            using (var lightPen = new Pen(light))
            using (var darkPen = new Pen(dark))
            {
                g.DrawLine(lightPen, r.Left, r.Top, r.Right - 1, r.Top);
                g.DrawLine(lightPen, r.Left, r.Top, r.Left, r.Bottom - 1);
                g.DrawLine(darkPen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(darkPen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
        }
    }

    public class Shadow
    {
        public bool Visible { get; set; }
    }

    /// <summary>
    /// The drawing surface of a chart while it draws (a GDI+ Graphics), with a current pen and a
    /// pen position for MoveTo/LineTo. Outside a draw it still measures text.
    /// </summary>
    public class Graphics3D
    {
        private static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        private Point penPosition;

        internal Graphics3D(Chart chart)
        {
            Chart = chart;
        }

        public Chart Chart { get; private set; }

        /// <summary>The GDI+ surface of the draw in progress, or null between draws.</summary>
        internal Graphics Graphics { get; set; }

        public ChartPen Pen { get; set; } = new ChartPen();

        public ChartBrush Brush { get; set; } = new ChartBrush();

        /// <summary>Horizontal centre of the chart's plot area, in pixels.</summary>
        public int ChartXCenter
        {
            get { return Chart.ChartRect.Left + Chart.ChartRect.Width / 2; }
        }

        /// <summary>Vertical centre of the chart's plot area, in pixels.</summary>
        public int ChartYCenter
        {
            get { return Chart.ChartRect.Top + Chart.ChartRect.Height / 2; }
        }

        public float TextWidth(ChartFont font, string text)
        {
            return MeasureString(font, text).Width;
        }

        public float TextHeight(ChartFont font, string text)
        {
            return MeasureString(font, text).Height;
        }

        internal SizeF MeasureString(ChartFont font, string text)
        {
            using (var f = font.CreateFont())
            {
                if (Graphics != null)
                    return Graphics.MeasureString(text ?? "", f);
                lock (measureBitmap)
                    using (var g = System.Drawing.Graphics.FromImage(measureBitmap))
                        return g.MeasureString(text ?? "", f);
            }
        }

        public void MoveTo(int x, int y, int z)
        {
            penPosition = new Point(x, y);
        }

        public void LineTo(int x, int y, int z)
        {
            Line(penPosition.X, penPosition.Y, x, y);
            penPosition = new Point(x, y);
        }

        public void Line(int x0, int y0, int x1, int y1)
        {
            if (Graphics == null || Pen == null || !Pen.Visible)
                return;
            using (var pen = Pen.CreatePen())
                Graphics.DrawLine(pen, x0, y0, x1, y1);
        }

        public void Rectangle(Rectangle r)
        {
            if (Graphics == null)
                return;
            if (Brush != null && Brush.Visible)
                Brush.Fill(Graphics, r);
            if (Pen != null && Pen.Visible)
                using (var pen = Pen.CreatePen())
                    Graphics.DrawRectangle(pen, r);
        }

        public void TextOut(int x, int y, string text, ChartFont font)
        {
            if (Graphics == null)
                return;
            using (var f = font.CreateFont())
            using (var b = new SolidBrush(font.Color))
                Graphics.DrawString(text, f, b, x, y);
        }

        public void ClipRectangle(Rectangle r)
        {
            if (Graphics != null)
                Graphics.SetClip(r);
        }

        public void UnClip()
        {
            if (Graphics != null)
                Graphics.ResetClip();
        }
    }
}
