/*
 * Enumerates two lighting styles stored in a byte: lsLinear is 0 and lsSpotLight is 1.
 */
namespace TeeLighting
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeePenDlg;
	using TeeProcs;
	using TeeREngine;
	[TUnitName("TeeLighting")]
	public enum TLightStyle : byte
	{
		lsLinear,
		lsSpotLight
	}
}
