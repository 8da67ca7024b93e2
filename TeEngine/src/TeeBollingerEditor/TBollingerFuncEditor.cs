/*
 * Edits a Bollinger bands function: its period, whether it is exponential, the deviation, and the
 * pens for the upper and lower bands. SetFunction loads these from IFunction into UpDown1,
 * CheckBox1, Edit1 and the two pen buttons, and ApplyFormChanges writes the first three back. The
 * pens are handed to the buttons and are not written in ApplyFormChanges. ENumChange calls
 * EnableApply on every edit, with no check for Showing.
 */
namespace TeeBollingerEditor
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
    using TeePenDlg;
    using TeeNumericEdit;

    [TUnitName("TeeBollingerEditor")]
    public class TBollingerFuncEditor : TBaseFunctionEditor
	{
		public TLabel Label3;
		public TEdit ENum;
		public TUpDown UpDown1;
		public TCheckBox CheckBox1;
		public TLabel Label1;
		public TEdit Edit1;
        public TButtonPen ButtonPen1;
        public TButtonPen ButtonPen2;

        public void ENumChange(System.Object Sender)
		{
			EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
			StatChar.TBollingerFunction tmp = IFunction as StatChar.TBollingerFunction;
			tmp.Period = UpDown1.Position;
			tmp.Exponential = CheckBox1.Checked;
			// Edit1 must hold text that StrToFloat can parse, or applying fails at this step,
			// after Period and Exponential have already been set.
			tmp.Deviation = SysUtils.StrToFloat(Edit1.Text);
		}

        protected internal override void SetFunction()
		{
			base.SetFunction();
			StatChar.TBollingerFunction tmp = IFunction as StatChar.TBollingerFunction;
			UpDown1.Position = Convert.ToInt16(System.Math.Round(tmp.Period));
			CheckBox1.Checked = tmp.Exponential;
			Edit1.Text = SysUtils.FloatToStr(tmp.Deviation);
			ButtonPen1.LinkPen(tmp.UpperBandPen);
			ButtonPen2.LinkPen(tmp.LowBandPen);
		}

		static TBollingerFuncEditor()
		{
			// Forces the unit class's static constructor to run before this editor is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBollingerEditor.Units.TeeBollingerEditor).TypeHandle);
		}

        public TBollingerFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TBollingerFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
