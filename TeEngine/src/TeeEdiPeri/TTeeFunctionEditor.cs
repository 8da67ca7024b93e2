/*
 * Edits a chart function's period: its style, its value and how results align within each period.
 * SetFunction loads PeriodStyle, Period and PeriodAlign into the combos and the edit box, then
 * calls CBStyleChange to refresh the text and which controls are enabled. ApplyFormChanges writes
 * the values back. Style index 0 stores a zero period, index 1 a whole number of points, and index
 * 2 a range, which BChange can pick through an increment dialog. Each edit calls EnableApply.
 */
namespace TeeEdiPeri
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using TeeBaseFuncEdit;
    using TeEngine;
    using TeeProcs;
    using TeePenDlg;
    using TeeAxisIncr;
    using TeeConst;
    using TeCanvas;

    [TUnitNameAttribute("TeeEdiPeri")]
    public class TTeeFunctionEditor : TeeBaseFuncEdit.TBaseFunctionEditor
    {
        public Borland.Vcl.TEdit ENum;
        public Borland.Vcl.TButton BChange;
        public Borland.Vcl.TLabel Label1;
        public TeCanvas.TComboFlat CBAlign;
        public Borland.Vcl.TLabel Label2;
        public TeCanvas.TComboFlat CBStyle;
        public Borland.Vcl.TLabel Label3;

        public void BChangeClick(System.Object Sender)
        {
            TeeAxisIncr.TAxisIncrement f;
            f = new TeeAxisIncr.TAxisIncrement(this);
            try
            {
                // Date steps are offered only when the source series holds date-time values.
                f.IsDateTime = SourceIsDateTime(this);
                f.IsExact = true;
                f.Increment = this.IFunction.Period;
                // Seeds the dialog's step from the current period so the matching step is
                // preselected.
                f.IStep = TeeProcs.Units.TeeProcs.FindDateTimeStep(this.IFunction.Period);
                f.Caption = TeeConst.Units.TeeConst.TeeMsg_PeriodRange;
                TeePenDlg.Units.TeePenDlg.PositionToCenter(f);
                TeeProcs.Units.TeeProcs.TeeTranslateControl(f);
                // Only a result of 1 copies the chosen increment into the edit box.
                if (f.ShowModal() == 1)
                {
                    this.ENum.Text = Borland.Vcl.Units.SysUtils.FloatToStr(f.Increment);
                };
            }
            finally
            {
                // The dialog is freed even when one of the steps above throws.
                f.Free();
            };
        }
        
        public void ENumChange(System.Object Sender)
        {
            this.EnableApply();
        }
        
        public void CBAlignChange(System.Object Sender)
        {
            this.EnableApply();
        }

        public void CBStyleChange(System.Object Sender)
        {
            this.ENum.Enabled = this.CBStyle.ItemIndex != 0;
            this.BChange.Enabled = this.CBStyle.ItemIndex == 2;
            double period;
            // IFunction may still be null when this handler runs, so the period falls back to 0.
            if (this.IFunction != null)
                period = this.IFunction.Period;
            else
                period = 0;
            switch (this.CBStyle.ItemIndex)
            {
                case 0:
                    this.ENum.Text = "";
                    break;
                case 1:
                    // Negative periods clamp to 0 before rounding, e.g. 7.6 shows "8" and -3 shows
                    // "0"; System.Math.Round rounds halves to even, so 2.5 shows "2".
                    this.ENum.Text = Borland.Vcl.Units.SysUtils.FloatToStr(System.Math.Round((Borland.Vcl.Units.Math.Max(0d, period))));
                    break;
                default:
                    this.ENum.Text = Borland.Vcl.Units.SysUtils.FloatToStr(period);
                    break;
            };
            if (this.ENum.Enabled)
                this.ENum.SetFocus();
            this.EnableApply();
        }
        
        protected internal override void ApplyFormChanges()
        {
            base.ApplyFormChanges();
            TeEngine.TTeeFunction func;
            func = this.IFunction;
            // Relies on the CBAlign items being in the same order as TFunctionPeriodAlign.
            func.PeriodAlign = (TeEngine.TFunctionPeriodAlign)(byte) this.CBAlign.ItemIndex;
            // Every index other than 2, including 0, is stored as psNumPoints.
            if (this.CBStyle.ItemIndex == 2)
                func.PeriodStyle = TeEngine.TFunctionPeriodStyle.psRange;
            else
                func.PeriodStyle = TeEngine.TFunctionPeriodStyle.psNumPoints;
            // Empty or unparsable text stores 0; style 0 clears the text, so it always saves a
            // zero period.
            func.Period = Borland.Vcl.Units.SysUtils.StrToFloatDef(this.ENum.Text, 0);
        }
        
        protected internal override void SetFunction()
        {
            base.SetFunction();
            TeEngine.TTeeFunction func;
            bool isNotMoving;
            // Moving functions never show the range style, even when their PeriodStyle is psRange.
            isNotMoving = !(this.IFunction is TeEngine.TTeeMovingFunction);
            func = this.IFunction;
            if (func.PeriodStyle == TeEngine.TFunctionPeriodStyle.psRange & isNotMoving)
                this.CBStyle.ItemIndex = 2;
            else
            {
                // A period that rounds to zero, such as 0.4, selects style 0.
                if (System.Math.Round((func.Period)) == 0)
                    this.CBStyle.ItemIndex = 0;
                else
                    this.CBStyle.ItemIndex = 1;
            };
            this.CBAlign.ItemIndex = (sbyte)(byte) func.PeriodAlign;
            this.ENum.Enabled = this.CBStyle.ItemIndex != 0;
            this.BChange.Enabled = this.CBStyle.ItemIndex == 2;
            // Rewrites ENum from the period for the chosen style and calls EnableApply.
            this.CBStyleChange(this);
        }
        
        public TTeeFunctionEditor(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TTeeFunctionEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions aCreateMode) : base(AOwner, Dummy, aCreateMode)
        {
        }
        
        /// <summary>
        /// Returns true only when the data source is another series whose non-mandatory values are
        /// date-times; no source, or any other source, gives false. It expects the function to have
        /// a ParentSeries.
        /// </summary>
        private static bool SourceIsDateTime([In] TTeeFunctionEditor Self)
        {
            TeEngine.TChartSeries series;
            series = Self.IFunction.ParentSeries;
            if ((series.DataSource != null) && (series.DataSource is TeEngine.TChartSeries))
                return (series.DataSource as TeEngine.TChartSeries).NotMandatoryValueList.DateTime;
            else
                return false;
        }
    }

}
