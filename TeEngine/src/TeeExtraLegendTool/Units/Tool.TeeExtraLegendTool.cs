/*
 * Registers the extra-legend tool class and its editor class the first time the TeeExtraLegendTool
 * type is initialized, and removes the tool again at program exit. The static constructor first
 * forces the static constructors of the units it depends on. It then queues Finalization as an
 * exit procedure and last calls RegisterExtraLegendTool. Both RegisterExtraLegendTool and
 * Finalization build their one-element array from
 * TExtraLegendTool.ExtraLegendToolClassFactory.Instance, so the tool added through
 * Chart.RegisterTeeTools is the one handed to Chart.UnRegisterTeeTools. The editor class
 * registered with Classes.RegisterClass has no matching removal here.
 */
namespace TeeExtraLegendTool.Units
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
    using Chart.Units;
    using TeEngine.Units;
    using TeeTools.Units;
    using TeeToolSeriesEdit.Units;
    using TeCanvas.Units;
    using TeeEdiLege.Units;
    using TeeProCo.Units;
    using TeePenDlg.Units;
    using TeeProcs.Units;

    public sealed class TeeExtraLegendTool
    {
        /// <summary>
        /// Runs once, before the type is first used. Each RunClassConstructor call returns straight
        /// away if that type is already initialized and otherwise runs its static constructor now,
        /// so every listed unit is set up before anything here is registered.
        /// </summary>
        static TeeExtraLegendTool()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeExtraLegendTool).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeTools.Units.TeeTools).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiLege.Units.TeeEdiLege).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            // Queued before registration, so the exit procedure is already in place even if
            // RegisterExtraLegendTool throws; at shutdown it calls Finalization.
            Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
            RegisterExtraLegendTool();
        }

        /// <summary>
        /// Reverses only the tool registration; being public, it can also be called directly, in
        /// which case the queued exit procedure will still call it again at shutdown.
        /// </summary>
        public static void Finalization()
        {
            global::TeEngine.TTeeCustomTool.TeeTool[] TeeRegisterTools = { TExtraLegendTool.ExtraLegendToolClassFactory.Instance };
            global::Chart.Units.Chart.UnRegisterTeeTools(TeeRegisterTools);
        }

        public static void RegisterExtraLegendTool()
        {
            // Makes the editor class known to the VCL class registry so it can be found by name;
            // it is registered before the tool itself.
            Borland.Vcl.Units.Classes.RegisterClass(TExtraLegendEditor.ExtraLegendEditorFactory.Instance);

            // RegisterTeeTools takes an array, so the single tool factory is wrapped in a
            // one-element array; Finalization builds the same array for removal.
            global::TeEngine.TTeeCustomTool.TeeTool[] TeeRegisterTools = { TExtraLegendTool.ExtraLegendToolClassFactory.Instance };
            global::Chart.Units.Chart.RegisterTeeTools(TeeRegisterTools);
        }

        private sealed class ExtraLegendToolHolder
        {
            private TExtraLegendEditor TExtraLegendEditor;
        }
    }
}
