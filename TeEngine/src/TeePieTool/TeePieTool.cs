/*
 * Declares a byte enum with ptFocus (0) and ptExplode (1), and a value type of three integers
 * named tmp2, X and Y.
 */
namespace TeePieTool
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeePenDlg;
	using TeePie;
	using TeePieEdit;
	using TeeProcs;
	using TeeTools;
	using TeEngine;
	[TUnitName("TeePieTool")]
	public enum TPieToolStyle : byte
	{
		ptFocus,
		ptExplode
	}
	internal struct PieToolPoint
	{
		public int tmp2;
		public int X;
		public int Y;
	}
}
