/*
 * Holds a rectangle as edges and converts implicitly to and from System.Drawing Rectangle, and to
 * RectangleF and VCL TRect.
 */
using System;
using System.Drawing;
using Borland.Vcl;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
    public struct TRectWrapper
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public override string ToString()
        {
            // Width and height are derived from the edges: 10,20,110,70 gives Width = 100 Height =
            // 50.
            return String.Format("X = {0} Y = {1} Width = {2} Height = {3}", Left, Top, Right - Left, Bottom - Top);
        }

        public static implicit operator Rectangle(TRectWrapper value)
        {
            return Rectangle.FromLTRB(value.Left, value.Top, value.Right, value.Bottom);
        }

        public static implicit operator RectangleF(TRectWrapper value)
        {
            return RectangleF.FromLTRB(value.Left, value.Top, value.Right, value.Bottom);
        }

        public static implicit operator TRect(TRectWrapper value)
        {
            return TRect.Create(value.Left, value.Top, value.Right, value.Bottom);
        }

        public static implicit operator TRectWrapper(Rectangle value)
        {
            return new TRectWrapper {Left=value.Left, Top=value.Top, Right=value.Right, Bottom=value.Bottom };
        }
    }
}
