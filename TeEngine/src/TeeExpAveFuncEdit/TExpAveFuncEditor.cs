/*
 * Edits the weight of an exponential average function and the period alignment of IFunction.
 * SetFunction shows the weight as text in Edit1 and the alignment as the CBAlign index.
 * ApplyFormChanges parses the text back and turns the index into a TFunctionPeriodAlign. Each edit
 * calls EnableApply.
 */
namespace TeeExpAveFuncEdit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeBaseFuncEdit;
    using TeeComma;
    using TeeEdiPeri;
    using TeCanvas;
    using StatChar;
    using TeeNumericEdit;

    [TUnitName("TeeExpAveFuncEdit")]
    public class TExpAveFuncEditor : TBaseFunctionEditor
	{
		public TLabel Label1;
		public TEdit Edit1;
		public TLabel Label3;
		public TComboFlat CBAlign;

        public void Edit1Change(System.Object Sender)
		{
			EnableApply();
		}

		public void CBAlignChange(System.Object Sender)
		{
			EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            // After this base step, the direct cast below throws if IFunction is not a
            // TExpAverageFunction, and Edit1 must hold text that StrToFloat accepts.
            base.ApplyFormChanges();
            ((TExpAverageFunction)IFunction).Weight = SysUtils.StrToFloat(Edit1.Text);
            // Combo item order must match the enum order: index 1 becomes enum value 1, and -1 (no
            // item selected) makes Convert.ToByte throw.
            IFunction.PeriodAlign = (TeEngine.TFunctionPeriodAlign)(Convert.ToByte(CBAlign.ItemIndex));
        }

        protected internal override void SetFunction()
        {
            base.SetFunction();
            Edit1.Text = SysUtils.FloatToStr(((TExpAverageFunction)IFunction).Weight);
            CBAlign.ItemIndex = Convert.ToInt32(IFunction.PeriodAlign);
        }

        static TExpAveFuncEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeExpAveFuncEdit.Units.TeeExpAveFuncEdit).TypeHandle);
        }

        public TExpAveFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TExpAveFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
