/*
 * Registers a legend palette tool and its editor class with the chart when this class is first
 * used, and queues a finalization handler that unregisters the tool. The register path and the
 * unregister path each build their own one-element tool array around the same class instance.
 */
namespace TeeLegendPalette.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl;
    using TeCanvas.Units;
    using TeeProcs.Units;
    using TeEngine;
    using TeEngine.Units;
    using Chart.Units;
    using TeeTools.Units;
    using TeeSurfa.Units;
    using TeePenDlg.Units;
    using TeeToolSeriesEdit.Units;
    using TeeEdiPane.Units;
    using TeeEdiAxis.Units;
    using TeePolarGrid.Units;
    using TeeProCo.Units;
    
    sealed public class TeeLegendPalette
    {
        /// <summary>
        /// The value is the hex number shown in the trailing comment, and because it is const it is
        /// copied into any code that uses it at compile time.
        /// </summary>
        public const TColor DefaultPanelColor = (TColor)16777215; // $FFFFFF
        
        static TeeLegendPalette()
        {
            Borland.Delphi.Units.System.AddFinalizationHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterLegendPaletteTool();
        }
        public static void Finalization()
        {
            TTeeCustomTool.TeeTool[] Tools = { TLegendPaletteTool.LegendPaletteToolClass.Instance };
            Chart.UnRegisterTeeTools(Tools);
        }
        public static void RegisterLegendPaletteTool()
        {
            Classes.RegisterClass((Borland.Delphi.ClassReference)(TLegendPaletteEditor.LegendPaletteEditorFactory.Instance));
            TTeeCustomTool.TeeTool[] Tools = { TLegendPaletteTool.LegendPaletteToolClass.Instance };
            Chart.RegisterTeeTools(Tools);
        }
    }
}
