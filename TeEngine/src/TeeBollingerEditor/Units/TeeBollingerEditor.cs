/*
 * Makes the Bollinger function editor class known to the VCL class registry the first time this
 * unit's type is initialized. The static constructor first forces the class constructors of the
 * runtime, VCL and chart units this unit uses, in a fixed order. Only then does it call
 * RegisterBollingerFuncEditor, so registration runs against units that are already set up.
 */
namespace TeeBollingerEditor.Units
{
    public sealed class TeeBollingerEditor
    {
        /// <summary>
        /// Runs once per application domain, before the first use of the type. If anything in it
        /// throws, the type cannot be used for the rest of the process.
        /// </summary>
        static TeeBollingerEditor()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBollingerEditor).TypeHandle);
            // RunClassConstructor runs a type's static constructor only if it has not run yet, and
            // otherwise returns at once. Units shared with other editors are therefore initialized
            // a single time, whatever order the editors load in.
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
            // The chart units come after the VCL units, so anything they set up at load time can
            // rely on the VCL already being initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            // Registration is the last step because RegisterClass belongs to the Classes unit
            // initialized above.
            RegisterBollingerFuncEditor();
        }
        /// <summary>
        /// Adds the editor class to the VCL class list so it can later be found by name, for
        /// example while a form is streamed in.
        /// </summary>
        public static void RegisterBollingerFuncEditor()
        {
            // The value at TBollingerFuncEditor.adg.cqm is cast to Borland.Delphi.ClassReference,
            // which is the type RegisterClass accepts.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TBollingerFuncEditor.adg.cqm);
        }
    }
}
