/*
 * Registers the numeric gauge series under the TeeMsg_GalleryGauges page, and registers the
 * numeric marker and gauge editor classes with the VCL class registry, on first initialization. At
 * finalization it first drops custom font support by clearing TeeEdiFont.TeeAddFontNames and
 * releasing any in-memory Windows fonts whose handles are held in TeeFontLCD and TeeFontLED. Only
 * then does it remove the series class. It also holds two 24-entry colour tables.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeProcs.Units;
using TeEngine.Units;
using TeeEdiFont.Units;
using Chart.Units;
using TeCanvas.Units;
using TeeEditTools.Units;
using TeePenDlg.Units;
using TeeTools.Units;
using TeeEdiGrad.Units;
using Borland.Vcl.Units;
using TeeConst.Units;
using TeeProCo.Units;
using TeeBrushDlg.Units;
using TeeCustomShapeEditor.Units;
using TeeShadowEditor.Units;
using System.Runtime.CompilerServices;

namespace TeeNumericGauge.Units
{
    /// <summary>
    /// <para> Contains TNumericGauge series, and also TeeNumericMarker tool.</para>
    /// <para> Series represents the numeric digital display.</para>
    /// </summary>
    public sealed class TeeNumericGauge {

        // Unit-level global variables
        internal static int TeeFontLCD = 0;
        /// <summary>
        /// TeeFontLCD and TeeFontLED start at 0, which RemoveFontResources reads as nothing loaded.
        /// No code here sets them, so a font is released only if other code stores its nonzero
        /// handle in them.
        /// </summary>
        internal static int TeeFontLED = 0;

        internal static readonly TColor[] LCDPalette = new TColor[] {(TColor)2631720, (TColor)3289650, (TColor)6579300, (TColor)8563370, (TColor)13163483, (TColor)8563370, (TColor)2631780, (TColor)0, (TColor)6579300, (TColor)6579300, (TColor)0, (TColor)2017310, (TColor)3961800, (TColor)3961800, (TColor)3961800, (TColor)668310, (TColor)8553090, (TColor)8553090, (TColor)0, (TColor)1973790, (TColor)2631720, (TColor)6579300, (TColor)6579300, (TColor)6579300};
        /// <summary>
        /// Uses the same 24-index layout as LCDPalette. The two differ only in their first six
        /// entries and at index 20.
        /// </summary>
        internal static readonly TColor[] LEDPalette = new TColor[] {(TColor)8206085, (TColor)13137930, (TColor)10508805, (TColor)657930, (TColor)657930, (TColor)657930, (TColor)2631780, (TColor)0, (TColor)6579300, (TColor)6579300, (TColor)0, (TColor)2017310, (TColor)3961800, (TColor)3961800, (TColor)3961800, (TColor)668310, (TColor)8553090, (TColor)8553090, (TColor)0, (TColor)1973790, (TColor)1974015, (TColor)6579300, (TColor)6579300, (TColor)6579300};

        static TeeNumericGauge() {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterNumericGauge();
            return ;
        }

        // Unit-level private functions
        internal static void RemoveFontResources() {
            // RemoveFontMemResourceEx is the Windows call that releases a font added from memory.
            // The handle is converted with THandleHelper.op_Implicit, and the call is skipped when
            // the handle is zero.
            if (TeeFontLCD != 0) Windows.RemoveFontMemResourceEx(Borland.Vcl.THandleHelper.op_Implicit(TeeFontLCD));
            if (TeeFontLED != 0) Windows.RemoveFontMemResourceEx(Borland.Vcl.THandleHelper.op_Implicit(TeeFontLED));
            return ;
        }

        // Unit-level private functions
        internal static void RemoveCustomFonts() {
            // TeeAddFontNames is cleared before the font resources are released.
            TeeEdiFont.Units.TeeEdiFont.TeeAddFontNames = null;
            RemoveFontResources();
            return ;
        }

        // Finalization routine for the unit
        public static void Finalization() {
            RemoveCustomFonts();
            Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] {TNumericGauge.agz.cuf});
            return ;
        }

        // Initialization routine for the unit
        public static void RegisterNumericGauge() {
            Chart.Units.Chart.RegisterTeeSeries((TeEngine.TChartSeries.SeriesClass)TNumericGauge.agz.cuf, TeeProCo.Units.TeeProCo.TeeMsg_NumericGauge, TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges, 1);
            Classes.RegisterClasses(new ClassReference[] {TNumericMarker.NumericMarkerFactory.Prototype, TNumericGaugeEditor.EditorHost.cul});
            return ;
        }
    }
}
