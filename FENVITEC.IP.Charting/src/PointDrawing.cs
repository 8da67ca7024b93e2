/*
 * Draws chart point markers in a chosen style, centred on a position, either straight onto a
 * System.Drawing Graphics or onto an IPCanvas reached through ICanvas. Each public DrawPoint
 * builds a square bounding rectangle of side pointWidth around the centre (twice as wide for
 * Fracpole), then switches on the style to a private shape method for that surface. Every shape
 * method takes a PointDrawingOrder: FillOutline fills and then strokes, OutlineFill strokes and
 * then fills so the fill is painted over the stroke where they overlap, and any other value only
 * strokes, leaving the brush unused. The Graphics and IPCanvas shape methods build the same
 * geometry point for point, and the class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.Services.Interfaces.Drawing;
using IPCanvas = FENVITEC.IP.Kernel.GDITCanvas.IPCanvas;
using IGraphicsPath = FENVITEC.IP.Kernel.GDITCanvas.IGraphicsPath;
using GP = System.Drawing.Graphics;
using PN = System.Drawing.Pen;
using BS = System.Drawing.Brush;
using PF = System.Drawing.PointF;
using RF = System.Drawing.RectangleF;
using STF = System.Drawing.StringFormat;
using C = System.Drawing.Color;
using D2D = System.Drawing.Drawing2D;
using TIP = System.Drawing.Text.TextRenderingHint;

namespace FENVITEC.IP.Charting
{
    public static class PointDrawing
    {
        /// <summary>
        /// Overload that defaults to OutlineFill, so the outline is stroked first and the fill is
        /// then laid over it.
        /// </summary>
        public static void DrawPoint(GP g, PointDrawingStyle style, PN pen, BS brush, PF centrePosition, int pointWidth)
        {
            DrawPoint(g, style, pen, brush, centrePosition, pointWidth, PointDrawingOrder.OutlineFill);
        }

        public static void DrawPoint(GP g, PointDrawingStyle style, PN pen, BS brush, PF centrePosition, int pointWidth, PointDrawingOrder order)
        {
            // pointWidth / 2 is integer division, so odd widths round down. For centre (10,10) and
            // width 7 the rectangle starts at (7,7) and spans 7 to 14, placing its true centre at
            // 10.5, half a unit right of and below the requested point.
            RF rect = new RF(centrePosition.X - pointWidth / 2, centrePosition.Y - pointWidth / 2, pointWidth, pointWidth);
            // Fracpole keeps the height but doubles the width, and re-centres horizontally on the
            // exact centre X. For centre (20,20) and width 8 the rectangle becomes X 12, Y 16,
            // width 16, height 8.
            if (style == PointDrawingStyle.Fracpole)
            {
                rect.X = centrePosition.X - pointWidth;
                rect.Width = pointWidth * 2;
            }

            // None draws nothing, and a style value not listed here also falls through without
            // drawing. Circle and Propeller share the same marker.
            switch (style)
            {
                case PointDrawingStyle.None:
                    break;
                case PointDrawingStyle.Circle:
                case PointDrawingStyle.Propeller:
                    DrawCircle(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.DITF:
                    DrawDITF(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Breakout:
                    DrawBreakout(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Diamond:
                    DrawDiamond(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Square:
                    DrawSquare(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Triangle:
                    DrawTriangle(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Fracpole:
                    DrawFracpole(g, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Starhead:
                    DrawStar(g, pen, brush, rect, order);
                    break;
                // The hollow styles ignore the caller's order and always pass OutlineOnly, so the
                // brush is never used for them even when a fill order was requested.
                case PointDrawingStyle.Circle_hollow:
                    DrawCircle(g, pen, brush, rect, PointDrawingOrder.OutlineOnly);
                    break;
                case PointDrawingStyle.Triangle_hollow:
                    DrawTriangle(g, pen, brush, rect, PointDrawingOrder.OutlineOnly);
                    break;
                case PointDrawingStyle.Diamond_hollow:
                    DrawDiamond(g, pen, brush, rect, PointDrawingOrder.OutlineOnly);
                    break;
                case PointDrawingStyle.Umbrella:
                    DrawSemiCircle(g, pen, brush, rect, order);
                    break;
            }
        }

        /// <summary>
        /// Builds a closed six-sided outline that uses only the top half of the rectangle. h is
        /// half the height, so the side tips sit at a quarter height and the lower edge at half
        /// height. For rect (12,16,16,8): h is 4 and dx is about 2.67, giving points (12,18),
        /// (14.67,20), (25.33,20), (28,18), (25.33,16) and (14.67,16). The lower edge lands on Y
        /// 20, the centre line passed to DrawPoint, so the marker sits above the point.
        /// </summary>
        private static void DrawFracpole(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            float h = rect.Height / 2;
            float dx = rect.Width / 6;
            D2D.GraphicsPath path = new D2D.GraphicsPath();
            List<PF> points = new List<PF>();
            points.Add(new PF(rect.X, rect.Y + h / 2));
            points.Add(new PF(rect.X + dx, rect.Y + h));
            points.Add(new PF(rect.X + rect.Width - dx, rect.Y + h));
            points.Add(new PF(rect.X + rect.Width, rect.Y + h / 2));
            points.Add(new PF(rect.X + rect.Width - dx, rect.Y));
            points.Add(new PF(rect.X + dx, rect.Y));
            path.AddLines(points.ToArray());
            // CloseFigure joins the last point back to the first, so the outline gets its sixth
            // edge and the fill covers a closed region.
            path.CloseFigure();

            // The default branch covers OutlineOnly and any other order value, and it strokes
            // without filling.
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawPath(pen, path);
                    g.FillPath(brush, path);
                    break;
                default:
                    g.DrawPath(pen, path);
                    break;
            }
        }

        /// <summary>
        /// Builds an eight-vertex outline that alternates between the rectangle's corners and
        /// notches pulled a quarter of the size inward from each edge midpoint. For rect (0,0,8,8)
        /// the points are (0,8), (4,6), (8,8), (6,4), (8,0), (4,2), (0,0), (2,4): a four-pointed
        /// star whose tips are the corners.
        /// </summary>
        private static void DrawStar(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            D2D.GraphicsPath path = new D2D.GraphicsPath();
            List<PF> points = new List<PF>();
            float hh = rect.Height / 2;
            float qh = rect.Height / 4;
            float hw = rect.Width / 2;
            float qw = rect.Width / 4;
            points.Add(new PF(rect.X, rect.Y + rect.Height));
            points.Add(new PF(rect.X + hw, rect.Y + rect.Height - qh));
            points.Add(new PF(rect.X + rect.Width, rect.Y + rect.Height));
            points.Add(new PF(rect.X + rect.Width - qw, rect.Y + hh));
            points.Add(new PF(rect.X + rect.Width, rect.Y));
            points.Add(new PF(rect.X + hw, rect.Y + qh));
            points.Add(new PF(rect.X, rect.Y));
            points.Add(new PF(rect.X + qw, rect.Y + hh));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawPath(pen, path);
                    g.FillPath(brush, path);
                    break;
                default:
                    g.DrawPath(pen, path);
                    break;
            }
        }

        /// <summary>
        /// The ellipse is inscribed in the rectangle, so it is a true circle only when the
        /// rectangle is square, as DrawPoint makes it for every style except Fracpole.
        /// </summary>
        private static void DrawCircle(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillEllipse(brush, rect);
                    g.DrawEllipse(pen, rect);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawEllipse(pen, rect);
                    g.FillEllipse(brush, rect);
                    break;
                default:
                    g.DrawEllipse(pen, rect);
                    break;
            }
        }

        /// <summary>
        /// Strokes a horizontal diameter across the vertical middle of the rectangle and then the
        /// arc from 0 to 180 degrees. GDI+ measures these angles clockwise from the positive X axis
        /// with Y pointing down, so the arc and the line outline the lower half of the ellipse.
        /// </summary>
        private static void DrawSemiCircleLine(GP g, PN pen, RF rect)
        {
            float midHeight = rect.Y + rect.Height / 2; ;
            g.DrawLine(pen, rect.X, midHeight, rect.X + rect.Width, midHeight);
            g.DrawArc(pen, rect.X, rect.Y, rect.Width, rect.Height, 0, 180);
        }

        /// <summary>
        /// FillPie uses the same 0 to 180 degree sweep as the outline, so the fill covers exactly
        /// the half-disc that DrawSemiCircleLine encloses.
        /// </summary>
        private static void DrawSemiCircle(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, 0, 180);
                    DrawSemiCircleLine(g, pen, rect);
                    break;
                case PointDrawingOrder.OutlineFill:
                    DrawSemiCircleLine(g, pen, rect);
                    g.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, 0, 180);
                    break;
                default:
                    DrawSemiCircleLine(g, pen, rect);
                    break;
            }
        }

        /// <summary>
        /// Returns height / 10 + 1. For any positive height this already exceeds 1, so the Max only
        /// takes effect for a zero or negative height. For example, a height of 20 gives 3 and a
        /// height of 8 gives 1.8.
        /// </summary>
        private static float WorkoutDITFTailExtensionLength(float height)
        {
            return System.Math.Max(1, height / 10 + 1);
        }

        /// <summary>
        /// Draws a shrunken circle with a vertical line through it that extends past the original
        /// bounds. midX and both line ends are taken from the rectangle before it is shrunk, so the
        /// line keeps its full reach whatever the inflate does.
        /// </summary>
        private static void DrawDITF(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            var midX = (rect.Left + rect.Right) / 2;
            var tailLength = WorkoutDITFTailExtensionLength(rect.Height);
            var astTop = rect.Top - tailLength;
            var astBot = rect.Bottom + tailLength;
            // Negative inflation trims 10 percent from each side, or 20 percent overall. The
            // rectangle is a value-type copy, so this does not affect the caller. For rect
            // (0,0,10,10): the ellipse becomes (1,1,8,8), the tail length is 2, and the line runs
            // at X 5 from Y -2 to Y 12.
            rect.Inflate(-0.10f*rect.Width, -0.10f*rect.Height);

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillEllipse(brush, rect);
                    g.DrawEllipse(pen, rect);
                    // In every order the line is drawn last, so the fill never covers it.
                    g.DrawLine(pen, midX, astTop, midX, astBot);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawEllipse(pen, rect);
                    g.FillEllipse(brush, rect);
                    g.DrawLine(pen, midX, astTop, midX, astBot);
                    break;
                default:
                    g.DrawEllipse(pen, rect);
                    g.DrawLine(pen, midX, astTop, midX, astBot);
                    break;
            }
        }

        /// <summary>
        /// Narrows only the width by 15 percent per side, leaving 70 percent of it, so the ellipse
        /// is taller than wide. For rect (0,0,10,10) it becomes (1.5,0,7,10), and the vertical line
        /// at X 5 runs exactly from the ellipse's top to its bottom.
        /// </summary>
        private static void DrawBreakout(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            rect.Inflate(-0.15f * rect.Width, 0);
            float midX = (rect.Left + rect.Right) / 2;

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillEllipse(brush, rect);
                    g.DrawEllipse(pen, rect);
                    // The line is drawn after the ellipse in every order, so it stays visible
                    // above the fill.
                    g.DrawLine(pen, midX, rect.Top, midX, rect.Bottom);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawEllipse(pen, rect);
                    g.FillEllipse(brush, rect);
                    g.DrawLine(pen, midX, rect.Top, midX, rect.Bottom);
                    break;
                default:
                    g.DrawEllipse(pen, rect);
                    g.DrawLine(pen, midX, rect.Top, midX, rect.Bottom);
                    break;
            }
        }

        /// <summary>
        /// The outline and the fill use the same rectangle. The outline is passed as four floats,
        /// and the fill is passed as the RectangleF itself.
        /// </summary>
        private static void DrawSquare(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillRectangle(brush, rect);
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    g.FillRectangle(brush, rect);
                    break;
                default:
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    break;
            }
        }

        /// <summary>
        /// Builds an upward-pointing triangle with its apex at the top centre and its base along
        /// the bottom edge. For rect (0,0,8,8) the points are (4,0), (8,8) and (0,8).
        /// </summary>
        private static void DrawTriangle(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            D2D.GraphicsPath path = new D2D.GraphicsPath();
            List<PF> points = new List<PF>();
            points.Add(new PF(rect.X + rect.Width / 2, rect.Y));
            points.Add(new PF(rect.X + rect.Width, rect.Y + rect.Height));
            points.Add(new PF(rect.X, rect.Y + rect.Height));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawPath(pen, path);
                    g.FillPath(brush, path);
                    break;
                default:
                    g.DrawPath(pen, path);
                    break;
            }
        }

        /// <summary>
        /// Places the four vertices at the midpoints of the rectangle's edges, in the order left,
        /// top, right, bottom. For rect (0,0,8,8) this gives (0,4), (4,0), (8,4), (4,8), and
        /// CloseFigure supplies the fourth edge.
        /// </summary>
        private static void DrawDiamond(GP g, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            D2D.GraphicsPath path = new D2D.GraphicsPath();
            List<PF> points = new List<PF>();
            points.Add(new PF(rect.X, rect.Y + rect.Height / 2));
            points.Add(new PF(rect.X + rect.Width / 2, rect.Y));
            points.Add(new PF(rect.X + rect.Width, rect.Y + rect.Height / 2));
            points.Add(new PF(rect.X + rect.Width / 2, rect.Y + rect.Height));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    g.DrawPath(pen, path);
                    g.FillPath(brush, path);
                    break;
                default:
                    g.DrawPath(pen, path);
                    break;
            }
        }

        #region Point drawing functions for ICanvas
        /// <summary>
        /// Draws a point using ICanvas utility API
        /// </summary>
        public static void DrawPoint(ICanvas canvas, PointDrawingStyle style, PN pen, BS brush, PF centrePosition, int pointWidth)
        {
            // Like the Graphics overload, this defaults to OutlineFill.
            DrawPoint(canvas, style, pen, brush, centrePosition, pointWidth, PointDrawingOrder.OutlineFill);
        }

        /// <summary>
        /// Draws a point using ICanvas utility API
        /// </summary>
        public static void DrawPoint(ICanvas icanvas, PointDrawingStyle style, PN pen, BS brush, PF centrePosition, int pointWidth, PointDrawingOrder order)
        {
            // Only an IPCanvas can be drawn through. The as cast yields null for any other ICanvas
            // implementation, and that null is then passed to whichever shape method the style
            // selects.
            FENVITEC.IP.Kernel.GDITCanvas.IPCanvas canvas = icanvas as FENVITEC.IP.Kernel.GDITCanvas.IPCanvas;

            // This builds the same bounding rectangle as the Graphics overload, including the
            // integer halving of pointWidth and the doubled width for Fracpole.
            RF rect = new RF(centrePosition.X - pointWidth / 2, centrePosition.Y - pointWidth / 2, pointWidth, pointWidth);
            if (style == PointDrawingStyle.Fracpole)
            {
                rect.X = centrePosition.X - pointWidth;
                rect.Width = pointWidth * 2;
            }

            // The hollow styles share their solid counterparts' branch below and, as on the
            // Graphics surface, always draw OutlineOnly, so the brush is never used for them.
            if (style == PointDrawingStyle.Circle_hollow || style == PointDrawingStyle.Diamond_hollow || style == PointDrawingStyle.Triangle_hollow)
                order = PointDrawingOrder.OutlineOnly;

            // As on the Graphics surface, None and any unlisted style value draw nothing. Circle
            // and Propeller share the circle branch here too.
            switch (style)
            {
                case PointDrawingStyle.None:
                    break;
                case PointDrawingStyle.Circle:
                case PointDrawingStyle.Propeller:
                case PointDrawingStyle.Circle_hollow:
                    DrawCircle(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.DITF:
                    DrawDITF(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Breakout:
                    DrawBreakout(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Diamond:
                case PointDrawingStyle.Diamond_hollow:
                    DrawDiamond(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Square:
                    DrawSquare(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Triangle:
                case PointDrawingStyle.Triangle_hollow:
                    DrawTriangle(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Fracpole:
                    DrawFracpole(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Starhead:
                    DrawStar(canvas, pen, brush, rect, order);
                    break;
                case PointDrawingStyle.Umbrella:
                    DrawSemiCircle(canvas, pen, brush, rect, order);
                    break;
            }
        }


        /// <summary>
        /// The path comes from the canvas's own NewGraphicsPath rather than System.Drawing, so it
        /// can be handed back to that canvas's FillPath and DrawPath. The hexagon geometry matches
        /// the Graphics version, with its lower edge on the centre line.
        /// </summary>
        private static void DrawFracpole(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            float h = rect.Height / 2;
            float dx = rect.Width / 6;
            IGraphicsPath path = canvas.NewGraphicsPath();

            List<PF> points = new List<PF>();
            points.Add(new PF(rect.X, rect.Y + h / 2));
            points.Add(new PF(rect.X + dx, rect.Y + h));
            points.Add(new PF(rect.X + rect.Width - dx, rect.Y + h));
            points.Add(new PF(rect.X + rect.Width, rect.Y + h / 2));
            points.Add(new PF(rect.X + rect.Width - dx, rect.Y));
            points.Add(new PF(rect.X + dx, rect.Y));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            // The order handling matches the Graphics version: FillOutline fills then strokes,
            // OutlineFill strokes then fills, and anything else only strokes.
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillPath(brush, path);
                    canvas.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawPath(pen, path);
                    canvas.FillPath(brush, path);
                    break;
                default:
                    canvas.DrawPath(pen, path);
                    break;
            }
        }

        /// <summary>
        /// Builds the same four-pointed star as the Graphics version, with tips at the corners and
        /// notches a quarter inset from each edge midpoint, using a path created by the canvas.
        /// </summary>
        private static void DrawStar(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            IGraphicsPath path = canvas.NewGraphicsPath();
            List<PF> points = new List<PF>();
            float hh = rect.Height / 2;
            float qh = rect.Height / 4;
            float hw = rect.Width / 2;
            float qw = rect.Width / 4;
            points.Add(new PF(rect.X, rect.Y + rect.Height));
            points.Add(new PF(rect.X + hw, rect.Y + rect.Height - qh));
            points.Add(new PF(rect.X + rect.Width, rect.Y + rect.Height));
            points.Add(new PF(rect.X + rect.Width - qw, rect.Y + hh));
            points.Add(new PF(rect.X + rect.Width, rect.Y));
            points.Add(new PF(rect.X + hw, rect.Y + qh));
            points.Add(new PF(rect.X, rect.Y));
            points.Add(new PF(rect.X + qw, rect.Y + hh));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillPath(brush, path);
                    canvas.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawPath(pen, path);
                    canvas.FillPath(brush, path);
                    break;
                default:
                    canvas.DrawPath(pen, path);
                    break;
            }
        }

        /// <summary>
        /// Inscribes the ellipse in the rectangle, so the result is a circle for the square
        /// rectangles DrawPoint builds for this style.
        /// </summary>
        private static void DrawCircle(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillEllipse(brush, rect);
                    canvas.DrawEllipse(pen, rect);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawEllipse(pen, rect);
                    canvas.FillEllipse(brush, rect);
                    break;
                default:
                    canvas.DrawEllipse(pen, rect);
                    break;
            }
        }

        /// <summary>
        /// Passes the same horizontal diameter and the same 0 to 180 degree sweep to the canvas as
        /// the Graphics version passes to GDI+.
        /// </summary>
        private static void DrawSemiCircleLine(IPCanvas canvas, PN pen, RF rect)
        {
            float midHeight = rect.Y + rect.Height / 2; ;
            canvas.DrawLine(pen, rect.X, midHeight, rect.X + rect.Width, midHeight);
            canvas.DrawArc(pen, rect.X, rect.Y, rect.Width, rect.Height, 0, 180);
        }

        /// <summary>
        /// Fills a pie with the same sweep that DrawSemiCircleLine strokes, so the fill and the
        /// outline enclose the same region.
        /// </summary>
        private static void DrawSemiCircle(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, 0, 180);
                    DrawSemiCircleLine(canvas, pen, rect);
                    break;
                case PointDrawingOrder.OutlineFill:
                    DrawSemiCircleLine(canvas, pen, rect);
                    canvas.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, 0, 180);
                    break;
                default:
                    DrawSemiCircleLine(canvas, pen, rect);
                    break;
            }
        }

        /// <summary>
        /// As in the Graphics version, midX and the tail ends are computed before the rectangle is
        /// shrunk. Moving the inflate earlier would shorten the line and shift where it starts.
        /// </summary>
        private static void DrawDITF(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            var midX = (rect.Left + rect.Right) / 2;
            var tailLength = WorkoutDITFTailExtensionLength(rect.Height);
            var astTop = rect.Top - tailLength;
            var astBot = rect.Bottom + tailLength;
            // Trims 10 percent from each side of the local copy. The line therefore extends
            // tailLength plus a tenth of the original height beyond the ellipse at both ends.
            rect.Inflate(-0.10f * rect.Width, -0.10f * rect.Height);

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillEllipse(brush, rect);
                    canvas.DrawEllipse(pen, rect);
                    // The line comes after the ellipse in every branch, so the fill cannot hide
                    // it.
                    canvas.DrawLine(pen, midX, astTop, midX, astBot);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawEllipse(pen, rect);
                    canvas.FillEllipse(brush, rect);
                    canvas.DrawLine(pen, midX, astTop, midX, astBot);
                    break;
                default:
                    canvas.DrawEllipse(pen, rect);
                    canvas.DrawLine(pen, midX, astTop, midX, astBot);
                    break;
            }
        }

        /// <summary>
        /// Keeps the full height but narrows the width to 70 percent, and then draws the vertical
        /// line from the ellipse's top to its bottom through its centre.
        /// </summary>
        private static void DrawBreakout(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            rect.Inflate(-0.15f * rect.Width, 0);
            float midX = (rect.Left + rect.Right) / 2;

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillEllipse(brush, rect);
                    canvas.DrawEllipse(pen, rect);
                    // The line is drawn last in each order, so it stays on top of the fill.
                    canvas.DrawLine(pen, midX, rect.Top, midX, rect.Bottom);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawEllipse(pen, rect);
                    canvas.FillEllipse(brush, rect);
                    canvas.DrawLine(pen, midX, rect.Top, midX, rect.Bottom);
                    break;
                default:
                    canvas.DrawEllipse(pen, rect);
                    canvas.DrawLine(pen, midX, rect.Top, midX, rect.Bottom);
                    break;
            }
        }

        /// <summary>
        /// The outline and the fill share one rectangle, exactly as in the Graphics version.
        /// </summary>
        private static void DrawSquare(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillRectangle(brush, rect);
                    canvas.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    canvas.FillRectangle(brush, rect);
                    break;
                default:
                    canvas.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    break;
            }
        }

        /// <summary>
        /// Builds an upward-pointing triangle with its apex at the top centre and its base along
        /// the bottom edge, in a path created by the canvas.
        /// </summary>
        private static void DrawTriangle(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            IGraphicsPath path = canvas.NewGraphicsPath();
            List<PF> points = new List<PF>();
            points.Add(new PF(rect.X + rect.Width / 2, rect.Y));
            points.Add(new PF(rect.X + rect.Width, rect.Y + rect.Height));
            points.Add(new PF(rect.X, rect.Y + rect.Height));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillPath(brush, path);
                    canvas.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawPath(pen, path);
                    canvas.FillPath(brush, path);
                    break;
                default:
                    canvas.DrawPath(pen, path);
                    break;
            }
        }

        /// <summary>
        /// Places the vertices at the edge midpoints in the order left, top, right, bottom,
        /// matching the Graphics version.
        /// </summary>
        private static void DrawDiamond(IPCanvas canvas, PN pen, BS brush, RF rect, PointDrawingOrder order)
        {
            IGraphicsPath path = canvas.NewGraphicsPath();
            List<PF> points = new List<PF>();
            points.Add(new PF(rect.X, rect.Y + rect.Height / 2));
            points.Add(new PF(rect.X + rect.Width / 2, rect.Y));
            points.Add(new PF(rect.X + rect.Width, rect.Y + rect.Height / 2));
            points.Add(new PF(rect.X + rect.Width / 2, rect.Y + rect.Height));
            path.AddLines(points.ToArray());
            path.CloseFigure();

            // FillOutline fills then strokes and OutlineFill strokes then fills. The hollow
            // diamond arrives here with OutlineOnly forced by DrawPoint, so it takes the default
            // branch and is only stroked.
            switch (order)
            {
                case PointDrawingOrder.FillOutline:
                    canvas.FillPath(brush, path);
                    canvas.DrawPath(pen, path);
                    break;
                case PointDrawingOrder.OutlineFill:
                    canvas.DrawPath(pen, path);
                    canvas.FillPath(brush, path);
                    break;
                default:
                    canvas.DrawPath(pen, path);
                    break;
            }
        }

        #endregion
    }
}
