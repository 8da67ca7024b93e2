/*
 * Enumerates two line styles stored in a byte: lsSquared is 0 and lsDiagonal is 1.
 */
namespace TeeOrgSeries
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeeChartGrid;
	using TeeProcs;
	using TeeTriangle;
	using TeEngine;
	using TeeTree;
	using TeeGDIPlus;
	using TeeTreeMap;
	using TeeGraph;
	using TeeShape;
	[TUnitName("TeeOrgSeries")]
	public enum TOrgLineStyle : byte
	{
		lsSquared,
		lsDiagonal
	}
}
