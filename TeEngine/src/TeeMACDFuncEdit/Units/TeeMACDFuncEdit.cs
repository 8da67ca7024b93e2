/*
 * Registers the MACD function editor class with the VCL class list, once, when this unit's type
 * initializes. The static constructor forces its dependencies' class constructors in a fixed order
 * and calls RegisterMACDFuncEditor as its final step.
 */
namespace TeeMACDFuncEdit.Units
{
    public sealed class TeeMACDFuncEdit
    {
        /// <summary>
        /// Runs automatically before the type is first used. An exception here would leave the type
        /// unusable for the rest of the process.
        /// </summary>
        static TeeMACDFuncEdit()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMACDFuncEdit).TypeHandle);
            // Each call runs the named type's static constructor only if it has not already run.
            // The order puts the runtime and VCL ahead of TeCanvas, TeePenDlg, StatChar,
            // TeeBaseFuncEdit and TeEngine.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            // Kept after all the dependency calls so that RegisterClass, from the Classes unit, is
            // ready when it is used.
            RegisterMACDFuncEditor();
        }
        /// <summary>
        /// Public, so callers outside the static constructor can invoke it as well.
        /// </summary>
        public static void RegisterMACDFuncEditor()
        {
            // The value at TMACDFuncEditor.adf.cql is cast to ClassReference and added to the VCL
            // class list, where lookups by class name can find it.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TMACDFuncEditor.adf.cql);
        }
    }
}
