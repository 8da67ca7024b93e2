/*
 * Registers the big-candle series class in the chart gallery when this type is first used. It also
 * passes Finalization, which unregisters that same class, to a System routine as a
 * _FinalizeHandler.
 */
using Borland.Delphi;
using TeEngine;



namespace BigCandl.Units
{
	public sealed class BigCandl
	{
		static BigCandl()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(BigCandl.Finalization));
			BigCandl.RegisterBigCandleSeries();
		}
		
		public static void Finalization()
		{
			// The array holds only the class that RegisterBigCandleSeries adds, so both methods
			// must name the same class.
			TChartSeries.SeriesClass[] seriesClasses = new TChartSeries.SeriesClass[]{TBigCandleSeries.BigCandleSeriesClass.cmh};
			Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
		}
		
		public static void RegisterBigCandleSeries()
		{
			Chart.Units.Chart.RegisterTeeSeries(TBigCandleSeries.BigCandleSeriesClass.cmh, TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle, TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples, 1);
		}
	}
}
