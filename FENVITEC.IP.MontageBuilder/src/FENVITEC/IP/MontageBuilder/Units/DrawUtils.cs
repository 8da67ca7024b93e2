/*
 * Draws lines, rectangle outlines and open polylines directly onto a window's device context
 * through GDI, using a raster-op mode picked from the background colour's brightness. The
 * rectangle and polyline methods split their shapes into segments for DrawReversibleLine, which
 * acquires and releases its own DC and pen for every segment.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.MontageBuilder.Units
{
  public sealed class DrawUtils
  {
    [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
    internal static extern IntPtr GetDC(HandleRef hWnd);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
    internal static extern int SetROP2(HandleRef hDC, int nDrawMode);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
    internal static extern IntPtr SelectObject(HandleRef hDC, HandleRef hObject);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
    internal static extern bool MoveToEx(HandleRef hdc, int x, int y, IntPtr pt);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
    internal static extern bool LineTo(HandleRef hdc, int x, int y);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
    internal static extern bool DeleteObject(HandleRef hObject);

    [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
    internal static extern int ReleaseDC(HandleRef hWnd, HandleRef hDC);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
    internal static extern IntPtr CreatePen(int nStyle, int nWidth, int crColor);

    [DllImport("gdi32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
    internal static extern IntPtr GetStockObject(int nIndex);

    /// <summary>
    /// Brightness below 0.5 picks darkROP, so Black (0) gives darkROP, while White (1) or a colour
    /// at exactly 0.5 gives lightROP.
    /// </summary>
    internal static int GetColorRop( Color color, int darkROP, int lightROP)
    {
      if( color.GetBrightness() < 0.5)
        return darkROP; 
      else 
         return lightROP; 
    }

    public static void DrawReversibleLine( IntPtr Hwnd, Point StartPoint, Point EndPoint, Color BackColor)
    {
      int _darkROP;
      int oldROP;
      IntPtr DC;
      IntPtr hNewBrush;
      IntPtr hNewPen;
      IntPtr hPrevPen;

      // The 10 is only the dark choice; a dark BackColor keeps it and a light one gets 7.
      _darkROP = 10;
      _darkROP = GetColorRop(BackColor, _darkROP, 7);

      DC = GetDC(new HandleRef(null, Hwnd));
      // One-pixel pen in BackColor, converted to a Win32 colour value by ColorTranslator.ToWin32.
      hNewPen = CreatePen(0, 1, ColorTranslator.ToWin32(BackColor));
      // The previous mode is saved so cleanup can restore it.
      oldROP = SetROP2(new HandleRef(null, DC), _darkROP);
      // hNewBrush holds the previously selected object, not a new one, so cleanup can reselect it.
      hNewBrush = SelectObject(new HandleRef(null, DC), new HandleRef(null, GetStockObject(5)));
      hPrevPen = SelectObject(new HandleRef(null, DC), new HandleRef(null, hNewPen));
      MoveToEx( new HandleRef(null, DC), StartPoint.X, StartPoint.Y, (IntPtr)0);
      LineTo( new HandleRef(null, DC), EndPoint.X, EndPoint.Y);
      // Cleanup mirrors setup in reverse, so the pen is deselected before DeleteObject frees it
      // and the DC is released last.
      SetROP2(new HandleRef(null, DC), oldROP);
      SelectObject(new HandleRef(null, DC), new HandleRef(null, hNewBrush));
      SelectObject(new HandleRef(null, DC), new HandleRef(null, hPrevPen));
      DeleteObject(new HandleRef(null, hNewPen));
      ReleaseDC(new HandleRef(null, Hwnd), new HandleRef(null, DC));
    }

    /// <summary>
    /// Draws clockwise from the top-left corner; Rectangle(10, 20, 30, 40) gives corners (10,20),
    /// (40,20), (40,60) and (10,60), since Right and Bottom add Width and Height.
    /// </summary>
    public static void DrawReversibleRect(IntPtr Hwnd, Rectangle rect, Color BackColor)
    {
      var p0 = new Point(rect.Left, rect.Top);
      var p1 = new Point(rect.Right, rect.Top);
      var p2 = new Point(rect.Right, rect.Bottom);
      var p3 = new Point(rect.Left, rect.Bottom);
      IntPtr Hwnd1 = Hwnd;
      DrawReversibleLine( Hwnd1, p0, p1, BackColor);
      DrawReversibleLine( Hwnd1, p1, p2, BackColor);
      DrawReversibleLine( Hwnd1, p2, p3, BackColor);
      DrawReversibleLine( Hwnd1, p3, p0, BackColor);
    }

    /// <summary>
    /// Joins each point to the next without closing the path: three points draw two segments, while
    /// a null, empty or one-point array draws nothing.
    /// </summary>
    public static void DrawReversibleLines(IntPtr Hwnd, System.Drawing.Point[] PathPoints, Color BackColor)
    {
      if( PathPoints != null)
        PathPoints = (System.Drawing.Point[])PathPoints.Clone(); 
      int Cnt1 = 1;
      int Cnt2 = (PathPoints != null ? (PathPoints.Length) : 0) - 1;
      for( int i = Cnt1; i <= Cnt2; i++)
        DrawReversibleLine( Hwnd, PathPoints[i-1], PathPoints[i], BackColor);
    }
  }
}
