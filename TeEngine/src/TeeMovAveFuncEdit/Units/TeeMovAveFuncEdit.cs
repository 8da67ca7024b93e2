/*
 * Puts the MovAve function editor class into the VCL class registry during this unit's type
 * initialization. The class constructors of the runtime, VCL and chart units it uses run first,
 * and RegisterMovAveFuncEditor runs only after all of them.
 */
namespace TeeMovAveFuncEdit.Units
{
    public sealed class TeeMovAveFuncEdit
    {
        /// <summary>
        /// Triggered by the runtime before the type's first use, and it runs a single time per
        /// application domain.
        /// </summary>
        static TeeMovAveFuncEdit()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMovAveFuncEdit).TypeHandle);
            // Forces each dependency's static constructor in this order; a dependency that is
            // already initialized returns at once. Here ComCtrls is listed before StdCtrls, and
            // TeEngine before StatChar and TeeBaseFuncEdit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            // Runs only after Classes, the unit that provides RegisterClass, has been initialized
            // above.
            RegisterMovAveFuncEditor();
        }
        /// <summary>
        /// Public and without parameters, so it can also be called directly.
        /// </summary>
        public static void RegisterMovAveFuncEditor()
        {
            // RegisterClass takes a ClassReference, so the value read from
            // TMovAveFuncEditor.acy.cqf is cast to that type before it is added to the class list.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TMovAveFuncEditor.acy.cqf);
        }
    }
}
