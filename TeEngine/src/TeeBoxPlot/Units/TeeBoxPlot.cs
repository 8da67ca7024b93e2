/*
 * Adds the vertical and horizontal box plot series to the chart gallery when the class
 * initializes, and removes both again at finalization.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeBoxPlot.Units
{

// TeeBoxPlot
public sealed class TeeBoxPlot
{
	static TeeBoxPlot()
	{
		// Hooks Finalization into the runtime's shutdown handling so the registration below is
		// undone later.
		Borland.Delphi.Units.System.Finalization(new _FinalizeHandler(Finalization));
		RegisterChartSeries();
	}
	
	public static void Finalization()
	{
		Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[]{TBoxSeries.BoxSeriesClassInfo.Prototype,THorizBoxSeries.HorizBoxSeriesFactory.Prototype});
	}
	
	public static void RegisterChartSeries()
	{
		// Both series go on the same Stats gallery page and pass the same final argument.
		Chart.Units.Chart.RegisterTeeSeries(TBoxSeries.BoxSeriesClassInfo.Prototype,TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot,TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats,2);
		Chart.Units.Chart.RegisterTeeSeries(THorizBoxSeries.HorizBoxSeriesFactory.Prototype,TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot,TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats,2);
	}
}
}
