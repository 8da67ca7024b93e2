/*
 * Registers the waterfall series editor class with the VCL class registry during this type's
 * static initialization. The static constructor runs the framework units' initializers, then those
 * of the surface editor, canvas, pen dialog and surface units, in the listed order. It then calls
 * RegisterWaterFallEditor, which passes one class reference to Classes.RegisterClass.
 */
namespace TeeWaterFallEdit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class TeeWaterFallEdit
    {
        static TeeWaterFallEdit()
        {
            // Calling for this type's own initializer from within it returns straight away, so no
            // second run or recursion happens.
            RuntimeHelpers.RunClassConstructor(typeof(TeeWaterFallEdit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(TeeSurfEdit.Units.TeeSurfEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
            // Comes after the dependency initializers, so Classes and the surface units are
            // initialized before the editor class is registered.
            RegisterWaterFallEditor();
        }

        public static void RegisterWaterFallEditor()
        {
            // Casts TWaterFallEditor.aby.cpf to ClassReference and registers it. Calling this
            // method directly repeats the same registration call.
            Classes.RegisterClass((ClassReference) TWaterFallEditor.aby.cpf);
        }

        private static class WaterFallEditorHolder
        {
            private static TWaterFallEditor TWaterFallEditor;
        }
    }
}
