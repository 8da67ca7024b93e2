/*
 * Registers the magnify tool with the chart and its editor class with the VCL class registry
 * during this type's static initialization. The constructor forces the static initializers of many
 * units, including the menu, annotation-editor and filter units, so they are ready first. It then
 * hands Finalization to the system unit as a _FinalizeHandler and calls RegisterMagnifyTool.
 * Registration and Finalization both use the same TMagnifyTool.agh.ctn value, so the tool class
 * that is added is the one later removed.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using TeEngine;

namespace TeeMagnifyTool.Units {
    
    
    public sealed class TeeMagnifyTool {
        static TeeMagnifyTool() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeMagnifyTool).TypeHandle);
            // Each RunClassConstructor call returns only after that type's static initializer has
            // run, which guarantees Chart and Classes are set up before the registration calls at
            // the end.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeAnnToolEdit.Units.TeeAnnToolEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
            // Finalization is handed over as a _FinalizeHandler before RegisterMagnifyTool runs.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            TeeMagnifyTool.RegisterMagnifyTool();
        }
        
        /// <summary>
        /// Wraps the tool class in a new one-element array and passes it to UnRegisterTeeTools,
        /// mirroring the RegisterTeeTools call below. The editor class registration is not reversed
        /// here.
        /// </summary>
        public static void Finalization() {
            TTeeCustomTool.TeeTool[] a = new TTeeCustomTool.TeeTool[1];
            a[0] = TMagnifyTool.agh.ctn;
            Chart.Units.Chart.UnRegisterTeeTools(a);
        }
        
        /// <summary>
        /// Two registrations happen in order: the editor factory's cto value, cast to
        /// ClassReference, goes to Classes.RegisterClass, then the tool class goes to the chart's
        /// tool list as a single-entry array.
        /// </summary>
        public static void RegisterMagnifyTool() {
            Classes.RegisterClass((ClassReference)TMagnifyToolEditor.MagnifyToolEditorFactory.cto);
            TTeeCustomTool.TeeTool[] a = new TTeeCustomTool.TeeTool[1];
            a[0] = TMagnifyTool.agh.ctn;
            Chart.Units.Chart.RegisterTeeTools(a);
        }
    }
}
