/*
 * Edits the period and the two line pens of an ADX function held in IFunction. SetFunction copies
 * the function's period into UDPeriod and hands its up and down pens to the two pen buttons.
 * Editing the period text calls EnableApply, and ApplyFormChanges later writes UDPeriod back as
 * the period; it does not touch the pens.
 */
using CandleCh;

namespace TeeADXFuncEditor
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using TeeBaseFuncEdit;
    using TeeComma;
    using TeCanvas;
    using TeePenDlg;
    using TeeNumericEdit;

    [TUnitName("TeeADXFuncEditor")]
    public class TADXFuncEditor : TBaseFunctionEditor
	{
		public TLabel Label1;
		public TEdit EPeriod;
		public TUpDown UDPeriod;
        public TButtonPen UpLinePenButton;
        public TButtonPen BDown;

        public void EPeriodChange(System.Object Sender)
		{
			// Only reacts while the form is showing, so text changes made before it appears do not
			// call EnableApply.
			if (Showing) EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
            IFunction.Period = UDPeriod.Position;
        }

        protected internal override void SetFunction()
		{
			base.SetFunction();
			TADXFunction funct = IFunction as TADXFunction;
			// IFunction must be a TADXFunction, or the as cast gives null and this access throws.
			// The period is rounded half to even (2.5 becomes 2), and a value above 32767 makes
			// Convert.ToInt16 throw.
			UDPeriod.Position = Convert.ToInt16(Math.Round(funct.Period));
			UpLinePenButton.LinkPen(funct.UpLinePen);
			BDown.LinkPen(funct.DownLinePen);
		}

        static TADXFuncEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeADXFuncEditor.Units.TeeADXFuncEditor).TypeHandle);
        }

        public TADXFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TADXFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
