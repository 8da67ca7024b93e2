/*
 * Enumerates three axis choices stored in a byte: laDefault is 0, laOther is 1 and laBoth is 2.
 */
namespace TeeLegendPalette
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeGrad;
	using TeeGriEd;
	using TeeGuiTools;
	using TeeProcs;
	using TeEngine;
	using TeeSeriesTextEd;
	[TUnitName("TeeLegendPalette")]
	public enum TLegendPaletteAxis : byte
	{
		laDefault,
		laOther,
		laBoth
	}
}
