/*
 * Adds the tag cloud series to the chart gallery under the Samples group and its editor class to
 * the class registry on first initialisation, and unregisters the series at finalization.
 */
namespace TeeTagCloud.Units
{
	using Borland.Delphi;
	public sealed class TeeTagCloud
	{
		internal static Borland.Vcl.TColor TagCloudEndColor;
		static TeeTagCloud()
		{
			// Zero only until RegisterTagCloudSeries runs, which the next lines call.
			TagCloudEndColor = 0;
			Borland.Delphi.Units.System.RegisterFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterTagCloudSeries();
		}

		public static void Finalization()
		{
			TeEngine.TChartSeries.SeriesClass[] SeriesClasses = new TeEngine.TChartSeries.SeriesClass[1];
			SeriesClasses[0] = TTagCloudSeries.TagCloudSeriesFactory.Instance;
			Chart.Units.Chart.UnRegisterTeeSeries(SeriesClasses);
		}

		public static void RegisterTagCloudSeries()
		{
			// The end colour is taken from entry 2 of OperaPalette at registration time, replacing
			// the zero from the static constructor.
			TagCloudEndColor = Chart.Units.Chart.OperaPalette[2];
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TTagCloudEditor.TagCloudEditorFactory.Instance);
			// The series is listed only after its editor class is registered.
			Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass)TTagCloudSeries.TagCloudSeriesFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryTagCloud, TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples, 1);
		}

		private static class TagCloudReferences
		{
			private static TTagCloudOrder TTagCloudOrder;
			private static TTagCloudEditor TTagCloudEditor;
		}
	}
}
