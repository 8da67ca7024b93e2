/*
 * Registers the series band tool and its editor class on first use of TeeSeriesBandTool, and
 * removes the tool at program exit. The static constructor forces the static constructors of its
 * dependencies, queues Finalization through AddExitProc, then calls RegisterSeriesBandTool. Here
 * the tool goes to Chart.RegisterTeeTools first and the editor class goes to Classes.RegisterClass
 * second. Finalization undoes only the tool registration.
 */
namespace TeeSeriesBandTool.Units
{
    using System;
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
    using TeeToolSeriesEdit.Units;
    using TeCanvas.Units;
    using TeePenDlg.Units;
    using TeeTools.Units;
    using TeEngine.Units;
    using TeeProcs.Units;
    using Chart.Units;
    using TeeConst.Units;
    using TeeProCo.Units;
    using TeeEdiGrad.Units;
    using Borland.Vcl.Units;
    using TeeBrushDlg.Units;
    using Borland.Vcl.Units;

    public sealed class TeeSeriesBandTool
    {
        /// <summary>
        /// Each RunClassConstructor call runs that unit's static constructor unless it has already
        /// run, so TeeEdiGrad, TeeBrushDlg, TeePenDlg and the other listed units are initialized
        /// before the editor class is registered.
        /// </summary>
        static TeeSeriesBandTool()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeSeriesBandTool).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeTools.Units.TeeTools).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // Queued before RegisterSeriesBandTool, so the exit procedure is in place even if
            // registration throws partway, for example after the tool is registered but before the
            // editor class is.
            Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
            RegisterSeriesBandTool();
        }

        /// <summary>
        /// Public and static; if called directly it still runs again from the exit procedure at
        /// shutdown.
        /// </summary>
        public static void Finalization()
        {
            // Built the same way as in RegisterSeriesBandTool, so the tool class removed is the
            // one that was added.
            global::TeEngine.TTeeCustomTool.TeeTool[] TeeRegisterTools = { TSeriesBandTool.SeriesBandToolClassFactory.Instance };
           global::Chart.Units.Chart.UnRegisterTeeTools(TeeRegisterTools);
        }

        public static void RegisterSeriesBandTool()
        {
            // RegisterTeeTools and UnRegisterTeeTools take arrays, so the single tool factory is
            // wrapped in a one-element array.
            global::TeEngine.TTeeCustomTool.TeeTool[] TeeRegisterTools = { TSeriesBandTool.SeriesBandToolClassFactory.Instance };
            global::Chart.Units.Chart.RegisterTeeTools(TeeRegisterTools);
            // Registered after the tool, unlike the pie and extra-legend units, which register
            // their editor first. Moving it keeps both registrations but changes which one has
            // already happened if the other throws.
            Borland.Vcl.Units.Classes.RegisterClass(TSeriesBandToolEdit.SeriesBandToolEditorFactory.Instance);
        }

        private sealed class SeriesBandToolHolder
        {
            private TSeriesBandToolEdit TSeriesBandToolEdit;
        }
    }
}
