/*
 * Enumerates three bar parts, pbStart (0), pbAll (1) and pbEnd (2), and declares an integer X/Y
 * pair type.
 */
namespace TeeGanttTool
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeGanttCh;
	using TeeProcs;
	using TeeTools;
	[TUnitName("TeeGanttTool")]
	public enum TGanttToolBarPart : byte
	{
		pbStart,
		pbAll,
		pbEnd
	}
	internal struct PointXY
	{
		public int X;
		public int Y;
	}
}
