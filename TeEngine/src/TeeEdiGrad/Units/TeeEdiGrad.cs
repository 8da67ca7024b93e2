/*
 * Shows a modal editor for a TCustomTeeGradient. CreateGradientEditor builds the form through
 * TeePenDlg.TeeCreateForm, which sets the owner form, centering and dialog border. It then stores
 * the gradient in the form's Tag and hides controls according to the flags. EditTeeGradient shows
 * that form modally, always frees it, and returns true only when it closes with modal result 1.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TeCanvas;

namespace TeeEdiGrad.Units
{
    public sealed class TeeEdiGrad
    {
        public const byte TeeMaxSampleGradient = 16;

        /// <summary>
        /// Forces the class constructors of the listed units to run in this order, so their static
        /// state exists before InitializeGradientUnit runs.
        /// </summary>
        static TeeEdiGrad()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeGalleryPanel.Units.TeeGalleryPanel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            InitializeGradientUnit();
        }

        /// <summary>
        /// Passes false for both flags, so the editor keeps its end and swap buttons and its
        /// Visible check box.
        /// </summary>
        public static bool EditTeeGradient(Component AOwner, TCustomTeeGradient AGradient)
        {
            bool result = EditTeeGradient(AOwner, AGradient, false, false);
            return result;
        }

        internal static TTeeGradientEditor CreateGradientEditor(Component AOwner, TCustomTeeGradient AGradient, bool OnlyStart, [DefaultParameterValue(false)] [Optional, In] bool HideVisible)
        {
            // The direct cast throws if the factory yields another form type. The gradient travels
            // to the editor only through the form's Tag, which is set on the next line.
            TTeeGradientEditor result = (TTeeGradientEditor)(TeePenDlg.Units.TeePenDlg.TeeCreateForm(TTeeGradientEditor.GradientEditorHandle.cgi, AOwner));
            ((TControl)(result)).Tag = ((object)(AGradient));
            result.IOnlyStart = OnlyStart;
            // A start-colour-only editor hides the end-colour and swap buttons, since both act on
            // the second colour.
            if (result.IOnlyStart)
            {
                result.BEnd.Visible = false;
                result.BSwap.Visible = false;
            }
            // HideVisible only hides the check box and leaves the gradient's own visibility
            // untouched.
            result.CBVisible.Visible = !HideVisible;
            return result;
        }

        public static bool EditTeeGradient(Component AOwner, TCustomTeeGradient AGradient, bool OnlyStart, [DefaultParameterValue(false)] [Optional, In] bool HideVisible)
        {
            bool result;
            TTeeGradientEditor GEdit;
            GEdit = CreateGradientEditor(AOwner, AGradient, OnlyStart, HideVisible);
            // The finally block frees the form even when ShowModal throws, so no editor instance
            // outlives the call.
            try
            {
                // Modal result 1 is mrOK, so Cancel or closing the window yields false.
                result = ((TCustomForm)(GEdit)).ShowModal() == 1;
            }
            finally
            {
                ((TControl)(GEdit)).Free();
            }
            return result;
        }

        /// <summary>
        /// Empty hook that the static constructor calls once after the dependency units are
        /// initialised.
        /// </summary>
        public static void InitializeGradientUnit()
        {
        }
    }
}
