/*
 * Registers the funnel series class with the chart, using TeeMsg_FunnelSeries, TeeMsg_GalleryStats
 * and 1, and unregisters it in Finalization. The static constructor hands Finalization to
 * __na72c6c8fc57917a5275fac75 before registering.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeEngine.Units;
using Chart.Units;
using TeCanvas.Units;
using TeeProcs.Units;
using TeeProCo.Units;
using TeeConst.Units;

namespace TeeFunnel.Units
{
	public sealed class TeeFunnel
	{
		static TeeFunnel()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterFunnelSeries();
		}
		
		public static void Finalization()
		{
			// Names the same series info instance that RegisterFunnelSeries registers.
			Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] { TFunnelSeries.FunnelSeriesInfo.Instance });
		}
		
		public static void RegisterFunnelSeries()
		{
			Chart.Units.Chart.RegisterTeeSeries(TFunnelSeries.FunnelSeriesInfo.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries, TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats, 1);
		}
	}
}
