/*
 * Registers the Fibonacci tool in the chart tool list and its editor class with the VCL class
 * registry the first time this type is initialized, and removes the tool from the list at unit
 * finalization.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using TeeProcs.Units;
using TeeToolSeriesEdit.Units;
using TeCanvas.Units;
using TeEngine.Units;
using Chart.Units;
using TeePenDlg.Units;
using TeeProCo.Units;
using TeeEdiFont.Units;
using System.Runtime.CompilerServices;

namespace TeeFibonacci.Units
{
    /// <summary>
    /// <para> Contains TFibonacciTool classes.</para>
    /// </summary>
    public sealed class TeeFibonacci {

        static TeeFibonacci() {
            // Finalization is handed to the runtime before registration, so the undo step is
            // hooked up before anything is registered.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterFibonacci();
            return ;
        }

        // Finalization routine for the unit
        public static void Finalization() {
            // Removes the same TFibonacciTool.aho.cuu value that RegisterFibonacci added, wrapped
            // in a one-element array.
            Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TFibonacciTool.aho.cuu});
            return ;
        }

        // Initialization routine for the unit
        public static void RegisterFibonacci() {
            Classes.RegisterClass((ClassReference)TFibonacciEditor.FibonacciEditorFactory.cux);
            Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TFibonacciTool.aho.cuu});
            return ;
        }
    }
}
