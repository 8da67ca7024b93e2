using System;
using Borland.Vcl;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Services.Interfaces.Drawing;

namespace FENVITEC.IP.MiscGraphics.Units
{
    /// <summary>Text and point markers as the program's plots draw them.</summary>
    public static partial class MiscGraphics
    {
        /// <summary>How near (in pixels, each way) a click must come to a point or line end to pick it.</summary>
        public const int PixcelSent = 3;

        /// <summary>
        /// Writes the text anchored at (x, y): justH "Left", "Center" or "Right" of the text, justV
        /// "Top", "Center" (or "Middle") or "Bottom" of it. Text of a rotated font (RotateFont)
        /// turns about the anchor.
        /// </summary>
        public static void PlotTextWithAlignment(ICanvas canvas, int x, int y, string justH, string justV, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            var c = (IPCanvas)canvas;
            TSize size = c.TextExtent(text);
            int dx = justH == "Center" ? size.cx / 2 : justH == "Right" ? size.cx : 0;
            int dy = justV == "Center" || justV == "Middle" ? size.cy / 2 : justV == "Bottom" ? size.cy : 0;
            if (c.Font.Orientation == 0)
            {
                c.TextOut(x - dx, y - dy, text);
                return;
            }
            double angle = c.Font.Orientation / 10.0 * Math.PI / 180;
            int ox = (int)Math.Round(-dx * Math.Cos(angle) - dy * Math.Sin(angle));
            int oy = (int)Math.Round(dx * Math.Sin(angle) - dy * Math.Cos(angle));
            c.DrawRotatedText(c.Font.Orientation / 10, text, x + ox, y + oy);
        }

        /// <summary>Turns the text written after it anticlockwise by the angle in degrees.</summary>
        public static void RotateFont(ICanvas canvas, int angle)
        {
            canvas.RotateFont(angle);
        }

        /// <summary>
        /// Draws a point marker of that size centred on (x, y) with the canvas's pen and brush
        /// (a clear brush leaves it empty). Styles: 1 diamond, 2 star, 3 hexagon, 4 triangle,
        /// 5 square, 10 empty square, 11 empty triangle, 12 cross; any other a dot.
        /// </summary>
        public static void PlotAPoint(IPCanvas canvas, int x, int y, int size, int style, bool hardCopy)
        {
            int r = Math.Max(1, size);
            switch (style)
            {
                case 1:
                    canvas.Polygon(new[] { new TPoint(x, y - r), new TPoint(x + r, y), new TPoint(x, y + r), new TPoint(x - r, y) });
                    break;
                case 2:
                    canvas.Polygon(Star(x, y, r));
                    break;
                case 3:
                    canvas.Polygon(Regular(x, y, r, 6, 0));
                    break;
                case 4:
                    canvas.Polygon(Regular(x, y, r, 3, 90));
                    break;
                case 5:
                    canvas.Polygon(new[] { new TPoint(x - r, y - r), new TPoint(x + r, y - r), new TPoint(x + r, y + r), new TPoint(x - r, y + r) });
                    break;
                case 10:
                case 11:
                    var fill = canvas.Brush.Style;
                    canvas.Brush.Style = AppConstants.Gdi.BrushStyle.bsClear;
                    PlotAPoint(canvas, x, y, size, style == 10 ? 5 : 4, hardCopy);
                    canvas.Brush.Style = fill;
                    break;
                case 12:
                    canvas.MoveTo(x - r, y);
                    canvas.LineTo(x + r + 1, y);
                    canvas.MoveTo(x, y - r);
                    canvas.LineTo(x, y + r + 1);
                    break;
                default:
                    var box = new System.Drawing.RectangleF(x - r, y - r, 2 * r, 2 * r);
                    if (canvas.Brush.Style != AppConstants.Gdi.BrushStyle.bsClear)
                        canvas.FillEllipse(canvas.Brush.DotNetBrush, box);
                    if (canvas.Pen.Style != TPenStyle.psClear)
                        canvas.DrawEllipse(canvas.Pen.DotNetPen, box);
                    break;
            }
        }

        private static TPoint[] Regular(int x, int y, int r, int corners, double startDegrees)
        {
            var points = new TPoint[corners];
            for (int i = 0; i < corners; i++)
            {
                double a = (startDegrees + i * 360.0 / corners) * Math.PI / 180;
                points[i] = new TPoint(x + (int)Math.Round(r * Math.Cos(a)), y - (int)Math.Round(r * Math.Sin(a)));
            }
            return points;
        }

        private static TPoint[] Star(int x, int y, int r)
        {
            var points = new TPoint[10];
            for (int i = 0; i < 10; i++)
            {
                double a = (90 + i * 36) * Math.PI / 180;
                double d = i % 2 == 0 ? r : r * 0.4;
                points[i] = new TPoint(x + (int)Math.Round(d * Math.Cos(a)), y - (int)Math.Round(d * Math.Sin(a)));
            }
            return points;
        }
    }
}
