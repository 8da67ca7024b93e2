/*
 * Enumerates three axis choices stored in a byte: dsX is 0, dsY is 1 and dsBoth is 2.
 */
namespace TeeDragPoint
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeProcs;
	using TeEngine;
	using TeePenDlg;
	using TeeTools;
	[TUnitName("TeeDragPoint")]
	public enum TDragPointStyle : byte
	{
		dsX,
		dsY,
		dsBoth
	}
}
