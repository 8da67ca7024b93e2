/*
 * Registers the axis-scroll editor class with the VCL class registry when this type is first
 * initialized. The static constructor first forces the static initializers of the units it depends
 * on, then calls RegisterAxisScrollEditor. That method passes the editor factory's class reference
 * to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace TeeAxisScrollEdit.Units {
    
    
    public sealed class TeeAxisScrollEdit {
        static TeeAxisScrollEdit() {
            // RunClassConstructor makes sure each listed type's static initializer has finished,
            // so Classes and the tool units are ready before RegisterAxisScrollEditor below uses
            // them.
            RuntimeHelpers.RunClassConstructor(typeof(TeeAxisScrollEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(TeeAxisToolEdit.Units.TeeAxisToolEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
            TeeAxisScrollEdit.RegisterAxisScrollEditor();
        }
        
        /// <summary>
        /// Public, so it can also be called directly; it makes one RegisterClass call with the cts
        /// value cast to ClassReference, the type RegisterClass takes.
        /// </summary>
        public static void RegisterAxisScrollEditor() {
            Classes.RegisterClass((ClassReference)TAxisScrollEditor.AxisScrollEditorFactory.cts);
        }
    }
}
