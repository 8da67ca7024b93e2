/*
 * Declares value types that group printer, print scaling, panel rendering, rotation, perspective,
 * date, sorting, naming and string-stack values. Also declares a byte enum of three shapes and a
 * listener interface with one TeeEvent method.
 */
namespace TeeProcs
{
	using Borland.Delphi;
	using Borland.Delphi.Events;
	using Borland.Delphi.Forms;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using ImgList;
	using TeCanvas;
	using TeComma;
	using TeeFileUtils;
	using TeeGDIPlus;
	using TeeHtml;
	using TeEngine;
	using TeeBlend;
	using TeePNGCanvas;
	using TeeJPEG;
	using TeeTriangle;
	using TeeGIF;
	using TeeProject;
	using TeeXML;
	using System.ComponentModel;
	internal struct PrinterState
	{
		public bool tmpPrinterOk;
	}
	/// <summary>
	/// tmpLog is an int array reference, so copying this struct shares the same array.
	/// </summary>
	internal struct LogArray
	{
		public int[] tmpLog;
	}
	/// <summary>
	/// Keeps the print canvas together with an old map mode and with window and viewport widths and
	/// heights as separate integers.
	/// </summary>
	internal struct PrintScaleState
	{
		public TCanvas PrintCanvas;
		public int OldMapMode;
		public int WinWidth;
		public int WinHeight;
		public int ViewWidth;
		public int ViewHeight;
	}
	/// <summary>
	/// Combines a Z value, a panel, a rectangle with its separate width and height integers, and a
	/// TGraphic.
	/// </summary>
	internal struct PanelRenderState
	{
		public int Z;
		public TCustomTeePanelExtended Panel;
		public int RectH;
		public int RectW;
		public TRect Rect;
		public TGraphic tmp;
	}
	internal struct RectState
	{
		public TRect Rect;
	}
	internal struct PanelAngleState
	{
		public int Angle;
		public TCustomTeePanel Panel;
		public int AZ;
		public TRect Rect;
	}
	/// <summary>
	/// Holds a center point together with a cosine and sine pair.
	/// </summary>
	internal struct RotationCenterState
	{
		public TPoint tmpCenter;
		public double tmpCos;
		public double tmpSin;
	}
	/// <summary>
	/// Holds the integer pairs qx/qy and px/py beside a TPoint named P.
	/// </summary>
	internal struct PerspectivePointState
	{
		public int qx;
		public int px;
		public int qy;
		public int py;
		public TPoint P;
	}
	/// <summary>
	/// Day, Month and Year are ushort, so each can hold 0 to 65535. The Increment flag defaults to
	/// false.
	/// </summary>
	internal struct DateState
	{
		public ushort Day;
		public ushort Month;
		public ushort Year;
		public bool Increment;
	}
	/// <summary>
	/// Holds a CompareFunc and a SwapFunc together so that both travel as one value.
	/// </summary>
	internal struct SortFunctions
	{
		public TTeeSortCompare CompareFunc;
		public TTeeSortSwap SwapFunc;
	}
	internal struct NamedComponentState
	{
		public Component AOwner;
		public string AStartName;
	}
	/// <summary>
	/// Holds a destination list and a Count together with two TStringsStack fields, Objects and
	/// Tags.
	/// </summary>
	internal struct StringsStackState
	{
		public TStrings Dest;
		public int Count;
		public TStringsStack Objects;
		public TStringsStack Tags;
	}
	/// <summary>
	/// fosRectangle is 0, fosRoundRectangle is 1 and fosEllipse is 2.
	/// </summary>
	[TUnitName("TeeProcs")]
	public enum TChartObjectShapeStyle : byte
	{
		fosRectangle,
		fosRoundRectangle,
		fosEllipse
	}
	[TUnitName("TeeProcs")]
	public interface ITeeEventListener
	{
		 void TeeEvent(TTeeEvent Event);
	}
}
