/*
 * Declares a double-click callback type that receives the list box and an int index. Also declares
 * a value type holding one TTeeEvent.
 */
namespace TeeLisB
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeeProcs;
	[TUnitName("TeeLisB")]
	public delegate void TDblClickSeriesEvent(TChartListBox Sender, int Index);
	internal struct ListBoxEventState
	{
		public TTeeEvent Event;
	}
}
