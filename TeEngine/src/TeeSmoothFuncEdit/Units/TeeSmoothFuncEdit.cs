/*
 * Adds the smoothing function editor class to the VCL class registry as this unit's type
 * initializes. The runtime, VCL, TeeSpline and chart editor units are forced through their class
 * constructors first, and RegisterSmoothFuncEditor runs after them.
 */
namespace TeeSmoothFuncEdit.Units
{
    public sealed class TeeSmoothFuncEdit
    {
        /// <summary>
        /// The runtime runs this constructor once, before the type is first used.
        /// </summary>
        static TeeSmoothFuncEdit()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSmoothFuncEdit).TypeHandle);
            // RunClassConstructor does nothing for a type whose static constructor has already
            // run. Because of that, this list can safely overlap the lists in other editor units.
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
            // TeeSpline is initialized before TeeBaseFuncEdit and TeCanvas, and all of them before
            // registration.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSpline.Units.TeeSpline).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            // Kept as the final step so that RegisterClass in the Classes unit is ready when it is
            // called.
            RegisterSmoothFuncEditor();
        }
        public static void RegisterSmoothFuncEditor()
        {
            // The value at TSmoothFuncEditor.acz.cqg is cast to ClassReference and added to the
            // VCL class list, where it can be found by name.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TSmoothFuncEditor.acz.cqg);
        }
    }
}
