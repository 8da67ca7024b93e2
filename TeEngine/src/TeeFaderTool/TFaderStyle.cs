/*
 * Enumerates two styles stored in a byte: fsFadeIn is 0 and fsFadeOut is 1.
 */
namespace TeeFaderTool
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeEngine;
	using TeePenDlg;
	using TeeProcs;
	using TeeTools;
	[TUnitName("TeeFaderTool")]
	public enum TFaderStyle : byte
	{
		fsFadeIn,
		fsFadeOut
	}
}
