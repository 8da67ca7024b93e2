/*
 * Wraps one GDI+ Graphics behind a VCL-style canvas. Drawing through TextOut, Polygon, PolyLine,
 * FillRect and TextRect uses the canvas's own Pen, Brush and Font, and the GDI+ wrappers take the
 * caller's pens and brushes. Calls that draw text or lines move PenPos as a VCL canvas does. Only
 * a canvas made from a picture owns its Graphics and can write to a file. SetSizeInches, when
 * called before WriteToFile, sets the saved bitmap's resolution.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Borland.Vcl;
using FENVITEC.IP.Services.Interfaces.Drawing;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
    /// <summary>
    /// The canvas of the plots: VCL-style drawing with its pen, brush and font (TextOut,
    /// Polygon, FillRect ...) and GDI+ calls, all on one GDI+ surface: a Graphics given by the
    /// caller, the surface of a picture, or the one behind a VCL canvas.
    /// </summary>
    public class TCanvas : IPCanvas
    {
        /// <summary>
        /// Every call draws through this one surface, so clip, transform and rendering modes set by
        /// one call carry over to later calls.
        /// </summary>
        private readonly Graphics graphics;
        /// <summary>
        /// Null unless the canvas was made from a picture; WriteToFile needs it.
        /// </summary>
        private readonly Image image;
        /// <summary>
        /// True only for the picture constructor, which creates the Graphics itself; Dispose frees
        /// the Graphics only then.
        /// </summary>
        private readonly bool ownsGraphics;
        /// <summary>
        /// Both sizes stay 0 until SetSizeInches is called, and are used only to set the saved
        /// bitmap's resolution.
        /// </summary>
        private double widthInches;
        private double heightInches;

        /// <summary>
        /// The brush starts white (0xFFFFFF in VCL colour order). The font comes from the control
        /// when one is given, otherwise from the surface with the system default font name.
        /// </summary>
        public TCanvas(Graphics graphics, Control control)
        {
            this.graphics = graphics;
            Pen = new TIPPen();
            Brush = new TIPBrush { Color = (TColor)0xFFFFFF };
            Font = control != null ? new TIPFont(control) : new TIPFont(graphics) { Name = SystemFonts.DefaultFont.Name };
        }

        /// <summary>Draws on the picture, which must be a bitmap or a recording metafile.</summary>
        public TCanvas(Image image) : this(System.Drawing.Graphics.FromImage(image), null)
        {
            this.image = image;
            ownsGraphics = true;
        }

        /// <summary>Draws on the surface of a VCL canvas, starting with its pen, brush and font.</summary>
        public TCanvas(Borland.Vcl.TCanvas canvas, IntPtr referenceDevice) : this(canvas.Graphics, null)
        {
            // Copies the VCL canvas's current pen, brush and font, so drawing continues with them.
            Pen.CopyFrom(canvas.Pen);
            Brush.CopyFrom(canvas.Brush);
            Font.CopyFrom(canvas.Font);
        }

        /// <summary>The GDI+ surface drawn on.</summary>
        public Graphics Graphics
        {
            get { return graphics; }
        }

        public TIPPen Pen { get; set; }

        public TIPBrush Brush { get; set; }

        public TIPFont Font { get; set; }

        public TPoint PenPos { get; set; }

        /// <summary>
        /// Takes a monitor on the canvas object itself. It can be re-entered on the same thread and
        /// must be paired with UnLock on that thread.
        /// </summary>
        public void Lock()
        {
            Monitor.Enter(this);
        }

        public void UnLock()
        {
            Monitor.Exit(this);
        }

        public void Free()
        {
            Dispose();
        }

        /// <summary>Drawing goes straight to the surface, so nothing has to be freed first.</summary>
        public bool NeedsFreeingBeforeOutput
        {
            get { return false; }
        }

        private bool PenVisible
        {
            // A clear pen or clear brush makes the VCL-style calls skip outlining or filling.
            get { return Pen.Style != TPenStyle.psClear; }
        }

        private bool BrushVisible
        {
            get { return Brush.Style != AppConstants.Gdi.BrushStyle.bsClear; }
        }

        private Font TextFont
        {
            get { return Font.DotNetFont; }
        }

        /// <summary>
        /// Returns a new brush on each call; every caller disposes it with using.
        /// </summary>
        private Brush TextBrush()
        {
            return new SolidBrush(ColorConversion.TColorToDotNetColor(Font.Color));
        }

        public SizeF MeasureString(string text, Font font)
        {
            return graphics.MeasureString(text, font);
        }

        public SizeF MeasureString(string text, Font font, int maxWidth)
        {
            return graphics.MeasureString(text, font, maxWidth);
        }

        public SizeF MeasureString(string text, Font font, int maxWidth, StringFormat format)
        {
            return graphics.MeasureString(text, font, maxWidth, format);
        }

        public void Clear(Color color)
        {
            graphics.Clear(color);
        }

        public void Draw(int x, int y, TGraphic graphic)
        {
            // A null or empty graphic draws nothing; otherwise the image is scaled to the
            // graphic's own Width and Height.
            if (graphic != null && !graphic.Empty)
                graphics.DrawImage(graphic.Image, x, y, graphic.Width, graphic.Height);
        }

        /// <summary>
        /// Converts only the first count points; if count is larger than the array, all the points
        /// are used.
        /// </summary>
        private static Point[] Points(TPoint[] points, int count)
        {
            return points.Take(count).Select(p => new Point(p.X, p.Y)).ToArray();
        }

        /// <summary>
        /// Replaces any earlier clip. The clip keeps the region built from the path, so the path
        /// can be freed at once.
        /// </summary>
        public void SelectClipPolygon(TPoint[] ptsArray, int size)
        {
            using (var path = new GraphicsPath())
            {
                path.AddPolygon(Points(ptsArray, size));
                graphics.SetClip(path);
            }
        }

        /// <summary>Fills the polygon with the brush and outlines it with the pen.</summary>
        public void Polygon(TPoint[] pointArray, int count)
        {
            Point[] points = Points(pointArray, count);
            // With fewer than two points nothing is drawn. The fill goes first so the outline
            // stays on top of it.
            if (points.Length < 2)
                return;
            if (BrushVisible)
                graphics.FillPolygon(Brush.DotNetBrush, points);
            if (PenVisible)
                graphics.DrawPolygon(Pen.DotNetPen, points);
        }

        public void Polygon(TPoint[] pointArray)
        {
            Polygon(pointArray, pointArray.Length);
        }

        /// <summary>Draws the text turned anticlockwise by fontAngle degrees about (X, Y), clipped to the limits.</summary>
        public void DrawRotatedTextWithLimits(int fontAngle, string TextToDraw, int X, int Y, Rectangle limits)
        {
            // Saving the state lets the finally block undo the clip and the transform even if
            // drawing throws.
            GraphicsState state = graphics.Save();
            try
            {
                graphics.SetClip(limits, CombineMode.Intersect);
                graphics.TranslateTransform(X, Y);
                // GDI+ turns clockwise on a surface whose y axis points down, so the angle is
                // negated; 90 gives text running bottom to top.
                graphics.RotateTransform(-fontAngle);
                using (var brush = TextBrush())
                    graphics.DrawString(TextToDraw, TextFont, brush, 0, 0);
            }
            finally
            {
                graphics.Restore(state);
            }
        }

        public void PolyLine(TPoint[] Points, int count)
        {
            // Calls the static helper by its class name because the parameter named Points hides
            // it.
            Point[] points = TCanvas.Points(Points, count);
            if (points.Length > 1 && PenVisible)
                graphics.DrawLines(Pen.DotNetPen, points);
            // PenPos moves to the last point even when the pen is clear or only one point is
            // given.
            if (points.Length > 0)
                PenPos = Points[count - 1];
        }

        public void PolyLine(TPoint[] Points)
        {
            PolyLine(Points, Points.Length);
        }

        /// <summary>Writes the text with its top left at (X, Y), on the brush colour unless the brush is clear.</summary>
        public void TextOut(int X, int Y, string Text)
        {
            // The text's measured box is filled with the brush first, giving the text a
            // background.
            if (BrushVisible)
            {
                SizeF size = graphics.MeasureString(Text, TextFont);
                graphics.FillRectangle(Brush.DotNetBrush, X, Y, size.Width, size.Height);
            }
            using (var brush = TextBrush())
                graphics.DrawString(Text, TextFont, brush, X, Y);
            // PenPos moves to the end of the text, with the width truncated: a text 42.7 wide
            // written at X = 10 leaves PenPos at (52, Y).
            PenPos = new TPoint(X + (int)graphics.MeasureString(Text, TextFont).Width, Y);
        }

        /// <summary>Fills from the pen colour at the top to the brush colour at the bottom.</summary>
        public void RectangleGradientV(int left, int top, int right, int bottom)
        {
            var r = Rectangle.FromLTRB(left, top, right, bottom);
            // An empty or inverted rectangle returns before a gradient brush would have to be made
            // over zero size.
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (var brush = new LinearGradientBrush(r, ColorConversion.TColorToDotNetColor(Pen.Color), ColorConversion.TColorToDotNetColor(Brush.Color), LinearGradientMode.Vertical))
                graphics.FillRectangle(brush, r);
        }

        public void SetSizeInches(double width, double height)
        {
            widthInches = width;
            heightInches = height;
        }

        /// <summary>
        /// Writes the picture drawn on to a file whose format follows its extension (PNG, JPEG,
        /// GIF, TIFF or BMP; EMF for a metafile).
        /// </summary>
        public void WriteToFile(string fileName)
        {
            // A canvas built on a Graphics or a VCL canvas has no picture, so it cannot be saved.
            if (image == null)
                throw new InvalidOperationException("This canvas does not draw on a picture that can be written to a file.");
            // Flush makes drawing still queued on the surface reach the picture before it is
            // saved.
            graphics.Flush();
            var bitmap = image as Bitmap;
            // Pixels per inch come from the size given in inches: a bitmap 1200 pixels wide at 4
            // inches is saved at 300 dots per inch. Metafiles, and canvases whose size was never
            // set, keep their resolution.
            if (bitmap != null && widthInches > 0 && heightInches > 0)
                bitmap.SetResolution((float)(bitmap.Width / widthInches), (float)(bitmap.Height / heightInches));
            image.Save(fileName, FormatFor(fileName));
        }

        private static ImageFormat FormatFor(string fileName)
        {
            // The extension is lower-cased, so ".JPG" matches. Any other extension, or none, is
            // saved as PNG.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".gif":
                    return ImageFormat.Gif;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".emf":
                    return ImageFormat.Emf;
                default:
                    return ImageFormat.Png;
            }
        }

        public void DrawImage(Image img, RectangleF dst, RectangleF src, GraphicsUnit unit)
        {
            graphics.DrawImage(img, dst, src, unit);
        }

        public void DrawImage(Image img, Rectangle rect)
        {
            graphics.DrawImage(img, rect);
        }

        public void DrawImage(Image img, RectangleF rect)
        {
            graphics.DrawImage(img, rect);
        }

        public void DrawImage(Image img, float x, float y)
        {
            graphics.DrawImage(img, x, y);
        }

        public void DrawString(string text, Font font, Brush brush, PointF point)
        {
            graphics.DrawString(text, font, brush, point);
        }

        public void DrawString(string text, Font font, Brush brush, float x, float y, StringFormat format)
        {
            graphics.DrawString(text, font, brush, x, y, format);
        }

        public void DrawString(string text, Font font, Brush brush, RectangleF rect, StringFormat format)
        {
            graphics.DrawString(text, font, brush, rect, format);
        }

        public PixelOffsetMode PixelOffsetMode
        {
            get { return graphics.PixelOffsetMode; }
            set { graphics.PixelOffsetMode = value; }
        }

        public InterpolationMode InterpolationMode
        {
            get { return graphics.InterpolationMode; }
            set { graphics.InterpolationMode = value; }
        }

        public SmoothingMode SmoothingMode
        {
            get { return graphics.SmoothingMode; }
            set { graphics.SmoothingMode = value; }
        }

        /// <summary>
        /// Set only; the value replaces the surface's whole transform, including one added by
        /// TranslateTransform or RotateTransform.
        /// </summary>
        public Matrix Transform
        {
            set { graphics.Transform = value; }
        }

        public void SetTextRenderingHint(TextRenderingHint hint)
        {
            graphics.TextRenderingHint = hint;
        }

        public void FillRectangle(Brush brush, RectangleF rect)
        {
            graphics.FillRectangle(brush, rect);
        }

        public void DrawRectangle(Pen pen, Rectangle rect)
        {
            graphics.DrawRectangle(pen, rect);
        }

        public void DrawRectangle(Pen pen, float x, float y, float width, float height)
        {
            graphics.DrawRectangle(pen, x, y, width, height);
        }

        public void FillRectangle(Brush brush, int x, int y, int width, int height)
        {
            graphics.FillRectangle(brush, x, y, width, height);
        }

        /// <summary>Writes the text at (X, Y), showing only what falls inside the rectangle.</summary>
        public void TextRect(TRect rectangle, int X, int Y, string text)
        {
            // The clip narrows the current one and the saved state is restored afterwards, so text
            // outside the rectangle is cut off without changing the caller's clip.
            GraphicsState state = graphics.Save();
            try
            {
                graphics.SetClip((Rectangle)rectangle, CombineMode.Intersect);
                if (BrushVisible)
                    graphics.FillRectangle(Brush.DotNetBrush, (Rectangle)rectangle);
                using (var brush = TextBrush())
                    graphics.DrawString(text, TextFont, brush, X, Y);
            }
            finally
            {
                graphics.Restore(state);
            }
        }

        public void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            graphics.FillPie(brush, x, y, width, height, startAngle, sweepAngle);
        }

        public void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            graphics.DrawArc(pen, x, y, width, height, startAngle, sweepAngle);
        }

        public void FillRectangle(Brush brush, float x, float y, float width, float height)
        {
            graphics.FillRectangle(brush, x, y, width, height);
        }

        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
        {
            graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        public void FillEllipse(Brush brush, Rectangle drawRect)
        {
            graphics.FillEllipse(brush, drawRect);
        }

        /// <summary>Fills the rectangle with the brush.</summary>
        public void FillRect(TRect Rect)
        {
            graphics.FillRectangle(Brush.DotNetBrush, (Rectangle)Rect);
        }

        /// <summary>Device units per screen pixel (96 dots per inch).</summary>
        public float ScalingFactor
        {
            // 96 dots per inch counts as 1, so a surface at 144 dots per inch gives 1.5.
            get { return graphics.DpiX / 96f; }
        }

        /// <summary>Writes the text inside the rectangle, aligned as the format says.</summary>
        public void TextRect(TRect rectangle, string text, TTextFormat textFormat)
        {
            using (var format = new StringFormat())
            using (var brush = TextBrush())
            {
                // Centre is tested before right and vertical centre before bottom, so where both
                // are set centre wins. For example, tfCenter with tfBottom gives horizontal Center
                // and vertical Far.
                format.Alignment = (textFormat & TTextFormat.tfCenter) != 0 ? StringAlignment.Center
                    : (textFormat & TTextFormat.tfRight) != 0 ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = (textFormat & TTextFormat.tfVerticalCenter) != 0 ? StringAlignment.Center
                    : (textFormat & TTextFormat.tfBottom) != 0 ? StringAlignment.Far : StringAlignment.Near;
                // Without the word-break flag the text stays on one line and is cut off at the
                // rectangle's edge.
                if ((textFormat & TTextFormat.tfWordBreak) == 0)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                graphics.DrawString(text, TextFont, brush, (Rectangle)rectangle, format);
            }
        }

        public TSize TextExtent(string Text)
        {
            // Both sizes are rounded up, so a width of 12.2 becomes 13 and the text fits in the
            // size reported.
            SizeF size = graphics.MeasureString(Text, TextFont);
            return new TSize((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
        }

        public void DrawEllipse(Pen pen, RectangleF drawRect)
        {
            graphics.DrawEllipse(pen, drawRect);
        }

        public void DrawEllipse(Pen pen, float x, float y, float width, float height)
        {
            graphics.DrawEllipse(pen, x, y, width, height);
        }

        public void FillEllipse(Brush brush, RectangleF drawRect)
        {
            graphics.FillEllipse(brush, drawRect);
        }

        public void FillEllipse(Brush brush, float x, float y, float width, float height)
        {
            graphics.FillEllipse(brush, x, y, width, height);
        }

        public void FillPolygon(Brush brush, Point[] points)
        {
            graphics.FillPolygon(brush, points);
        }

        public void FillPolygon(Brush brush, PointF[] points)
        {
            graphics.FillPolygon(brush, points);
        }

        public void DrawPolygon(Pen pen, Point[] points)
        {
            graphics.DrawPolygon(pen, points);
        }

        /// <summary>
        /// The paths this canvas fills and draws must come from here, because FillPath and DrawPath
        /// cast to the private path class.
        /// </summary>
        public IGraphicsPath NewGraphicsPath()
        {
            return new GdiGraphicsPath();
        }

        public void FillPath(Brush brush, IGraphicsPath graphicsPath)
        {
            graphics.FillPath(brush, ((GdiGraphicsPath)graphicsPath).Path);
        }

        public void DrawPath(Pen pen, IGraphicsPath graphicsPath)
        {
            graphics.DrawPath(pen, ((GdiGraphicsPath)graphicsPath).Path);
        }

        public float DpiX()
        {
            return graphics.DpiX;
        }

        public float DpiY()
        {
            return graphics.DpiY;
        }

        public void TranslateTransform(float dx, float dy)
        {
            graphics.TranslateTransform(dx, dy);
        }

        public void RotateTransform(float angle)
        {
            graphics.RotateTransform(angle);
        }

        public void SelectClipRect(int left, int top, int right, int bottom)
        {
            // Replaces the clip with the rectangle, given by its edges like the VCL rectangle.
            graphics.SetClip(Rectangle.FromLTRB(left, top, right, bottom));
        }

        public void ClearClipPolygon()
        {
            // Removes every clip, not just one set by SelectClipPolygon.
            graphics.ResetClip();
        }

        public void PolyLine(Pen pen, Point[] points)
        {
            // Fewer than two points draw nothing, and unlike the VCL-style PolyLine this one
            // leaves PenPos unchanged.
            if (points.Length > 1)
                graphics.DrawLines(pen, points);
        }

        public IGraphicsState Save()
        {
            // The GDI+ state is wrapped so callers can hold it through the interface. Restore
            // accepts only a state that came from this class.
            return new GdiGraphicsState(graphics.Save());
        }

        public void Restore(IGraphicsState state)
        {
            graphics.Restore(((GdiGraphicsState)state).State);
        }

        public void Dispose()
        {
            // The pen, brush and font are always disposed, so they cannot be used after Free or
            // Dispose. The Graphics is disposed only when this canvas created it.
            Pen.Dispose();
            Brush.Dispose();
            Font.Dispose();
            if (ownsGraphics)
                graphics.Dispose();
        }

        /// <summary>
        /// Carries the state token from Save to Restore.
        /// </summary>
        private class GdiGraphicsState : IGraphicsState
        {
            public GdiGraphicsState(GraphicsState state)
            {
                State = state;
            }

            public GraphicsState State { get; private set; }
        }

        /// <summary>
        /// Owns the GDI+ path that this canvas fills and draws; Dispose frees it.
        /// </summary>
        private class GdiGraphicsPath : IGraphicsPath
        {
            public GraphicsPath Path { get; } = new GraphicsPath();

            public void AddArc(int x, int y, int width, int height, float startAngle, float sweepAngle)
            {
                Path.AddArc(x, y, width, height, startAngle, sweepAngle);
            }

            public void AddLine(int x1, int y1, int x2, int y2)
            {
                Path.AddLine(x1, y1, x2, y2);
            }

            public void AddLines(PointF[] points)
            {
                Path.AddLines(points);
            }

            public void CloseFigure()
            {
                Path.CloseFigure();
            }

            public void Dispose()
            {
                Path.Dispose();
            }
        }
    }
}
