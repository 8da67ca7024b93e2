/*
 * Edits a MACD function: its three periods, and the pens for the histogram, the MACD line and its
 * exponential line. SetFunction rounds each period into UpDown1, UpDown2 and UpDown3 and links the
 * three pens to their buttons. ApplyFormChanges writes the three positions back to Period, Period2
 * and Period3 in that pairing. The pens are not written in ApplyFormChanges.
 */
namespace TeeMACDFuncEdit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using TeeBaseFuncEdit;
    using TeeComma;
    using TeeEdiPeri;
    using TeCanvas;
    using TeePenDlg;
    using TeeNumericEdit;

    [TUnitName("TeeMACDFuncEdit")]
    public class TMACDFuncEditor : TBaseFunctionEditor
	{
		public TLabel Label3;
		public TEdit ENum;
		public TUpDown UpDown1;
		public TLabel Label1;
		public TEdit Edit1;
		public TUpDown UpDown2;
		public TLabel Label2;
		public TEdit Edit2;
		public TUpDown UpDown3;
		public TButtonPen BHistogram;
		public TButtonPen BMACDExp;
        public TButtonPen BMACD;

        public void ENumChange(System.Object Sender)
		{
			EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
			// IFunction must be a TMACDFunction; otherwise the as cast gives null and the next
			// line throws.
			StatChar.TMACDFunction tmp = IFunction as StatChar.TMACDFunction;
			tmp.Period = UpDown1.Position;
			tmp.Period2 = UpDown2.Position;
			tmp.Period3 = UpDown3.Position;
		}

        protected internal override void SetFunction()
		{
			base.SetFunction();
			StatChar.TMACDFunction tmp = IFunction as StatChar.TMACDFunction;
			// Each period is rounded half to even, so 12.5 shows as 12, and a value over 32767
			// makes Convert.ToInt16 throw.
			UpDown1.Position = Convert.ToInt16(Math.Round(tmp.Period));
			UpDown2.Position = Convert.ToInt16(Math.Round(tmp.Period2));
			UpDown3.Position = Convert.ToInt16(Math.Round(tmp.Period3));
			BHistogram.LinkPen(tmp.HistogramPen);
			BMACD.LinkPen(tmp.MACDPen);
			BMACDExp.LinkPen(tmp.MACDExpPen);
		}

		static TMACDFuncEditor()
		{
            // Runs the unit class's static constructor before this editor is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMACDFuncEdit.Units.TeeMACDFuncEdit).TypeHandle);
		}

        public TMACDFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TMACDFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
