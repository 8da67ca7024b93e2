/*
 * Edits a moving average function's period, alignment and style. CBStyle index 0 means plain, 1
 * means weighted and 2 means weighted by index. SetFunction turns the two flags into that index,
 * and ApplyFormChanges turns the index back into the flags. Edits in Edit1 and CBAlign call
 * EnableApply.
 */
namespace TeeMovAveFuncEdit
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

    [TUnitName("TeeMovAveFuncEdit")]
    public class TMovAveFuncEditor : TBaseFunctionEditor
	{
		public TLabel Label1;
		public TEdit Edit1;
		public TUpDown UpDown1;
		public TLabel Label2;
		public TComboFlat CBStyle;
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
            base.ApplyFormChanges();
			StatChar.TMovingAverageFunction tmp = IFunction as StatChar.TMovingAverageFunction;
			tmp.Period = UpDown1.Position;
			tmp.PeriodAlign = (TeEngine.TFunctionPeriodAlign)(Convert.ToByte(CBAlign.ItemIndex));
			// Both flags are set from one index, so at most one ends up true; index 0 clears both.
			tmp.Weighted = CBStyle.ItemIndex == 1;
			tmp.WeightedIndex = CBStyle.ItemIndex == 2;
		}

        protected internal override void SetFunction()
		{
			base.SetFunction();
			StatChar.TMovingAverageFunction tmp = IFunction as StatChar.TMovingAverageFunction;
			// A period above 32767 makes Convert.ToInt16 throw.
			UpDown1.Position = Convert.ToInt16(Math.Round(tmp.Period));
			// Weighted is checked first: if both flags are true the combo shows 1, and applying
			// then clears WeightedIndex.
			if (tmp.Weighted) 
				CBStyle.ItemIndex = 1;
			else if (tmp.WeightedIndex) 
				CBStyle.ItemIndex = 2;
			else 
				CBStyle.ItemIndex = 0;
			// The enum value is used as the combo index, so the item order must follow
			// TFunctionPeriodAlign.
			CBAlign.ItemIndex = Convert.ToInt32(tmp.PeriodAlign);
		}

        static TMovAveFuncEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMovAveFuncEdit.Units.TeeMovAveFuncEdit).TypeHandle);
        }

        public TMovAveFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TMovAveFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
