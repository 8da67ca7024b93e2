/*
 * Copies into the parent series only those source points whose non-mandatory value lies in the
 * inclusive range StartValue to EndValue. AddPoints first picks the source list that supplies each
 * point's other coordinate. It uses the source's mandatory list, unless the parent's mandatory
 * list names a ValueSource and a source list with exactly that name exists. Each kept point is
 * added as an (x, value) pair, swapped when the parent is not Y-mandatory. Setting StartValue or
 * EndValue to a different number triggers ReCalculate.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeEngine;

namespace TeeSubsetEditor
{
    [TUnitName("TeeSubsetEditor")]
    public partial class TSubsetTeeFunction : TTeeFunction
    {
        internal void SetEnd([In] double Value)
        {
            if (this.FEnd != Value)
            {
                this.FEnd = Value;
                this.ReCalculate();
            }

        }

        internal void SetStart([In] double Value)
        {
            if (this.FStart != Value)
            {
                this.FStart = Value;
                this.ReCalculate();
            }

        }

        public TSubsetTeeFunction(Component AOwner) : base(AOwner)
        {
            // Only period use is turned off here.
            this.CanUsePeriod = false;
        }

        public override void AddPoints(TChartSeries Source)
        {
            // Clearing first makes every call rebuild the subset from scratch.
            this.ParentSeries.Clear();
            int idx;
            double x;
            int it, it0;
            TChartValueList List = Source.MandatoryValueList;
            string SourceName = this.ParentSeries.MandatoryValueList.ValueSource;
            // The name match is ordinal, so it is case-sensitive, and the first list with that
            // name wins. With no match, List stays the mandatory list.
            if (!System.String.IsNullOrEmpty(SourceName))
            {
                int it1 = 0;
                it = Source.ValuesList.Count - 1;
                idx = it1;
                if (it >= idx)
                {
                    it += 1;
                    do
                    {
                        if (System.String.CompareOrdinal(Source.ValuesList[idx].Name, SourceName) == 0)
                        {
                            List = Source.ValuesList[idx];
                            break;
                        }

                        ++idx;
                    }
                    while (idx != it);
                }
            }

            if (List != null)
            {
                int it2 = 0;
                // Iterates XValues.Count points and reads the non-mandatory list and List at the
                // same index for each one.
                it0 = Source.XValues.Count - 1;
                idx = it2;
                if (it0 >= idx)
                {
                    it0 += 1;
                    do
                    {
                        x = Source.NotMandatoryValueList.Value[idx];
                        // Both bounds are inclusive: with start 2 and end 5, values 2 and 5 are
                        // kept and 5.1 is dropped. If start is greater than end, no point passes.
                        if (x >= this.FStart && x <= this.FEnd)
                        {
                            // When the parent is not Y-mandatory, the chosen value goes on the X
                            // axis and the range-tested value on Y.
                            if (this.ParentSeries.YMandatory)
                                this.ParentSeries.AddXY(x, List.Value[idx], "", TColor.clDefault);
                            else
                                this.ParentSeries.AddXY(List.Value[idx], x, "", TColor.clDefault);
                        }

                        ++idx;
                    }
                    while (idx != it0);
                }
            }
        }

        [Browsable(true)]
        public double EndValue
        {
            get { double EndValue_result; EndValue_result = this.FEnd; return EndValue_result; }
            [param: In]
            set { this.SetEnd(value); }
        }

        [Browsable(true)]
        public double StartValue
        {
            get { double StartValue_result; StartValue_result = this.FStart; return StartValue_result; }
            [param: In]
            set { this.SetStart(value); }
        }

        static TSubsetTeeFunction()
        {
            // Runs the TeeSubsetEditor unit's static initialization before the function is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(TeeSubsetEditor.Units.TeeSubsetEditor).TypeHandle);
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class SubsetTeeFunctionInfo : TTeeFunction.FunctionClass
        {
            public SubsetTeeFunctionInfo()
            {
                // Ties this factory to TSubsetTeeFunction and sets its parent class to ccy.
                FInstanceTypeHandle = typeof(TSubsetTeeFunction).TypeHandle;
                FClassParent = TTeeFunction.FunctionClass.ccy;
            }

            static SubsetTeeFunctionInfo()
            {
                // Stores one factory instance in csk, then forces TSubsetTeeFunction's static
                // constructor to run.
                csk = new TSubsetTeeFunction.SubsetTeeFunctionInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TSubsetTeeFunction).TypeHandle);
            }

    /// <summary>
    /// The editor is identified only by this class name string.
    /// </summary>
    protected internal override string GetEditorClass()
            {
                string GetEditorClass_result;
                GetEditorClass_result = "TSubsetFuncEditor";
                return GetEditorClass_result;
            }

            public override object CreateInstance(Component AOwner)
            {
                object Create_result;
                Create_result = new TSubsetTeeFunction(AOwner);
                return Create_result;
            }
        }
    }
}
