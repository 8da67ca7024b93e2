/*
 * Registers the point-and-figure series type under the financial gallery group, along with its
 * editor class, on first use of this class, and queues Finalization to unregister the series at
 * exit. It registers a series class rather than a function class.
 */
namespace TeePointFigure.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeeProcs.Units;
	using OHLChart.Units;
	using Series.Units;
	using TeCanvas.Units;
	using TeePoEdi.Units;

	public sealed class TeePointFigure
	{
		static TeePointFigure()
		{
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterPointFigureEditor();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] { TPointFigureSeries.PointFigureSeriesFactory.Instance });
		}
		public static void RegisterPointFigureEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TPointFigureEditor.PointFigureEditorFactory.Instance);
			// The factory instance is cast to a series class reference because RegisterTeeSeries
			// takes that type.
			Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass)(TPointFigureSeries.PointFigureSeriesFactory.Instance), TeeProCo.Units.TeeProCo.TeeMsg_GalleryPointFigure, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
		}
	}
}
