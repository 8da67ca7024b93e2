/*
 * Registers the volume-pipe series class with the chart, using TeeMsg_GalleryVolumePipe,
 * TeeMsg_GalleryStats and 1, and unregisters it in Finalization. The static constructor hands
 * Finalization to __na72c6c8fc57917a5275fac75 before registering.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeEngine.Units;
using Chart.Units;
using TeCanvas.Units;
using TeeProcs.Units;
using TeeProCo.Units;
using TeeConst.Units;

namespace TeeVolumePipe.Units
{
	public sealed class TeeVolumePipe
	{
		static TeeVolumePipe()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterVolumePipeSeries();
		}
		
		public static void Finalization()
		{
			// Names the same series info instance that RegisterVolumePipeSeries registers, as a
			// one-element array.
			Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] { TVolumePipeSeries.VolumePipeSeriesInfo.Instance });
		}
		
		public static void RegisterVolumePipeSeries()
		{
			Chart.Units.Chart.RegisterTeeSeries(TVolumePipeSeries.VolumePipeSeriesInfo.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolumePipe, TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats, 1);
		}
	}
}
