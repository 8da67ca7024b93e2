// Stand-in for the VCL.NET runtime (unit Types): points, sizes and rectangles in pixels.
using System.Drawing;

namespace Borland.Vcl
{
    public struct TPoint
    {
        public int X;
        public int Y;

        public TPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static implicit operator Point(TPoint value)
        {
            return new Point(value.X, value.Y);
        }

        public static implicit operator TPoint(Point value)
        {
            return new TPoint(value.X, value.Y);
        }
    }

    public struct TSize
    {
        public int cx;
        public int cy;

        public TSize(int cx, int cy)
        {
            this.cx = cx;
            this.cy = cy;
        }

        public int Width
        {
            get { return cx; }
            set { cx = value; }
        }

        public int Height
        {
            get { return cy; }
            set { cy = value; }
        }
    }

    /// <summary>A rectangle by its edges; Right and Bottom lie just outside it.</summary>
    public struct TRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public static TRect Create(int left, int top, int right, int bottom)
        {
            return new TRect { Left = left, Top = top, Right = right, Bottom = bottom };
        }

        /// <summary>A rectangle by its top left corner and size.</summary>
        public static TRect Bounds(int left, int top, int width, int height)
        {
            return Create(left, top, left + width, top + height);
        }

        public int Width
        {
            get { return Right - Left; }
        }

        public int GetWidth()
        {
            return Width;
        }

        public int GetHeight()
        {
            return Height;
        }

        /// <summary>True when the two rectangles share some area.</summary>
        public bool Intersects(TRect other)
        {
            return Left < other.Right && other.Left < Right && Top < other.Bottom && other.Top < Bottom;
        }

        public int Height
        {
            get { return Bottom - Top; }
        }

        public static implicit operator Rectangle(TRect value)
        {
            return Rectangle.FromLTRB(value.Left, value.Top, value.Right, value.Bottom);
        }

        public static implicit operator TRect(Rectangle value)
        {
            return Create(value.Left, value.Top, value.Right, value.Bottom);
        }
    }
}
