/*
 * Declares three callback types that each take a TFormTeeSeries sender. One also passes a
 * TTeeEvent, and the other two pass a TCustomChart.
 */
namespace TeeEdiSeri
{
	using Borland.Delphi;
	using Borland.Delphi.Events;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeeProcs;
	[TUnitName("TeeEdiSeri")]
	public delegate void TNotifyTeeEvent(TFormTeeSeries Sender, TeeProcs.TTeeEvent Event);
	[TUnitName("TeeEdiSeri")]
	public delegate void TOnCreateEditSeries(TFormTeeSeries Sender, Chart.TCustomChart AChart);
	/// <summary>
	/// This has the same parameter list as TOnCreateEditSeries but is a distinct delegate type. An
	/// instance of one therefore cannot be assigned to the other without conversion.
	/// </summary>
	[TUnitName("TeeEdiSeri")]
	public delegate void TOnCreateEditSeriesObj(TFormTeeSeries Sender, Chart.TCustomChart AChart);
}
