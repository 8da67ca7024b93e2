using System.Drawing;
using Borland.Vcl;
using FENVITEC.IP.Kernel.GDITCanvas;

namespace FENVITEC.IP.Services.Interfaces.Drawing
{
    /// <summary>
    /// The VCL-style drawing calls that the plots make on a canvas (ICanvas), with the canvas's
    /// own pen, brush and font. The program's canvases are IPCanvas (the GDI+ TCanvas of 060), so
    /// each call draws through that interface.
    /// </summary>
    public static class CanvasCalls
    {
        public static void MoveTo(this ICanvas canvas, int x, int y)
        {
            ((IPCanvas)canvas).PenPos = new TPoint(x, y);
        }

        /// <summary>A line with the pen from the pen position to (x, y), which becomes the pen position.</summary>
        public static void LineTo(this ICanvas canvas, int x, int y)
        {
            var c = (IPCanvas)canvas;
            if (c.Pen.Style != TPenStyle.psClear)
                c.DrawLine(c.Pen.DotNetPen, c.PenPos.X, c.PenPos.Y, x, y);
            c.PenPos = new TPoint(x, y);
        }

        /// <summary>Fills the rectangle with the brush and outlines it with the pen; right and bottom lie just outside it.</summary>
        public static void Rectangle(this ICanvas canvas, int left, int top, int right, int bottom)
        {
            var c = (IPCanvas)canvas;
            if (right <= left || bottom <= top)
                return;
            if (c.Brush.Style != AppConstants.Gdi.BrushStyle.bsClear)
                c.FillRectangle(c.Brush.DotNetBrush, left, top, right - left, bottom - top);
            if (c.Pen.Style != TPenStyle.psClear)
                c.DrawRectangle(c.Pen.DotNetPen, left, top, right - left - 1, bottom - top - 1);
        }

        public static int TextWidth(this ICanvas canvas, string text)
        {
            return ((IPCanvas)canvas).TextExtent(text).cx;
        }

        public static int TextHeight(this ICanvas canvas, string text)
        {
            return ((IPCanvas)canvas).TextExtent(text).cy;
        }

        /// <summary>Turns the text written after it anticlockwise by the angle in degrees (Font.Orientation, in tenths).</summary>
        public static void RotateFont(this ICanvas canvas, int angle)
        {
            ((IPCanvas)canvas).Font.Orientation = angle * 10;
        }

        /// <summary>Writes the text turned anticlockwise by the angle in degrees about (x, y).</summary>
        public static void DrawRotatedText(this ICanvas canvas, int angle, string text, int x, int y)
        {
            ((IPCanvas)canvas).DrawRotatedTextWithLimits(angle, text, x, y, new System.Drawing.Rectangle(-32768, -32768, 65536, 65536));
        }

        /// <summary>Draws the picture stretched over the rectangle.</summary>
        public static void StretchDraw(this ICanvas canvas, System.Drawing.Rectangle rectangle, Image picture)
        {
            if (picture != null)
                ((IPCanvas)canvas).DrawImage(picture, rectangle);
        }
    }
}
