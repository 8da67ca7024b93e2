/*
 * Makes the box-plot series editor class known to the VCL class registry the first time this
 * type's static state is set up. The static constructor first forces the framework units and the
 * chart, pen-dialog and box-plot units to initialize, in the listed order. Only then does it call
 * RegisterBoxSeriesEditor, which passes one class reference to Classes.RegisterClass.
 */
namespace TeeBoxPlotEditor.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeeBoxPlotEditor
    {
        static TeeBoxPlotEditor()
        {
            // While this type's own initializer is already running on this thread, asking the
            // runtime to run it again returns at once, so this line does not recurse.
            RuntimeHelpers.RunClassConstructor(typeof(TeeBoxPlotEditor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeBoxPlot.Units.TeeBoxPlot).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
            // Registration comes last so that Classes and every unit listed above have already run
            // their initializers when RegisterClass is reached.
            RegisterBoxSeriesEditor();
        }

        public static void RegisterBoxSeriesEditor()
        {
            // Casts the value held in TBoxSeriesEditor.abv.cpc to a ClassReference before handing
            // it over, and returns nothing.
            Classes.RegisterClass((ClassReference) TBoxSeriesEditor.abv.cpc);
        }

        private static class BoxSeriesEditorHolder
        {
            private static TBoxSeriesEditor TBoxSeriesEditor;
        }
    }
}
