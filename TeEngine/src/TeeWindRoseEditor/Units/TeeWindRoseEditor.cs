/*
 * Adds the wind-rose series editor class to the VCL class registry when this type is first
 * initialized. The static constructor runs the initializers of the framework units, the polar
 * editor, canvas, pen dialog and rose units, in a fixed order. It then calls
 * RegisterWindRoseEditor, which passes a single cast class reference to Classes.RegisterClass.
 */
namespace TeeWindRoseEditor.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeeWindRoseEditor
    {
        static TeeWindRoseEditor()
        {
            // A request to run this type's initializer while it is already in progress on this
            // thread returns without repeating it.
            RuntimeHelpers.RunClassConstructor(typeof(TeeWindRoseEditor).TypeHandle);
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
            // Runs last, so the polar editor and rose units and Classes are already initialized
            // when the class is registered.
            RegisterWindRoseEditor();
        }

        public static void RegisterWindRoseEditor()
        {
            // TWindRoseEditor.abw.cpd is cast to ClassReference, the argument type RegisterClass
            // takes.
            Classes.RegisterClass((ClassReference) TWindRoseEditor.abw.cpd);
        }

        private static class WindRoseEditorHolder
        {
            private static TWindRoseEditor TWindRoseEditor;
        }
    }
}
