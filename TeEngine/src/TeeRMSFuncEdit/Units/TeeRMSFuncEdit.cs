/*
 * Registers the RMS function editor class with the VCL class list when this unit's type is first
 * initialized. The static constructor initializes the units it depends on, including TeeEdiPeri,
 * and then calls RegisterRMSFuncEditor.
 */
namespace TeeRMSFuncEdit.Units
{
    public sealed class TeeRMSFuncEdit
    {
        /// <summary>
        /// Runs before the type is first used, once per application domain. If it fails, the type
        /// stays unusable.
        /// </summary>
        static TeeRMSFuncEdit()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeRMSFuncEdit).TypeHandle);
            // Dependencies are forced in the order listed, and already-initialized ones are
            // skipped. This list includes TeeEdiPeri but not ComCtrls or TeEngine.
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
            // TeeEdiPeri is initialized ahead of the chart canvas and editor base units that
            // follow it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPeri.Units.TeeEdiPeri).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            // Called last, once the Classes unit holding RegisterClass has been initialized.
            RegisterRMSFuncEditor();
        }
        /// <summary>
        /// Public, so it can be invoked outside the static constructor.
        /// </summary>
        public static void RegisterRMSFuncEditor()
        {
            // Casts the value at TRMSFuncEditor.adh.cqn to ClassReference, the type RegisterClass
            // takes, so the editor class can be found by name later.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TRMSFuncEditor.adh.cqn);
        }
    }
}
