/*
 * Describes a disposable path built from arcs, lines and closed figures, which a canvas creates
 * and later fills or strokes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
    public interface IGraphicsPath : IDisposable
    {
        void AddArc(int x, int y, int width, int height, float startAngle, float sweepAngle);
        void AddLine(int x1, int y1, int x2, int y2);
        void AddLines(PointF[] points);
        void CloseFigure();
    }
}
