using System.Drawing;
using System.Drawing.Drawing2D;

namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// Draws the data point symbols.
    /// </summary>
    public class ShapeRenderer
    {
        /// <summary>
        /// Draws the symbol centred on position, reaching size pixels out from it, outlined with a
        /// pen of lineWidth.
        /// </summary>
        public void DrawShape(Graphics g, PointShapeEnum shape, Color colour, PointF position, int size, float lineWidth)
        {
            var rect = new RectangleF(position.X - size, position.Y - size, size * 2, size * 2);
            using (var brush = new SolidBrush(colour))
            using (var pen = new Pen(colour, lineWidth))
            {
                switch (shape)
                {
                    case PointShapeEnum.Point:
                        g.FillEllipse(brush, rect);
                        g.DrawEllipse(pen, rect);
                        break;
                }
            }
        }

        /// <summary>
        /// A diamond whose corners are the midpoints of the rectangle's sides.
        /// </summary>
        public GraphicsPath CreateDiamondSymbolPath(RectangleF rect)
        {
            float midX = rect.X + rect.Width / 2;
            float midY = rect.Y + rect.Height / 2;
            var path = new GraphicsPath();
            path.AddPolygon(new[]
            {
                new PointF(midX, rect.Top),
                new PointF(rect.Right, midY),
                new PointF(midX, rect.Bottom),
                new PointF(rect.Left, midY)
            });
            return path;
        }
    }
}
