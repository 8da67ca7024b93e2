/*
 * Declares byte enums for panel orientation and preview zones and two callback types for margins
 * and the paper rectangle. Also declares a value type that pairs a panel with its rectangle.
 */
namespace TeePreviewPanel
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeeGDIPlus;
	using TeeProcs;
	using TeEngine;
	using TeeExport;
	using Borland.Delphi.Events;
	using OpenTK.Graphics.OpenGL;
	[TUnitName("TeePreviewPanel")]
	public enum TTeePreviewPanelOrientation : byte
	{
		ppoDefault,
		ppoPortrait,
		ppoLandscape
	}
	/// <summary>
	/// teePrev_None is 0, the four sides are 1 to 4, teePrev_Image is 5 and the four corners are 6
	/// to 9.
	/// </summary>
	[TUnitName("TeePreviewPanel")]
	public enum TeePreviewZones : byte
	{
		teePrev_None,
		teePrev_Left,
		teePrev_Top,
		teePrev_Right,
		teePrev_Bottom,
		teePrev_Image,
		teePrev_LeftTop,
		teePrev_RightTop,
		teePrev_LeftBottom,
		teePrev_RightBottom
	}
	/// <summary>
	/// NewMargins arrives by value next to a DisableProportional flag, so the handler cannot change
	/// the rectangle it is given.
	/// </summary>
	[TUnitName("TeePreviewPanel")]
	public delegate void TOnChangeMarginsEvent(object Sender, bool DisableProportional, TRect NewMargins);
	/// <summary>
	/// PaperRect is passed by ref, so a handler can replace the rectangle that the caller sees
	/// after the call.
	/// </summary>
	[TUnitName("TeePreviewPanel")]
	public delegate void TOnGetPaperRect(object Sender, ref TRect PaperRect);
	internal struct PreviewPanelState
	{
		public TRect PanelRect;
		public TCustomTeePanel APanel;
	}
}
