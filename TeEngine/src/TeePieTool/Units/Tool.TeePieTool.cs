/*
 * Registers the pie tool class and its editor class on first use of TeePieTool, and removes the
 * tool again at program exit. The static constructor forces the static constructors of its
 * dependencies, queues Finalization with AddExitProc, then calls RegisterPieTool. RegisterPieTool
 * and Finalization each wrap TPieTool.PieToolRegistration.Instance in a one-element array, so the
 * tool passed to Chart.RegisterTeeTools is the one later passed to Chart.UnRegisterTeeTools. The
 * editor class stays registered.
 */
namespace TeePieTool.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using TeeTools.Units;
    using TeCanvas.Units;
    using TeEngine.Units;
    using Chart.Units;
    using TeePenDlg.Units;
    using TeeConst.Units;
    using TeeProcs.Units;
    using TeeProCo.Units;
    using Series.Units;

    public sealed class TeePieTool
    {
        /// <summary>
        /// Each RunClassConstructor call runs that unit's static constructor if it has not run yet,
        /// so Series and the chart units are initialized before the pie tool is registered.
        /// </summary>
        static TeePieTool()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeePieTool).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeTools.Units.TeeTools).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            // Queued before RegisterPieTool, so the exit procedure exists even if registration
            // throws.
            Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
            RegisterPieTool();
        }

        /// <summary>
        /// Removes only the tool; since it is public, a direct call would be followed by a second
        /// call from the exit procedure at shutdown.
        /// </summary>
        public static void Finalization()
        {
            global::TeEngine.TTeeCustomTool.TeeTool[] TeeRegisterTools = { TPieTool.PieToolRegistration.Instance };
            global::Chart.Units.Chart.UnRegisterTeeTools(TeeRegisterTools);
        }

        public static void RegisterPieTool()
        {
            // Adds the editor class to the VCL class registry, through which it can be looked up
            // by name; this is done before the tool is registered.
            Borland.Vcl.Units.Classes.RegisterClass(TPieToolEditor.PieToolEditorFactory.Instance);


            // The same one-element array shape that Finalization uses for removal.
            global::TeEngine.TTeeCustomTool.TeeTool[] TeeRegisterTools = { TPieTool.PieToolRegistration.Instance };
            global::Chart.Units.Chart.RegisterTeeTools(TeeRegisterTools);
        }

        private sealed class PieToolHolder
        {
            private TPieToolStyle TPieToolStyle;
            private TPieToolEditor TPieToolEditor;
        }
    }
}
