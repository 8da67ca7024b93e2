/*
 * Declares two byte enums, one with five thumb styles and one with two draw styles. Also declares
 * a value type with one ActivateTimer flag that defaults to false.
 */
namespace TeeLegendScrollBar
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeProcs;
	/// <summary>
	/// stsCustom is ordinal 0, ahead of stsThumb1 to stsThumb4 at ordinals 1 to 4.
	/// </summary>
	[TUnitName("TeeLegendScrollBar")]
	public enum TScrollThumbStyle : byte
	{
		stsCustom,
		stsThumb1,
		stsThumb2,
		stsThumb3,
		stsThumb4
	}
	[TUnitName("TeeLegendScrollBar")]
	public enum TTeeScrollBarDrawStyle : byte
	{
		dsAlways,
		dsWhenNeeded
	}
	internal struct ScrollTimerState
	{
		public bool ActivateTimer;
	}
}
