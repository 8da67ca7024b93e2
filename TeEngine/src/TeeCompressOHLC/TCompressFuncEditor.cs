/*
 * Edits how an OHLC compression function groups points: by a date period, by a time period, or by
 * a fixed number of points. Period 0 stands for compressing by date or time, and a non-zero Period
 * for compressing by that many points. The radio buttons and the controls beside them keep each
 * other in step: picking a combo item checks its radio, and choosing the date or time radio resets
 * UpDown1 to 0. SetFunction maps the function into the controls and ApplyFormChanges maps them
 * back.
 */
namespace TeeCompressOHLC
{
    using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
    using Borland.Vcl;
    using TeeBaseFuncEdit;
    using TeeComma;
    using TeCanvas;
    using TeeNumericEdit;

    [TUnitName("TeeCompressOHLC")]
    public class TCompressFuncEditor : TBaseFunctionEditor
	{
		public TComboFlat CBDatePeriod;
		public TRadioButton RadioDate;
		public TEdit ENum;
		public TRadioButton RadioPoints;
		public TUpDown UpDown1;
		public TRadioButton RadioTime;
		public TComboFlat CBTimePeriod;

        public void CBDatePeriodChange(System.Object Sender)
		{
			RadioDate.Checked = true;
			EnableApply();
		}

        public void RadioDateClick(System.Object Sender)
        {
            // Resetting to 0 makes ApplyFormChanges store Period 0, which SetFunction reads back
            // as date or time mode.
            UpDown1.Position = 0;
			CBDatePeriod.SetFocus();
			EnableApply();
		}

        public void RadioPointsClick(System.Object Sender)
		{
			ENum.SetFocus();
			EnableApply();
		}

        public void ENumChange(System.Object Sender)
		{
			EnableApply();
		}

        public void ENumClick(System.Object Sender)
		{
			RadioPoints.Checked = true;
			EnableApply();
		}

        public void CBDatePeriodClick(System.Object Sender)
        {
			RadioDate.Checked = true;
			EnableApply();
        }

        public void RadioTimeClick(System.Object Sender)
        {
            UpDown1.Position = 0;
			CBTimePeriod.SetFocus();
			EnableApply();
		}

        public void CBTimePeriodChange(System.Object Sender)
		{
			RadioTime.Checked = true;
			EnableApply();
		}

        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
            TCompressFunction funct = IFunction as TCompressFunction;
            // Date combo indexes map straight to Compress values 0 to 5. The else branch, also
            // taken when RadioPoints is checked, adds 6 to the time combo index, so time item 2 is
            // stored as 8.
            if (RadioDate.Checked) 
                funct.Compress=(TCompressionPeriod)Convert.ToByte(CBDatePeriod.ItemIndex);
            else
                funct.Compress = (TCompressionPeriod)(Convert.ToByte(CBTimePeriod.ItemIndex + 6));

            funct.Period = UpDown1.Position;
        }

        protected internal override void SetFunction()
		{
			base.SetFunction();
			// Both combos start at item 0 so the one not in use still has an index of at least 0;
			// Convert.ToByte in ApplyFormChanges throws on -1.
			CBDatePeriod.ItemIndex = 0;
			CBTimePeriod.ItemIndex = 0;
			TCompressFunction func = IFunction as TCompressFunction;
			if (func.Period == 0)
			{
				if (Convert.ToInt32(func.Compress) < 6)
				{
					CBDatePeriod.ItemIndex = Convert.ToInt32(func.Compress);
					RadioDate.Checked = true;
				}
				else
				{
					CBTimePeriod.ItemIndex = Convert.ToInt32(func.Compress) - 6;
					RadioTime.Checked = true;
				}
			}
			else
			{
				UpDown1.Position = Convert.ToInt16(Math.Round(func.Period));
				RadioPoints.Checked = true;
			}
		}

		static TCompressFuncEditor()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCompressOHLC.Units.TeeCompressOHLC).TypeHandle);
		}

        public TCompressFuncEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {			
		}

        [TIdentifier("CreateNew")]
        public TCompressFuncEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(((int) (0)))] int Dummy, [System.Runtime.InteropServices.Optional,System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(((TCustomForm.CreateOptions) (0)))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {			
		}
	}
}
