/*
 * Registers the linear gauge series class twice under the TeeMsg_GalleryGauges page, once plainly
 * and once with the vertical caption, and registers its editor class, when this type is first
 * initialized. Finalization removes the series class again. It also holds a fixed 24-entry colour
 * table.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeNumericGauge.Units;
using TeCanvas.Units;
using TeeCustomShapeEditor.Units;
using Chart.Units;
using TeeProCo.Units;
using TeeProcs.Units;
using TeEngine.Units;
using TeePenDlg.Units;
using TeeEdiGrad.Units;
using Borland.Vcl.Units;
using TeePoEdi.Units;
using TeeEdiFont.Units;
using TeeEdiAxis.Units;
using TeeConst.Units;
using System.Runtime.CompilerServices;

namespace TeeLinearGauge.Units
{
    /// <summary>
    /// <para> TLinearGauge series.</para>
    /// </summary>
    public sealed class TeeLinearGauge {

        /// <summary>
        /// Its 24 colours follow the same position-by-position layout as LCDPalette and LEDPalette
        /// in TeeNumericGauge and share many of their entries. Readonly fixes only the array
        /// reference, not its elements.
        /// </summary>
        internal static readonly TColor[] BlackPalette = new TColor[] {(TColor)2631720, (TColor)3289650, (TColor)6579300, (TColor)986895, (TColor)4737096, (TColor)986895, (TColor)2631780, (TColor)536870911, (TColor)6579300, (TColor)6579300, (TColor)536870911, (TColor)2017310, (TColor)3961800, (TColor)255, (TColor)3961800, (TColor)668310, (TColor)8553090, (TColor)8553090, (TColor)536870911, (TColor)1973790, (TColor)6579300, (TColor)6579300, (TColor)6579300, (TColor)6579300};

        static TeeLinearGauge() {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterLinearGauge();
            return ;
        }

        // Finalization routine for the unit
        public static void Finalization() {
            Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] {TLinearGauge.ahh.cun});
            return ;
        }

        // Initialization routine for the unit
        public static void RegisterLinearGauge() {
            Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass)TLinearGauge.ahh.cun, TeeProCo.Units.TeeProCo.TeeMsg_LinearGauge, TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges, 1);
            // Adds a second gallery entry for the same class, with a null function and the
            // TeeMsg_LinearGaugeVertical caption, giving the gallery a vertical variant alongside
            // the plain entry above.
            Chart.Units.Chart.RegisterTeeSeriesFunction((TLinearGauge.ahh.cun), null, TeeProCo.Units.TeeProCo.TeeMsg_LinearGaugeVertical, TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges, 1, 1);
            Classes.RegisterClass((ClassReference)TLinearGaugeEditor.LinearGaugeEditorFactory.cur);
            return ;
        }
    }
}
