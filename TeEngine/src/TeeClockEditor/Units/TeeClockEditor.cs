/*
 * Registers the clock series editor class with the VCL class registry when this type is first
 * initialized. The static constructor runs the initializers of the framework units, the polar
 * editor, canvas, pen dialog, rose and engine units in a fixed order. It then calls
 * RegisterClockEditor, which hands a single class reference to Classes.RegisterClass.
 */
namespace TeeClockEditor.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeeClockEditor
    {
        static TeeClockEditor()
        {
            // Re-requesting this type's initializer from inside it returns immediately rather than
            // starting it a second time.
            RuntimeHelpers.RunClassConstructor(typeof(TeeClockEditor).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(TeePolarEditor.Units.TeePolarEditor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeRose.Units.TeeRose).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            // Placed after all the dependency initializers, so Classes and the rose and polar
            // editor units are ready before the class is registered.
            RegisterClockEditor();
        }

        public static void RegisterClockEditor()
        {
            // TClockEditor.abu.cpc is cast to ClassReference, the type RegisterClass expects.
            Classes.RegisterClass((ClassReference) TClockEditor.abu.cpb);
        }

        private static class ClockEditorHolder
        {
            private static TClockEditor TClockEditor;
        }
    }
}
