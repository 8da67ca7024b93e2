/*
 * Registers the series animation tool editor class with the VCL class registry the first time
 * TeeSeriesAnimEdit is initialized. The static constructor forces the static constructors of the
 * units the editor uses, then calls RegisterSeriesAnimEditor. No exit procedure is queued, so the
 * editor class stays registered for the life of the program.
 */
namespace TeeSeriesAnimEdit.Units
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
    using TeeToolSeriesEdit.Units;
    using TeCanvas.Units;
    using TeeProcs.Units;
    using TeeTools.Units;
    using Borland.Vcl.Units;
    using TeeProCo.Units;

    public sealed class TeeSeriesAnimEdit
    {
        /// <summary>
        /// Runs once before first use of the type. Each RunClassConstructor call initializes that
        /// unit now unless it already was, so TeeToolSeriesEdit, TeeTools and the VCL units are
        /// ready before the editor class is registered.
        /// </summary>
        static TeeSeriesAnimEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeSeriesAnimEdit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeTools.Units.TeeTools).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            // Called last, after every dependency above has been initialized.
            RegisterSeriesAnimEditor();
        }

        /// <summary>
        /// Public, so it can be called directly, but that repeats the RegisterClass call the static
        /// constructor already made.
        /// </summary>
        public static void RegisterSeriesAnimEditor()
        {
            // RegisterClass records the editor class in the VCL class registry so it can later be
            // found by its class name; this file registers only the editor, not a tool or series.
            Borland.Vcl.Units.Classes.RegisterClass(TSeriesAnimToolEditor.SeriesAnimToolEditorFactory.Instance);
        }

        private sealed class SeriesAnimEditorHolder
        {
            private TSeriesAnimToolEditor TSeriesAnimToolEditor;
        }
    }
}
