/*
 * Registers the polar grid series class under the 3D gallery message and then its editor class,
 * once on first use of this class. A finalization handler later unregisters the series.
 * Series-class arrays and series registration calls are used here.
 */
namespace TeePolarGrid.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using TeCanvas.Units;
    using TeeProcs.Units;
    using TeEngine;
    using TeEngine.Units;
    using Chart.Units;
    using Series.Units;
    using TeePolar.Units;
    using TeeSurfa.Units;
    using TeePolarEditor.Units;
    using TeePenDlg.Units;
    using TeeProCo.Units;
    using TeeGriEd.Units;
    
    sealed public class TeePolarGrid
    {
        static TeePolarGrid()
        {
            Borland.Delphi.Units.System.AddFinalizationHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterPolarGridSeries();
        }
        public static void Finalization()
        {
            // Only the series class is listed, so the editor class registered with it is not
            // passed to any unregister call.
            TChartSeries.SeriesClass[] Series = { TPolarGridSeries.PolarGridSeriesClass.Instance };
            Chart.UnRegisterTeeSeries(Series);
        }
        public static void RegisterPolarGridSeries()
        {
            Chart.RegisterTeeSeries(TPolarGridSeries.PolarGridSeriesClass.Instance, TeeProCo.TeeMsg_PolarGridSeries, TeeProCo.TeeMsg_Gallery3D, 1);
            Classes.RegisterClass((Borland.Delphi.ClassReference)(TPolarGridEditor.PolarGridEditorFactory.Instance));
        }
    }
}
