/*
 * Enumerates seven methods stored in a byte. In declaration order their ordinals run from
 * dsDouglas at 0 to dsMinMaxFirstLastNull at 6.
 */
namespace TeeDownSampling
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeCanvas;
	using TeeProcs;
	using TeeTriangle;
	[TUnitName("TeeDownSampling")]
	public enum TDownSampleMethod : byte
	{
		dsDouglas,
		dsMax,
		dsMin,
		dsMinMax,
		dsAverage,
		dsMinMaxFirstLast,
		dsMinMaxFirstLastNull
	}
}
