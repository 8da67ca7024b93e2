/*
 * Edits the Complete flag of RMS and standard deviation functions through a single check box.
 * SetFunction reads the flag from whichever of the two types IFunction is, and ApplyFormChanges
 * writes the check box back to it. Clicking the box calls EnableApply.
 */
namespace TeeRMSFuncEdit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using TeeNumericEdit;
    using TeeEdiPeri;
    using TeeComma;
    using StatChar;
    using TeCanvas;

    [TUnitName("TeeRMSFuncEdit")]
    public class TRMSFuncEditor : TTeeFunctionEditor
	{
		public TCheckBox CBComplete;

        public void CBCompleteClick(System.Object Sender)
		{
			EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
            // A function of any other type is left unchanged here.
            if (IFunction is TRMSFunction)
                ((TRMSFunction)IFunction).Complete = CBComplete.Checked;
            else if (IFunction is TStdDeviationFunction)
                ((TStdDeviationFunction)IFunction).Complete = CBComplete.Checked;
        }

        protected internal override void SetFunction()
        {
            base.SetFunction();
            // Anything that is not a TRMSFunction is cast to TStdDeviationFunction, so any other
            // function type makes this cast throw.
            if (IFunction is TRMSFunction)
                CBComplete.Checked = ((TRMSFunction)IFunction).Complete;
            else
                CBComplete.Checked = ((TStdDeviationFunction)IFunction).Complete;
        }

        static TRMSFuncEditor()
        {
            // Runs the unit class's static constructor before the editor is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeRMSFuncEdit.Units.TeeRMSFuncEdit).TypeHandle);
        }

        public TRMSFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TRMSFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
