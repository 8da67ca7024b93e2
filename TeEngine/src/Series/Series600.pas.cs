/*
 * Declares auto-layout structs that hold colours, rectangles, points, indexes, offsets and angle
 * totals as plain fields, with no methods or invariants of their own. A default instance holds
 * zeros, false and null.
 */
using Borland.Vcl;
using Chart.Units;
using Borland.Delphi;
using BigCandl;
using TeEngine.Units;
using TeeProcs.Units;
using TeCanvas.Units;
using CandleCh;

namespace Series
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ColorRectInfo
	{
		public Borland.Vcl.TColor tmpColor;
		public Borland.Vcl.TRect Rect;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ValuePointInfo
	{
		public int ValueIndex;
		public bool IsLastValue;
		public int x;
		public int y;
		public Borland.Vcl.TColor tmpColor;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct PolylineInfo
	{
		public Borland.Vcl.TPoint tmpPoint;
		public Borland.Vcl.TPoint tmpOldP;
		/// <summary>
		/// An array field: copying a PolylineInfo copies only the reference, so both copies share
		/// and can change the same points. The field stays null until it is assigned.
		/// </summary>
		public Borland.Vcl.TPoint[] tmpP4;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct PointOffsetInfo
	{
		public Borland.Vcl.TPoint P;
		public int tmpX;
		public int tmpY;
		public int OldXPos;
		public int OldYPos;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct GroupIndexes
	{
		/// <summary>
		/// Like tmpP4, Groups is shared between copies and null by default, so read its Length only
		/// after it has been assigned.
		/// </summary>
		public int[] Groups;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ValueIndexHolder
	{
		public int ValueIndex;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct SumAllInfo
	{
		public int ValueIndex;
		public bool SumAll;
	}

	/// <summary>
	/// HorizontalSpan and VerticalSpan mirror each other with the x and y roles swapped: one
	/// carries an end Y, the other an end X.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct HorizontalSpan
	{
		public int tmpX;
		public Borland.Vcl.TPoint P;
		public int tmpY;
		public int endY;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct VerticalSpan
	{
		public int tmpY;
		public Borland.Vcl.TPoint P;
		public int tmpX;
		public int endX;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct CanvasHolder
	{
		public TeCanvas.TCanvas3D ACanvas;
	}

	/// <summary>
	/// Both totals are doubles, so they can accumulate fractional angles without integer
	/// truncation.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct AngleTotals
	{
		public double TotalAngle;
		public double TotalQuart;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct OffsetPair
	{
		public int tmpOffX;
		public int tmpOffY;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct IndexPair
	{
		public int FirstValue;
		public int SecondValue;
	}
}
