/*
 * Declares a byte enum of three digit fonts (dfBar, dfDot and dfCustom) and two value types. One
 * holds a TCanvas3D with a TRect, and the other holds a lone TRect.
 */
namespace TeeNumericGauge
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeCanvas;
	using TeeProcs;
	using TeCanvas;
	using TeeGDIPlus;
	[TUnitName("TeeNumericGauge")]
	public enum TDigitalFont : byte
	{
		dfBar,
		dfDot,
		dfCustom
	}
	internal struct GaugeCanvasState
	{
		public TCanvas3D tmp;
		public TRect R;
	}
	internal struct GaugeRectState
	{
		public TRect tmpR;
	}
}
