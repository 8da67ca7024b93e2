/*
 * Adds the Renko series to the chart gallery and its editor class to the class registry when this
 * type is first initialised, and removes the series again at finalization.
 */
namespace TeeRenkoSeries.Units
{
	using Borland.Delphi;
	public sealed class TeeRenkoSeries
	{
		static TeeRenkoSeries()
		{
			// The finalization handler is queued before registration runs, so the series is
			// unregistered at shutdown.
			Borland.Delphi.Units.System.RegisterFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterRenkoSeries();
		}

		public static void Finalization()
		{
			// UnRegisterTeeSeries takes an array, so the single factory is wrapped in a
			// one-element array.
			TeEngine.TChartSeries.SeriesClass[] SeriesClasses = new TeEngine.TChartSeries.SeriesClass[1];
			SeriesClasses[0] = TRenkoSeries.RenkoSeriesFactory.Instance;
			Chart.Units.Chart.UnRegisterTeeSeries(SeriesClasses);
		}

		public static void RegisterRenkoSeries()
		{
			// Listed with the Renko caption under the Financial gallery group.
			Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass)TRenkoSeries.RenkoSeriesFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryRenko, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TRenkoSeriesEditor.RenkoSeriesEditorFactory.Instance);
		}

		private static class RenkoReferences
		{
			private static TRenkoSeriesEditor TRenkoSeriesEditor;
		}
	}
}
