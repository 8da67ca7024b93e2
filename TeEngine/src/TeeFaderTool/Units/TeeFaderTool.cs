/*
 * Plugs the fader tool into the chart in two ways when this type is initialized. Its editor class
 * is added to the VCL class registry, and the tool class is added to the chart's tool list. The
 * static constructor initializes the dependent units, then hands Finalization to the system unit
 * as a _FinalizeHandler, and then runs RegisterFaderTool. Finalization removes the same tool class
 * from the chart's tool list.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using TeEngine;

namespace TeeFaderTool.Units {
    
    
    public sealed class TeeFaderTool {
        static TeeFaderTool() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeFaderTool).TypeHandle);
            // Chart and Classes must be initialized before RegisterFaderTool calls into them, so
            // their static initializers are forced here first.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            // Finalization is wrapped in a _FinalizeHandler and passed to
            // __na72c6c8fc57917a5275fac75 before any registration happens.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            TeeFaderTool.RegisterFaderTool();
        }
        
        /// <summary>
        /// Builds a fresh one-element array holding the same TFaderTool.agj.ctp value that
        /// RegisterFaderTool registered, and passes it to UnRegisterTeeTools. The editor class
        /// registration is left in place.
        /// </summary>
        public static void Finalization() {
            TTeeCustomTool.TeeTool[] a = new TTeeCustomTool.TeeTool[1];
            a[0] = TFaderTool.agj.ctp;
            Chart.Units.Chart.UnRegisterTeeTools(a);
        }
        
        /// <summary>
        /// The editor class goes to Classes.RegisterClass. The tool class goes to RegisterTeeTools,
        /// which takes an array, so a one-element array is built for it.
        /// </summary>
        public static void RegisterFaderTool() {
            Classes.RegisterClass((ClassReference)TFaderEditor.FaderEditorFactory.ctq);
            TTeeCustomTool.TeeTool[] a = new TTeeCustomTool.TeeTool[1];
            a[0] = TFaderTool.agj.ctp;
            Chart.Units.Chart.RegisterTeeTools(a);
        }
    }
}
