/*
 * Registers the curve-fitting function editor class with the VCL class registry as part of this
 * type's static initialization. The curve-fitting, base function editor and engine units are
 * forced to initialize first. RegisterCurveFittingEditor then passes the editor factory's class
 * reference to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace TeeCurveFittingEditor.Units {
    
    
    public sealed class TeeCurveFittingEditor {
        static TeeCurveFittingEditor() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeCurveFittingEditor).TypeHandle);
            // Each call blocks until that unit's static initializer has completed, so every
            // dependency is set up before the registration on the last line of the constructor.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CurvFitt.Units.CurvFitt).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            TeeCurveFittingEditor.RegisterCurveFittingEditor();
        }
        
        /// <summary>
        /// Makes a single RegisterClass call with the ctr value cast to ClassReference; it is
        /// public and can be called outside the static constructor too.
        /// </summary>
        public static void RegisterCurveFittingEditor() {
            Classes.RegisterClass((ClassReference)TCurveFittingEditor.CurveFittingEditorFactory.ctr);
        }
    }
}
