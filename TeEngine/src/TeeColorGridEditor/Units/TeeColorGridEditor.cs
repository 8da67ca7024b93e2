/*
 * Adds the color-grid series editor class to the VCL class registry when this type's static state
 * is first set up. The static constructor runs the initializers of the framework units, including
 * Buttons and ExtDlgs, and of the grid editor, canvas, pen dialog, surface, brush dialog and
 * engine units, in the listed order. Only after that does it call RegisterColorGridEditor. That
 * method casts one class reference and passes it to Classes.RegisterClass.
 */
namespace TeeColorGridEditor.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeeColorGridEditor
    {
        static TeeColorGridEditor()
        {
            // A request for this type's own initializer made while it is running on the same
            // thread returns without re-entering it.
            RuntimeHelpers.RunClassConstructor(typeof(TeeColorGridEditor).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtDlgs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeGriEd.Units.TeeGriEd).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            // The call follows every dependency initializer so that registration never runs before
            // Classes or the surface and grid units are set up.
            RegisterColorGridEditor();
        }

        public static void RegisterColorGridEditor()
        {
            // The value in TColorGridEditor.abx.cpe is cast to ClassReference before RegisterClass
            // receives it.
            Classes.RegisterClass((ClassReference) TColorGridEditor.abx.cpe);
        }

        private static class ColorGridEditorHolder
        {
            private static TColorGridEditor TColorGridEditor;
        }
    }
}
