/*
 * Edits a smoothing function's interpolate flag and factor. SetFunction copies them into CBInterp
 * and UpDown1 when IFunction is set, and ApplyFormChanges writes them back. Clicking CBInterp
 * calls EnableApply.
 */
namespace TeeSmoothFuncEdit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using TeeBaseFuncEdit;
    using TeeComma;
    using TeeEdiPeri;
    using TeCanvas;
    using TeeNumericEdit;

    [TUnitName("TeeSmoothFuncEdit")]
    public class TSmoothFuncEditor : TBaseFunctionEditor
	{
		public TCheckBox CBInterp;
		public TLabel Label1;
		public TEdit Edit1;
		public TUpDown UpDown1;

        public void CBInterpClick(System.Object Sender)
		{
			EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
            // Unlike SetFunction, this has no null check: IFunction must be a TSmoothingFunction
            // here, or the as cast gives null and the next line throws.
            TeeSpline.TSmoothingFunction funct = IFunction as TeeSpline.TSmoothingFunction;
            funct.Interpolate = CBInterp.Checked;
            funct.Factor = UpDown1.Position;
        }

        protected internal override void SetFunction()
		{
            base.SetFunction();
			// With no function set, the controls keep their current values.
			if (IFunction != null)
			{
                // A non-null IFunction of another type still makes the as cast give null and the
                // next line throw.
                TeeSpline.TSmoothingFunction funct = IFunction as TeeSpline.TSmoothingFunction;
                CBInterp.Checked = funct.Interpolate;
                UpDown1.Position = (System.Int16)funct.Factor;
			}
		}

        static TSmoothFuncEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSmoothFuncEdit.Units.TeeSmoothFuncEdit).TypeHandle);
        }

        public TSmoothFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TSmoothFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
