/*
 * Declares a byte enum with two hand styles, hsLine and hsTriangle, and a value type holding four
 * double step, range and radius values.
 */
namespace TeeGauges
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeeGDIPlus;
	using TeeProcs;
	using TeEngine;
	[TUnitName("TeeGauges")]
	public enum THandStyle : byte
	{
		hsLine,
		hsTriangle
	}
	internal struct GaugeRangeState
	{
		public double tmpStep2;
		public double IRange;
		public double tmpXRad;
		public double tmpYRad;
	}
}
