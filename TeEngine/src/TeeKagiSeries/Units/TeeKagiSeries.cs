/*
 * Registers the Kagi financial series class with the chart series gallery and its editor class
 * with the VCL class registry when this type is first initialized, and removes the series class
 * from the gallery at unit finalization.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas.Units;
using TeEngine.Units;
using TeePenDlg.Units;
using Borland.Vcl.Units;
using TeeProCo.Units;
using Chart.Units;
using TeePoEdi.Units;
using TeeProcs.Units;
using System.Runtime.CompilerServices;

namespace TeeKagiSeries.Units
{
    /// <summary>
    /// <para> Contains TKagiSeries: financial Kagi TeeChart series.
    /// </para>
    /// </summary>
    public sealed class TeeKagiSeries {

        // Initialized static members
        static TeeKagiSeries() {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterKagiSeries();
            return ;
        }

        // Finalization routine for the unit
        public static void Finalization() {
            // Unregisters by the same TKagiSeries.agx.cud value used at registration.
            Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] {TKagiSeries.agx.cud});
            return ;
        }

        // Initialization routine for the unit
        public static void RegisterKagiSeries() {
            // Passes the series class with the TeeMsg_GalleryKagi and TeeMsg_GalleryFinancial
            // texts, so the gallery lists it by that caption on that page.
            Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass)TKagiSeries.agx.cud, TeeProCo.Units.TeeProCo.TeeMsg_GalleryKagi, TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial, 1);
            Classes.RegisterClass((ClassReference)TKagiSeriesEditor.KagiSeriesEditorFactory.cue);
            return ;
        }
    }
}
