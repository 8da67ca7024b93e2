/*
 * Declares a value type that pairs a tmpClip flag with a tmpRect rectangle.
 */
namespace TeeMapSeries
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using Borland.Delphi.Events;
	using Borland.Delphi.DataAccess;
	using TeCanvas;
	using TeeProcs;
	using TeeShape;
	using TeeGadgets;
	using TeeLegendRectPalette;
	using TeeGraph;
	using TeeTriangle;
	using TeeTools;
	using TeeSortedList;
	using TeeAreaSeries;
	using TeeGDIPlus;
	using TeeImgUtils;
	using TeeLine;
	using TeeEdiMap;
	using TeeTreeMap;
	using TeeFileUtils;
	using OpenTK.Graphics.OpenGL;
	using TeeEdiShad;
	using TeeGrad;
	using TeeEdiGrad;
	using TeeGradientEditor;
	using TeeGadgetsEditor;
	using TeeEdiPane;
	using TeeTriSettings;
	using TeeMapEdit;
	using TeeSurfaceEditor;
	using TeeSeriesDataEditor;
	using TeePyramidSeriesEditorMain;
	using TeeBarSeriesEditors;
	using TedFunnelSeriesEditor;
	using TeeStaircaseSeriesEditor;
	using TeeLineSeriesEditorMain;
	using TeeFastLineSeriesEditorMain;
	using TeeSteppedAreaEditor;
	using TeeAreaSeriesEditorMain;
	using TeeCurveSeriesEditorMain;
	using TeePieEditor;
	/// <summary>
	/// In a default instance tmpClip is false and tmpRect has the default value of TRect.
	/// </summary>
	internal struct MapClipState
	{
		public bool tmpClip;
		public TRect tmpRect;
	}
}
