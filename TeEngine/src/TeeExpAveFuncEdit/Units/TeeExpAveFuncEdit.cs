/*
 * Adds the ExpAve function editor class to the VCL class registry once, when this unit's type is
 * first initialized. The static constructor brings up the units it depends on and then calls
 * RegisterExpAveFuncEditor.
 */
namespace TeeExpAveFuncEdit.Units
{
    public sealed class TeeExpAveFuncEdit
    {
        /// <summary>
        /// Every RunClassConstructor call below completes before the registration call at the end,
        /// so the registration sees fully initialized dependencies.
        /// </summary>
        static TeeExpAveFuncEdit()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeExpAveFuncEdit).TypeHandle);
            // The runtime and VCL units are initialized first, then the chart units StatChar,
            // TeeBaseFuncEdit, TeCanvas and TeEngine. Any unit another editor has already
            // initialized does not run again.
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            // Runs last, after the Classes unit that provides RegisterClass has been initialized.
            RegisterExpAveFuncEditor();
        }
        /// <summary>
        /// Public and parameterless, so it can also be called outside the static constructor.
        /// </summary>
        public static void RegisterExpAveFuncEditor()
        {
            // RegisterClass records the class so it can be found by name later. The value read
            // from TExpAveFuncEditor.adi.cqo is cast to the ClassReference type that RegisterClass
            // takes.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TExpAveFuncEditor.adi.cqo);
        }
    }
}
