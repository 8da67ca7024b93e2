/*
 * Declares a drawing-surface contract that combines Delphi TCanvas-style state (pen, brush, font,
 * pen position) and calls taking VCL TPoint and TRect values with System.Drawing-style calls
 * taking Pen, Brush, Font and float coordinates. It extends ICanvas and IDisposable, and also
 * declares its own Free, Lock and UnLock. Paths come from NewGraphicsPath and go back into
 * FillPath or DrawPath on the same canvas.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using FENVITEC.IP.Services.Interfaces.Drawing;
using Borland.Vcl;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
    public interface IPCanvas : ICanvas, IDisposable
    {
        /**
         * Defines properties and methods based on Delphi TCanvas
         */

        TIPPen Pen { get; set; }
        /// <summary>
        /// These TIP-typed properties are separate from the System.Drawing Pen and Brush that the
        /// GDI-style draw and fill methods below take as explicit arguments.
        /// </summary>
        TIPBrush Brush { get; set; }
        TIPFont Font { get; set; }
        TPoint PenPos { get; set; }

        void Lock();
        void UnLock();
        /// <summary>
        /// Free is declared alongside the Dispose inherited from IDisposable, so a Delphi-style
        /// release call is available to callers.
        /// </summary>
        void Free();

        bool NeedsFreeingBeforeOutput { get; }

        /// <summary>
        /// The overloads add a maximum width and a StringFormat in the same shapes as the
        /// System.Drawing Graphics.MeasureString overloads, and each returns a SizeF.
        /// </summary>
        SizeF MeasureString(string text, Font font);
        SizeF MeasureString(string text, Font font, int maxWidth);
        SizeF MeasureString(string text, Font font, int maxWidth, StringFormat format);

        void Clear(Color color);

        void Draw(int x, int y, TGraphic graphic);

        /// <summary>
        /// SelectClipPolygon, Polygon and PolyLine each have a form that takes an explicit count
        /// next to the array, in the Delphi style.
        /// </summary>
        void SelectClipPolygon(TPoint[] ptsArray, int size);
        void Polygon(TPoint[] pointArray, int count);
        void Polygon(TPoint[] pointArray);

        void DrawRotatedTextWithLimits(int fontAngle, string TextToDraw,
                                       int X, int Y, Rectangle limits);

        void PolyLine(TPoint[] Points, int count);
        void PolyLine(TPoint[] Points);

        void TextOut(int X, int Y, string Text);

        void RectangleGradientV(int left, int top, int right, int bottom);

        void SetSizeInches(double width, double height);
        void WriteToFile(string fileName);

        void DrawImage(Image img, RectangleF dst, RectangleF src, GraphicsUnit unit);
        void DrawImage(Image img, Rectangle rect);
        void DrawImage(Image img, RectangleF rect);
        void DrawImage(Image img, float x, float y);

        void DrawString(string text, Font font, Brush brush, PointF point);
        void DrawString(string text, Font font, Brush brush, float x, float y, StringFormat format);
        void DrawString(string text, Font font, Brush brush, RectangleF rect, StringFormat format);

        PixelOffsetMode PixelOffsetMode { get; set; }
        InterpolationMode InterpolationMode { get; set; }

        /// <summary>
        /// Write-only: callers can set a transform matrix but cannot read the current one back
        /// through this contract.
        /// </summary>
        Matrix Transform { set; }

        void SetTextRenderingHint(System.Drawing.Text.TextRenderingHint hint);

        void FillRectangle(Brush brush, RectangleF rect);
        void DrawRectangle(Pen pen, Rectangle rect);
        void DrawRectangle(System.Drawing.Pen pen, float x, float y, float width, float height);
        void FillRectangle(System.Drawing.Brush brush, int x, int y, int width, int height);
        void TextRect(TRect rectangle, int X, int Y, string text);
        void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle);
        void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
        void FillRectangle(Brush brush, float x, float y, float width, float height);
        void DrawLine(Pen pen, float x1, float y1, float x2, float y2);
        void FillEllipse(Brush brush, Rectangle drawRect);

        void FillRect(TRect Rect);
        float ScalingFactor { get; }
        void TextRect(TRect rectangle, string text, TTextFormat textFormat);
        TSize TextExtent(string Text);

        void DrawEllipse(Pen pen, RectangleF drawRect);
        void DrawEllipse(Pen pen, float x, float y, float width, float height);
        void FillEllipse(Brush brush, RectangleF drawRect);
        void FillEllipse(Brush brush, float x, float y, float width, float height);

        void FillPolygon(Brush brush, Point[] points);
        void FillPolygon(Brush brush, PointF[] points);
        void DrawPolygon(Pen pen, Point[] points);

        /// <summary>
        /// Paths are obtained here rather than constructed directly, and the returned IGraphicsPath
        /// is the type FillPath and DrawPath accept; because it is IDisposable, each path needs
        /// disposing after use.
        /// </summary>
        IGraphicsPath NewGraphicsPath();

        void FillPath(Brush brush, IGraphicsPath graphicsPath);
        void DrawPath(Pen pen, IGraphicsPath graphicsPath);

        /// <summary>
        /// Horizontal and vertical resolution are separate methods, so they can differ.
        /// </summary>
        float DpiX();
        float DpiY();
    }
}
