namespace Borland.Vcl.Units
{
	using System.Drawing;
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.InteropServices;
	using System.Text;
	using Type = System.Type;
	using Exception = System.Exception;
	using Math = System.Math;
	using Delegate = System.Delegate;

	using System.Security;

	/// <summary>
	/// Raw Win32 entry points plus COLORREF helpers. Handles returned here are not wrapped, so
	/// every caller has to free what it creates (regions, brushes, fonts, pens, libraries, registry
	/// keys) with the matching call.
	/// </summary>
	internal sealed class Windows
	{
		#region Imports
		/// <summary>
		/// Every key opened with RegOpenKeyEx must be closed here exactly once. Predefined root
		/// keys are not closed.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Ansi, EntryPoint = "RegCloseKey", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int RegCloseKey([THandle] IntPtr hKey);

		/// <summary>
		/// The status comes back as the return value (zero for success), not through the last-error
		/// value. The key is only valid in phkResult when that status is zero.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegOpenKeyEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int RegOpenKeyEx([THandle] IntPtr hKey, string lpSubKey, uint ulOptions, uint samDesired, [THandle] out IntPtr phkResult);

		/// <summary>
		/// lpcbData is in and out: pass the buffer size in bytes, and it comes back holding the
		/// bytes written. If the buffer is too small, the call fails with a "more data" status and
		/// lpcbData holds the required size, so the caller can retry.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, EntryPoint = "RegQueryValueEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int RegQueryValueEx([THandle] IntPtr hKey, string lpValueName, IntPtr lpReserved, out uint lpType, [In, Out] byte[] lpData, ref uint lpcbData);

		/// <summary>
		/// lpType is passed as an integer so that numeric resource types can be given directly.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "FindResource", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr FindResource([THandle] IntPtr hModule, string lpName, int lpType);

		/// <summary>
		/// Calls must balance LoadLibrary one to one. Freeing a module too early invalidates any
		/// function pointers taken from it.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, EntryPoint = "FreeLibrary", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool FreeLibrary([THandle] IntPtr hLibModule);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "GetProfileInt", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetProfileInt(string lpAppName, string lpKeyName, int nDefault);

		/// <summary>
		/// Returns the number of characters copied, excluding the terminator. If the buffer is too
		/// small, it returns the size needed instead, so compare the result with nBufferLength
		/// before reading lpBuffer.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "GetTempPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetTempPath(uint nBufferLength, StringBuilder lpBuffer);

		/// <summary>
		/// The millisecond counter wraps to zero after about 49.7 days. Compute elapsed time as an
		/// unsigned subtraction so the difference stays correct across the wrap.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetTickCount", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetTickCount();

		/// <summary>
		/// The size field of the structure must be set before the call, or the call fails.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "GetVersionEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "LoadLibrary", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr LoadLibrary(string lpLibFileName);

		/// <summary>
		/// Computes nNumber*nNumerator/nDenominator with a 64-bit intermediate and rounds the
		/// result. For example, MulDiv(10, 96, 72) gives 13. It returns -1 on overflow or when the
		/// denominator is zero.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, EntryPoint = "MulDiv", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int MulDiv(int nNumber, int nNumerator, int nDenominator);

		/// <summary>
		/// Arcs are drawn in the direction set by SetArcDirection, and the current position is left
		/// unchanged.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "Arc", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool Arc([THandle] IntPtr hDC, int left, int top, int right, int bottom, int startX, int startY, int endX, int endY);

		/// <summary>
		/// Unlike Arc, this moves the current position to the arc's end point and draws a line from
		/// the old position to the arc's start.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "ArcTo", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool ArcTo([THandle] IntPtr DC, int RLeft, int RTop, int RRight, int RBottom, int X1, int Y1, int X2, int Y2);

		/// <summary>
		/// Drawing calls made between this call and EndPath are recorded into the path instead of
		/// being painted.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "BeginPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool BeginPath([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "BitBlt", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool BitBlt([THandle] IntPtr DestDC, int X, int Y, int Width, int Height, [THandle] IntPtr SrcDC, int XSrc, int YSrc, uint Rop);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "CreateEllipticRgnIndirect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreateEllipticRgnIndirect([In] ref TRect p1);

		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "CreateFont", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreateFont(int nHeight, int nWidth, int nEscapement, int nOrientaion, int fnWeight, uint fdwItalic, uint fdwUnderline, uint fdwStrikeOut, uint fdwCharSet, uint fdwOutputPrecision, uint fdwClipPrecision, uint fdwQuality, uint fdwPitchAndFamily, string lpszFace);

		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "CreateFontIndirect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreateFontIndirect([In] ref tagLOGFONT p1);

		/// <summary>
		/// Count must not exceed the length of Points. The returned region belongs to the caller
		/// and must be freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "CreatePolygonRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreatePolygonRgn([In] TPoint[] Points, int Count, int FillMode);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "CreateRectRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreateRectRgn(int p1, int p2, int p3, int p4);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "CreateRoundRectRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreateRoundRectRgn(int p1, int p2, int p3, int p4, int p5, int p6);

		/// <summary>
		/// Expects a COLORREF as built by RGB.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "CreateSolidBrush", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr CreateSolidBrush(uint p1);

		/// <summary>
		/// Objects that are still selected into a DC must not be deleted. Stock objects need no
		/// deletion.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "DeleteObject", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool DeleteObject([THandle] IntPtr p1);

		/// <summary>
		/// Returns the highest pixel format index for the DC, or zero on failure. p3 is the size of
		/// the descriptor.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "DescribePixelFormat", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool DescribePixelFormat([THandle] IntPtr DC, int p2, uint p3, ref tagPIXELFORMATDESCRIPTOR p4);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "Ellipse", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool Ellipse([THandle] IntPtr DC, int X1, int Y1, int X2, int Y2);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "EndPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool EndPath([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "ExtCreatePen", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr ExtCreatePen(uint PenStyle, uint Width, [In] ref tagLOGBRUSH Brush, uint StyleCount, IntPtr Style);

		/// <summary>
		/// The region is copied into the DC, so the caller keeps ownership and still has to delete
		/// it.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "ExtSelectClipRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int ExtSelectClipRgn([THandle] IntPtr DC, [THandle] IntPtr Region, int Mode);

		/// <summary>
		/// Turns curves into line segments, so that GetPath returns only line and move points.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "FlattenPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool FlattenPath([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetArcDirection", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetArcDirection([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetBkColor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetBkColor([THandle] IntPtr hDC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetBkMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetBkMode([THandle] IntPtr hDC);

		/// <summary>
		/// Widths must hold LastChar - FirstChar + 1 entries.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "GetCharWidth", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool GetCharWidth([THandle] IntPtr DC, uint FirstChar, uint LastChar, [Out] int[] Widths);

		/// <summary>
		/// rgn must be an existing region, which receives a copy of the clip. The result is 1 when
		/// a copy was made, 0 when the DC has no clip region, and -1 on error.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetClipRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetClipRgn([THandle] IntPtr DC, [THandle] IntPtr rgn);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetDeviceCaps", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetDeviceCaps([THandle] IntPtr DC, int Index);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetMapMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetMapMode([THandle] IntPtr DC);

		/// <summary>
		/// cbBuffer must be the size of the LOGFONT structure.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "GetObject", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetObject([THandle] IntPtr Handle, int cbBuffer, out tagLOGFONT lpvObject);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetObjectType", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetObjectType([THandle] IntPtr h);

		/// <summary>
		/// Passing Size 0 asks for the number of bytes needed. Since the structure carries trailing
		/// strings, the true size is larger than the managed struct.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "GetOutlineTextMetrics", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetOutlineTextMetrics([THandle] IntPtr DC, uint Size, [Out] params _OUTLINETEXTMETRIC[] OTMetricStructs);

		/// <summary>
		/// With nSize 0, the call returns the point count, so the arrays can be sized before a
		/// second call.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetPath([THandle] IntPtr DC, [Out] TPoint[] Points, [Out] byte[] Types, int nSize);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetPixelFormat", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetPixelFormat([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetStockObject", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr GetStockObject(int Index);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetTextAlign", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetTextAlign([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetTextCharacterExtra", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetTextCharacterExtra([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetTextColor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint GetTextColor([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "GetTextMetrics", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool GetTextMetrics([THandle] IntPtr DC, out tagTEXTMETRIC TM);

		/// <summary>
		/// The points are converted in place.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "LPtoDP", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool LPtoDP([THandle] IntPtr DC, [In, Out] TPoint[] Points, int Count);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "LineTo", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool LineTo([THandle] IntPtr DC, int X, int Y);

		/// <summary>
		/// Pass IntPtr.Zero when the previous position is not needed.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "MoveToEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool MoveToEx([THandle] IntPtr DC, int X, int Y, IntPtr lpPoint);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "PatBlt", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool PatBlt([THandle] IntPtr DC, int X, int Y, int Width, int Height, uint Rop);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "Pie", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool Pie([THandle] IntPtr DC, int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4);

		/// <summary>
		/// Count must be a multiple of 3: two control points and an end point per curve, starting
		/// from the current position.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "PolyBezierTo", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool PolyBezierTo([THandle] IntPtr DC, [In] TPoint[] Points, uint Count);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "Polygon", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool Polygon([THandle] IntPtr DC, [In] TPoint[] Points, int Count);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "Polyline", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool Polyline([THandle] IntPtr DC, [In] TPoint[] Points, int Count);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "PtVisible", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool PtVisible([THandle] IntPtr DC, int X, int Y);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "Rectangle", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool Rectangle([THandle] IntPtr DC, int X1, int Y1, int X2, int Y2);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "RemoveFontMemResourceEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool RemoveFontMemResourceEx([THandle] IntPtr p1);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "RoundRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool RoundRect([THandle] IntPtr DC, int X1, int Y1, int X2, int Y2, int X3, int Y3);

		/// <summary>
		/// Consumes the current path, which must have been closed with EndPath first.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SelectClipPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SelectClipPath([THandle] IntPtr DC, int Mode);

		/// <summary>
		/// Passing IntPtr.Zero removes clipping. The region is copied, so the caller keeps
		/// ownership of it.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SelectClipRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SelectClipRgn([THandle] IntPtr DC, [THandle] IntPtr Region);

		/// <summary>
		/// Returns the object previously selected, which must be selected back before the new
		/// object is deleted.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SelectObject", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr SelectObject([THandle] IntPtr DC, [THandle] IntPtr p2);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetArcDirection", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetArcDirection([THandle] IntPtr DC, int Direction);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetBkColor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint SetBkColor([THandle] IntPtr DC, uint Color);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetBkMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetBkMode([THandle] IntPtr DC, int BkMode);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetGraphicsMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetGraphicsMode([THandle] IntPtr hdc, int iMode);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetMapMode", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetMapMode([THandle] IntPtr DC, int p2);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetPixel", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint SetPixel([THandle] IntPtr DC, int X, int Y, uint Color);

		/// <summary>
		/// A window's pixel format can be set only once, so later calls with a different format
		/// fail.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetPixelFormat", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SetPixelFormat([THandle] IntPtr DC, int PixelFormat, [In] ref tagPIXELFORMATDESCRIPTOR FormatDef);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetROP2", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetROP2([THandle] IntPtr DC, int p2);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetTextAlign", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint SetTextAlign([THandle] IntPtr DC, uint Flags);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetTextColor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static uint SetTextColor([THandle] IntPtr DC, uint Color);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetTextCharacterExtra", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetTextCharacterExtra([THandle] IntPtr DC, int CharExtra);

		/// <summary>
		/// The extents only take effect in the isotropic or anisotropic mapping modes set through
		/// SetMapMode.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetViewportExtEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SetViewportExtEx([THandle] IntPtr DC, int XExt, int YExt, IntPtr Size);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetViewportOrgEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SetViewportOrgEx([THandle] IntPtr DC, int X, int Y, IntPtr Point);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetWindowExtEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SetWindowExtEx([THandle] IntPtr DC, int XExt, int YExt, IntPtr Size);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetWindowOrgEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SetWindowOrgEx([THandle] IntPtr DC, int X, int Y, IntPtr Point);

		/// <summary>
		/// Paints and then discards the path, so it cannot be reused afterwards.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "StrokeAndFillPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool StrokeAndFillPath([THandle] IntPtr DC);

		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "StrokePath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool StrokePath([THandle] IntPtr DC);

		/// <summary>
		/// Only meaningful for a double-buffered pixel format.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "SwapBuffers", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool SwapBuffers([THandle] IntPtr DC);

		/// <summary>
		/// Count is in characters, not bytes.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "TextOut", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool TextOut([THandle] IntPtr DC, int X, int Y, string Str, int Count);

		/// <summary>
		/// Widens using the pen currently selected into the DC.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Ansi, EntryPoint = "WidenPath", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool WidenPath([THandle] IntPtr DC);

		[DllImport("opengl32.dll", CharSet = CharSet.Ansi, EntryPoint = "wglDeleteContext", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool wglDeleteContext([THandle] IntPtr p1);

		/// <summary>
		/// Passing IntPtr.Zero as the context releases the current context from the thread, which
		/// is needed before wglDeleteContext.
		/// </summary>
		[DllImport("opengl32.dll", CharSet = CharSet.Ansi, EntryPoint = "wglMakeCurrent", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool wglMakeCurrent([THandle] IntPtr DC, [THandle] IntPtr p2);

		/// <summary>
		/// Builds display lists starting at the base given in p4, one per glyph, for a count of p3
		/// starting at glyph p2.
		/// </summary>
		[DllImport("opengl32.dll", CharSet = CharSet.Auto, EntryPoint = "wglUseFontBitmaps", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool wglUseFontBitmaps([THandle] IntPtr DC, uint p2, uint p3, uint p4);

		[DllImport("opengl32.dll", CharSet = CharSet.Auto, EntryPoint = "wglUseFontOutlines", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool wglUseFontOutlines([THandle] IntPtr p1, uint p2, uint p3, uint p4, float p5, float p6, int p7, IntPtr p8);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "DrawFocusRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool DrawFocusRect([THandle] IntPtr hDC, [In] ref TRect lprc);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "DrawFrameControl", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool DrawFrameControl([THandle] IntPtr DC, [In] ref TRect Rect, uint uType, uint uState);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "DrawIconEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool DrawIconEx([THandle] IntPtr hdc, int xLeft, int yTop, [THandle] IntPtr hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, [THandle] IntPtr hbrFlickerFreeDraw, uint diFlags);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "FillRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int FillRect([THandle] IntPtr hDC, [In] ref TRect lprc, [THandle] IntPtr hbr);

		/// <summary>
		/// The DC belongs to the window and must be released by the caller after use.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetDC", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr GetDC([THandle] IntPtr hWnd);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetFocus", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr GetFocus();

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetSystemMetrics", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int GetSystemMetrics(int nIndex);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "InflateRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool InflateRect(ref TRect lprc, int dx, int dy);

		/// <summary>
		/// When the rectangles do not overlap, this returns false and sets the destination to
		/// empty.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "IntersectRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool IntersectRect(out TRect lprcDst, [In] ref TRect lprcSrc1, [In] ref TRect lprcSrc2);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "IsRectEmpty", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool IsRectEmpty([In] ref TRect lprc);

		/// <summary>
		/// lpCursorId is an integer so that system cursor identifiers can be passed with a zero
		/// instance handle.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "LoadCursor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr LoadCursor([THandle] IntPtr hInstance, int lpCursorId);

		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "LoadCursorFromFile", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr LoadCursorFromFile(string lpFileName);

		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "MessageBox", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int MessageBox([THandle] IntPtr hWnd, string lpText, string lpCaption, uint uType);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "OffsetRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool OffsetRect(ref TRect lprc, int dx, int dy);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "PtInRect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static LongBool PtInRect([In] ref TRect lprc, TPoint pt);

		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetCursor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal extern static IntPtr SetCursor([THandle] IntPtr hCursor);

		/// <summary>
		/// The size field and the mask must be filled in before the call.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetScrollInfo", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetScrollInfo([THandle] IntPtr hWnd, int BarFlag, [In] ref tagSCROLLINFO ScrollInfo, LongBool Redraw);

		/// <summary>
		/// After success, the system owns the region, so the caller must not use it or delete it.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetWindowRgn", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal extern static int SetWindowRgn([THandle] IntPtr hWnd, [THandle] IntPtr hRgn, LongBool bRedraw);
		#endregion

		/// <summary>
		/// Forces the class constructors of the runtime system unit and of Types to run before any
		/// member of this class is used, so their state is ready when these imports and helpers are
		/// first called.
		/// </summary>
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			EnsureInitialized();
		}

		#region Helper Methods
		internal static uint RGB(byte r, byte g, byte b)
		{
			unchecked {
				// Packs the bytes into a GDI COLORREF laid out as 0x00BBGGRR, with red in the low
				// byte. For example, RGB(0x12, 0x34, 0x56) gives 0x00563412. The top byte is
				// always zero, so the result can go straight to CreateSolidBrush, SetTextColor and
				// similar calls.
				uint result = (uint)r|(((uint)g)<<8)|(((uint)b)<<16);
				return result;
			}
		}

		internal static byte GetRValue(uint rgb)
		{
			unchecked {
				// The cast keeps only the low byte, which holds red. For 0x00563412 this returns
				// 0x12, and any flag bits in the top byte are dropped.
				byte result = (byte)(rgb);
				return result;
			}
		}

		internal static byte GetGValue(uint rgb)
		{
			unchecked {
				// Shifts green down into the low byte. For 0x00563412 this returns 0x34.
				byte result = (byte)(rgb>>8);
				return result;
			}
		}

		internal static byte GetBValue(uint rgb)
		{
			unchecked {
				// Shifts blue down into the low byte. For 0x00563412 this returns 0x56. Anything
				// set in the top byte is cut off by the byte cast.
				byte result = (byte)(rgb>>16);
				return result;
			}
		}

		/// <summary>
		/// Widens the 16-bit coordinates to 32 bits. Signed values keep their sign, so (-5, 7)
		/// becomes (-5, 7). The conversion cannot overflow.
		/// </summary>
		internal static TPoint SmallPointToPoint([In] TSmallPoint P)
		{
			TPoint result;
			result.X = P.X;
			result.Y = P.Y;
			return result;
		}

		internal static uint GetLastError()
		{
			// The value is the one recorded by the Delphi runtime for the current thread. It is
			// only meaningful right after the failing call, before any other API call can
			// overwrite it.
			uint result = (uint)Borland.Delphi.Units.System.GetLastError();
			return result;
		}

		/// <summary>
		/// The body is empty on purpose. Calling any static member from outside runs the static
		/// constructor first, so a call to this method is enough to start that chain of
		/// initialization.
		/// </summary>
		internal static void EnsureInitialized()
		{
		}
		#endregion

		/// <summary>
		/// Records how each native Delphi type name maps to the .NET type used in the signatures
		/// above. It keeps the marshalled layouts listed in one place.
		/// </summary>
		private sealed class NativeStructLayouts
		{
			/// <summary> The Delphi system type is BOOL. It is mapped to the .NET type Borland.Delphi.LongBool.</summary>
			private Borland.Delphi.LongBool BOOL;

			/// <summary> The Delphi system type is LPCWSTR. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr LPCWSTR;

			/// <summary> The Delphi system type is PSID. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr PSID;

			/// <summary> The Delphi system type is PSECURITY_DESCRIPTOR. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr PSECURITY_DESCRIPTOR;

			/// <summary> The Delphi system type is FARPROC. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr FARPROC;

			/// <summary> The Delphi system type is TFarProc. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr TFarProc;

			/// <summary> The Delphi system type is PROC_22. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr PROC_22;

			/// <summary> The Delphi system type is TPoint. It is mapped to the .NET type Borland.Vcl.TPoint.</summary>
			private Borland.Vcl.TPoint TPoint;

			/// <summary> The Delphi system type is TRect. It is mapped to the .NET type Borland.Vcl.TRect.</summary>
			private Borland.Vcl.TRect TRect;

			/// <summary> The Delphi system type is TSmallPoint. It is mapped to the .NET type Borland.Vcl.TSmallPoint.</summary>
			private Borland.Vcl.TSmallPoint TSmallPoint;

			/// <summary> The Delphi system type is tagPoint. It is mapped to the .NET type Borland.Vcl.TPoint.</summary>
			private Borland.Vcl.TPoint tagPoint;

			/// <summary> The Delphi system type is _POINTL. It is mapped to the .NET type Borland.Vcl.TPoint.</summary>
			private Borland.Vcl.TPoint _POINTL;

			/// <summary> The Delphi system type is TPointL. It is mapped to the .NET type Borland.Vcl.TPoint.</summary>
			private Borland.Vcl.TPoint TPointL;

			/// <summary> The Delphi system type is ENUMRESTYPEPROC. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr ENUMRESTYPEPROC;

			/// <summary> The Delphi system type is ENUMRESNAMEPROC. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr ENUMRESNAMEPROC;

			/// <summary> The Delphi system type is ENUMRESLANGPROC. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr ENUMRESLANGPROC;

			/// <summary> The Delphi system type is TOSVersionInfo. It is mapped to the .NET type Borland.Vcl._OSVERSIONINFO.</summary>
			private Borland.Vcl._OSVERSIONINFO TOSVersionInfo;

			/// <summary> The Delphi system type is OSVERSIONINFO. It is mapped to the .NET type Borland.Vcl._OSVERSIONINFO.</summary>
			private Borland.Vcl._OSVERSIONINFO OSVERSIONINFO;

			/// <summary> The Delphi system type is TWinTrustSubject. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr TWinTrustSubject;

			/// <summary> The Delphi system type is TTextMetric. It is mapped to the .NET type Borland.Vcl.tagTEXTMETRIC.</summary>
			private Borland.Vcl.tagTEXTMETRIC TTextMetric;

			/// <summary> The Delphi system type is TEXTMETRIC. It is mapped to the .NET type Borland.Vcl.tagTEXTMETRIC.</summary>
			private Borland.Vcl.tagTEXTMETRIC TEXTMETRIC;

			/// <summary> The Delphi system type is TLogBrush. It is mapped to the .NET type Borland.Vcl.tagLOGBRUSH.</summary>
			private Borland.Vcl.tagLOGBRUSH TLogBrush;

			/// <summary> The Delphi system type is LOGBRUSH. It is mapped to the .NET type Borland.Vcl.tagLOGBRUSH.</summary>
			private Borland.Vcl.tagLOGBRUSH LOGBRUSH;

			/// <summary> The Delphi system type is TPattern. It is mapped to the .NET type Borland.Vcl.tagLOGBRUSH.</summary>
			private Borland.Vcl.tagLOGBRUSH TPattern;

			/// <summary> The Delphi system type is TLogFont. It is mapped to the .NET type Borland.Vcl.tagLOGFONT.</summary>
			private Borland.Vcl.tagLOGFONT TLogFont;

			/// <summary> The Delphi system type is LOGFONT. It is mapped to the .NET type Borland.Vcl.tagLOGFONT.</summary>
			private Borland.Vcl.tagLOGFONT LOGFONT;

			/// <summary> The Delphi system type is TOutlineTextmetric. It is mapped to the .NET type Borland.Vcl._OUTLINETEXTMETRIC.</summary>
			private Borland.Vcl._OUTLINETEXTMETRIC TOutlineTextmetric;

			/// <summary> The Delphi system type is OUTLINETEXTMETRIC. It is mapped to the .NET type Borland.Vcl._OUTLINETEXTMETRIC.</summary>
			private Borland.Vcl._OUTLINETEXTMETRIC OUTLINETEXTMETRIC;

			/// <summary> The Delphi system type is TPixelFormatDescriptor. It is mapped to the .NET type Borland.Vcl.tagPIXELFORMATDESCRIPTOR.</summary>
			private Borland.Vcl.tagPIXELFORMATDESCRIPTOR TPixelFormatDescriptor;

			/// <summary> The Delphi system type is PIXELFORMATDESCRIPTOR. It is mapped to the .NET type Borland.Vcl.tagPIXELFORMATDESCRIPTOR.</summary>
			private Borland.Vcl.tagPIXELFORMATDESCRIPTOR PIXELFORMATDESCRIPTOR;

			/// <summary> The Delphi system type is TBlendFunction. It is mapped to the .NET type Borland.Vcl._BLENDFUNCTION.</summary>
			private Borland.Vcl._BLENDFUNCTION TBlendFunction;

			/// <summary> The Delphi system type is BLENDFUNCTION. It is mapped to the .NET type Borland.Vcl._BLENDFUNCTION.</summary>
			private Borland.Vcl._BLENDFUNCTION BLENDFUNCTION;

			/// <summary> The Delphi system type is TPointFloat. It is mapped to the .NET type Borland.Vcl._POINTFLOAT.</summary>
			private Borland.Vcl._POINTFLOAT TPointFloat;

			/// <summary> The Delphi system type is POINTFLOAT. It is mapped to the .NET type Borland.Vcl._POINTFLOAT.</summary>
			private Borland.Vcl._POINTFLOAT POINTFLOAT;

			/// <summary> The Delphi system type is HDEVNOTIFY. It is mapped to the .NET type IntPtr.</summary>
			private IntPtr HDEVNOTIFY;

			/// <summary> The Delphi system type is THelpInfo. It is mapped to the .NET type Borland.Vcl.tagHELPINFO.</summary>
			private Borland.Vcl.tagHELPINFO THelpInfo;

			/// <summary> The Delphi system type is HELPINFO. It is mapped to the .NET type Borland.Vcl.tagHELPINFO.</summary>
			private Borland.Vcl.tagHELPINFO HELPINFO;

			/// <summary> The Delphi system type is TScrollInfo. It is mapped to the .NET type Borland.Vcl.tagSCROLLINFO.</summary>
			private Borland.Vcl.tagSCROLLINFO TScrollInfo;

			/// <summary> The Delphi system type is SCROLLINFO. It is mapped to the .NET type Borland.Vcl.tagSCROLLINFO.</summary>
			private Borland.Vcl.tagSCROLLINFO SCROLLINFO;
		}
	}
}
