/*
 * Registers the gauge series editor class with the VCL class registry when the TeeGaugeEditor type
 * is first initialized. The static constructor forces the static constructors of the units the
 * editor relies on, in the listed order, and only then calls RegisterGaugeEditor. No exit
 * procedure is queued, so nothing in this file reverses the registration at shutdown.
 */
namespace TeeGaugeEditor.Units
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
    using TeeProcs.Units;
    using TeEngine.Units;
    using Chart.Units;
    using TeCanvas.Units;
    using TeePenDlg.Units;
    using TeePoEdi.Units;
    using TeeEdiFont.Units;
    using Series.Units;
    using TeeGauges.Units;
    using TeeCircledEdit.Units;

    public sealed class TeeGaugeEditor
    {
        /// <summary>
        /// Each RunClassConstructor call runs that type's static constructor if it has not run yet
        /// and otherwise returns at once, so by the time RegisterGaugeEditor is reached all listed
        /// units are initialized.
        /// </summary>
        static TeeGaugeEditor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeGaugeEditor).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePoEdi.Units.TeePoEdi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiFont.Units.TeeEdiFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            // Initializing TeeGauges runs its static constructor, which calls RegisterGaugeSeries,
            // so the gauge series type is registered no later than its editor class.
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeGauges.Units.TeeGauges).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeCircledEdit.Units.TeeCircledEdit).TypeHandle);
            RegisterGaugeEditor();
        }

        /// <summary>
        /// Public and unguarded, so a direct call repeats the RegisterClass call already made by
        /// the static constructor.
        /// </summary>
        public static void RegisterGaugeEditor()
        {
            // RegisterClass adds the editor class to the VCL class registry so it can later be
            // found by its class name.
            Borland.Vcl.Units.Classes.RegisterClass(TGaugeSeriesEditor.GaugeSeriesEditorFactory.Instance);
        }

        private sealed class GaugeEditorHolder
        {
            private TGaugeSeriesEditor TGaugeSeriesEditor;
        }
    }
}
