/*
 * Enumerates two drawing styles stored in a byte: fsArc is 0 and fsFan is 1.
 */
namespace TeeFibonacci
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeePenDlg;
	using TeeProcs;
	using TeeTools;
	[TUnitName("TeeFibonacci")]
	public enum TFibonacciStyle : byte
	{
		fsArc,
		fsFan
	}
}
