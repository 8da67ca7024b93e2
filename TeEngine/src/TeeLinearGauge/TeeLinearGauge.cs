/*
 * Declares a byte enum of five pointer styles and a value type that groups a TPoint array with a
 * count and integer and trigonometric X/Y values.
 */
namespace TeeLinearGauge
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeProcs;
	using TeEngine;
	using Borland.Delphi.Events;
	using TeCanvas;
	using TeExport;
	using TeeGDIPlus;
	[TUnitName("TeeLinearGauge")]
	public enum TGaugePointerStyles : byte
	{
		gpHand,
		gpCenter,
		gpTick,
		gpMinorTick,
		gpColorLine
	}
	internal struct LinearGaugeState
	{
		/// <summary>
		/// circle is an array reference, so copies of this struct share it. count is a separate
		/// field, and this type does not tie it to the array length.
		/// </summary>
		public TPoint[] circle;
		public int count;
		public int tmpX;
		public double tmpCos;
		public int tmpY;
		public double tmpSin;
	}
}
