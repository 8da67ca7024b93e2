/*
 * Edits a TTeeShadow, either in a modal dialog or as a form embedded in a tab sheet. The modal
 * path creates the editor through TeePenDlg.TeeCreateForm, shows its OK button and frees the form
 * when it closes. The embedded path builds the editor with no owner, hides OK and hands the form
 * to TeePenDlg.AddFormTo for parenting, positioning and scaling.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TeCanvas;

namespace TeeShadowEditor.Units
{
    public sealed class TeeShadowEditor
    {
        /// <summary>
        /// Forces the listed units' class constructors, including TeePenDlg, to run before
        /// InitializeShadowUnit.
        /// </summary>
        static TeeShadowEditor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeShadowEditor).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
            InitializeShadowUnit();
        }

        public static bool EditTeeShadow(Component AOwner, TTeeShadow AShadow)
        {
            bool result;
            TTeeShadowEditor FormShadow;
            // The shadow is assigned inside the try block, so the form is freed even if the
            // assignment or ShowModal throws.
            FormShadow = (TTeeShadowEditor)(TeePenDlg.Units.TeePenDlg.TeeCreateForm(TTeeShadowEditor.sr.cgj, AOwner));
            try
            {
                FormShadow.Shadow = AShadow;
                // OK is shown only in the modal path, where it closes the dialog; the result is
                // true only for modal result 1.
                FormShadow.BOK.Visible = true;
                result = ((TCustomForm)(FormShadow)).ShowModal() == 1;
            }
            finally
            {
                ((TControl)(FormShadow)).Free();
            }
            return result;
        }

        public static TTeeShadowEditor InsertTeeShadowEditor(TTabSheet ATab)
        {
            TTeeShadowEditor result;
            // Created with a null owner, so no component owns this form; the caller receives it
            // through the return value.
            result = new TTeeShadowEditor((Component)(null));
            // Hidden because an embedded editor has no dialog to confirm.
            result.BOK.Visible = false;
            // Uses the overload without a tag, so the form's Tag is set to null.
            TeePenDlg.Units.TeePenDlg.AddFormTo(result, ATab);
            return result;
        }

        /// <summary>
        /// Empty hook, called once from the static constructor.
        /// </summary>
        public static void InitializeShadowUnit()
        {
        }
    }
}
