/*
 * Declares the data types the chart unit passes around: auto-layout structs that bundle related
 * integers, points, rectangles and flags; a flags enum that models a legend text-style set as
 * bits; byte-backed enums for legend and checkbox options; and delegate signatures for click,
 * scroll and legend events. Nothing here has behaviour of its own. These are only the shapes that
 * other code fills in and hands on.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace Chart
{
	/// <summary>
	/// Each member is a distinct power of two from 1 to 512, ten bits in all, so they fit the
	/// ushort and combine with bitwise OR. For example, ltsLeftValue | ltsRightPercent is 2 | 16 =
	/// 18, so testing for one style needs a mask, not an equality check.
	/// </summary>
	[System.Serializable()]
	[System.Flags()]
	[Borland.Delphi.TSetElementType(typeof(TeEngine.TLegendTextStyle))]
	internal enum LegendTextStyleFlags : ushort
	{
		ltsPlain = 1,
		ltsLeftValue = 2,
		ltsRightValue = 4,
		ltsLeftPercent = 8,
		ltsRightPercent = 16,
		ltsXValue = 32,
		ltsValue = 64,
		ltsPercent = 128,
		ltsXAndValue = 256,
		ltsXAndPercent = 512
	}

	/// <summary>
	/// LayoutKind.Auto lets the runtime order these fields however it likes, so neither this struct
	/// nor the others declared the same way may be marshalled or relied on for a fixed memory
	/// layout.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendFontLayout
	{
		public int FontH;
		public int tmpFrameWidth;
		public int tmpXPosTitle;
		public int tmpMargin;
	}

	/// <summary>
	/// Has the same four int fields as LegendFontLayout but is a separate type, so a value of one
	/// can only become the other by copying field by field.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendTitleLayout
	{
		public int FontH;
		public int tmpFrameWidth;
		public int tmpXPosTitle;
		public int tmpMargin;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendRowLayout
	{
		public int tmpH;
		public int y;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendLayout
	{
		public int XLegendBox;
		public int ItemHeight;
		/// <summary>
		/// A jagged array: each entry is its own string array, which may differ in length or be
		/// null, and a default LegendLayout leaves Items itself null.
		/// </summary>
		public string[][] Items;
		public int XLegendText;
		public int ItemsTopMargin;
		public int XLegendColor;
		public int tmpMaxWidth;
		public int ISpaceWidth;
		public int FrameWidth;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendLineLayout
	{
		public int YLegend;
		public int ItemHeight;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendWidthInfo
	{
		public int tmpTotalWidth;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct LegendPositionInfo
	{
		public int PosXLegend;
		public int t;
		public bool IncPos;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ClickPositionHolder
	{
		public Borland.Vcl.TPoint Pos;
	}

	/// <summary>
	/// tmpTop and tmpBottom are separate ints, and nothing in this declaration ties them to
	/// tmpRect's own top and bottom.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct BlendRegion
	{
		public Borland.Vcl.TRect tmpRect;
		public TeCanvas.TTeeBlend tmpBlend;
		public int tmpTop;
		public int tmpBottom;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct AxisBounds
	{
		public double LefI;
		public double LefF;
		public double RigI;
		public double RigF;
		public double TopI;
		public double TopF;
		public double BotI;
		public double BotF;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct FilerHolder
	{
		public Borland.Vcl.TFiler Filer;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct CustomOnlyFlag
	{
		public bool CustomOnly;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct PolygonDrawInfo
	{
		public int tmpB;
		public Borland.Vcl.TPoint[] P;
		public int tmpLeft;
		public int tmpZ0;
		public int tmpZ1;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct MouseClickInfo
	{
		public Borland.Vcl.TMouseButton Button;
		public Borland.Vcl.TShiftState Shift;
		public int X;
		public int Y;
		public bool IClicked;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct PanState
	{
		public bool Panned;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ZoomState
	{
		public double PercentZoom;
	}

	/// <summary>
	/// AMin, AMax and AllowScroll are passed by reference, so a handler can rewrite the proposed
	/// range or clear AllowScroll, and the caller sees the new values after the call returns.
	/// </summary>
	[Borland.Delphi.TUnitName("Chart")]
	public delegate void TChartAllowScrollEvent(TeEngine.TChartAxis Sender, ref double AMin, ref double AMax, ref bool AllowScroll);

	[Borland.Delphi.TUnitName("Chart")]
	public delegate void TChartClick(TCustomChart Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y);

	[Borland.Delphi.TUnitName("Chart")]
	public delegate void TChartClickAxis(TCustomChart Sender, TeEngine.TChartAxis Axis, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y);

	[Borland.Delphi.TUnitName("Chart")]
	public enum TCheckBoxesStyle : byte
	{
		cbsCheck = 0,
		cbsRadio = 1
	}

	[Borland.Delphi.TUnitName("Chart")]
	public enum TLegendAlignment : byte
	{
		laLeft = 0,
		laRight = 1,
		laTop = 2,
		laBottom = 3
	}

	[Borland.Delphi.TUnitName("Chart")]
	public enum TLegendStyle : byte
	{
		lsAuto = 0,
		lsSeries = 1,
		lsValues = 2,
		lsLastValues = 3,
		lsSeriesGroups = 4
	}

	[Borland.Delphi.TUnitName("Chart")]
	public enum TLegendSymbolPosition : byte
	{
		spLeft = 0,
		spRight = 1
	}

	[Borland.Delphi.TUnitName("Chart")]
	public enum TLegendSymbolSize : byte
	{
		lcsPercent = 0,
		lcsPixels = 1
	}
	
	/// <summary>
	/// X, Y and XColor arrive by reference, so a handler that leaves them untouched returns the
	/// caller's values unchanged.
	/// </summary>
	[Borland.Delphi.TUnitName("Chart")]
	public delegate void TOnGetLegendPos(TCustomChart Sender, int Index, ref int X, ref int Y, ref int XColor);

	[Borland.Delphi.TUnitName("Chart")]
	public delegate void TOnGetLegendRect(TCustomChart Sender, ref TRect Rect);

	/// <summary>
	/// LegendText is passed by reference, so a handler can replace the text for the given Index and
	/// LegendStyle.
	/// </summary>
	[Borland.Delphi.TUnitName("Chart")]
	public delegate void TOnGetLegendText(TeEngine.TCustomAxisPanel Sender, TLegendStyle LegendStyle, int Index, ref string LegendText);

	/// <summary>
	/// Takes no arguments, so any input to the height has to come from state the handler itself
	/// captures.
	/// </summary>
	[Borland.Delphi.TUnitName("Chart")]
	public delegate int TSymbolCalcHeight();
}
