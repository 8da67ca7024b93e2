/*
 * Turns one source series' mandatory values into a histogram written into the parent series.
 * AddPoints collects the values, dropping null points only when IncludeNulls is false, and passes
 * them to the Histogram routine together with the source's minimum, maximum and the bin count. It
 * can then turn the bin counts into running totals, and it installs the two filled arrays as the
 * parent's value lists. The Cumulative, NumBins and IncludeNulls setters store a changed value and
 * call ReCalculate, so changing a property rebuilds the output, while assigning the current value
 * does nothing. A nested factory class creates instances for the engine.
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

namespace TeeHistogram
{
    [TUnitName("TeeHistogram")]
    public partial class THistogramFunction : TTeeFunction
    {
        internal void SetCumulative([In] bool Value)
        {
            if (Value != this.FCumulative)
            {
                this.FCumulative = Value;
                this.ReCalculate();
            }

        }

        internal void SetNumBins(int Value)
        {
            // Clamps the bin count to at least 1, so 0 or -5 becomes 1. AddPoints sizes its bin
            // arrays and its cumulative loop from this count.
            Value = Borland.Vcl.Units.Math.Max(1, Value);
            if (Value != this.FNumBins)
            {
                this.FNumBins = Value;
                this.ReCalculate();
            }

        }

        internal void SetIncludeNulls([In] bool Value)
        {
            if (Value != this.FIncludeNulls)
            {
                this.FIncludeNulls = Value;
                this.ReCalculate();
            }

        }

        public THistogramFunction(Component AOwner) : base(AOwner)
        {
            // The function ignores periods, reads a single source series, and runs with a fixed
            // period of 1.
            this.CanUsePeriod = false;
            this.SingleSource = true;
            this.InternalSetPeriod(1D);
            // Defaults are 20 bins, plain counts rather than running totals, and null points
            // included.
            this.FCumulative = false;
            this.FNumBins = 20;
            this.FIncludeNulls = true;
        }

        public override void AddPoints(TChartSeries Source)
        {
            int idx;
            double[] Tot = default, Hist = default, Values = default;
            // An empty source skips the whole rebuild, including the Clear, so the parent series
            // keeps whatever points it already had.
            if (Source.XValues.Count > 0)
            {
                this.ParentSeries.Clear();
                TChartValueList Tvl, Thl;
                // Both arrays hold one slot per bin and are passed by ref to Histogram, which
                // fills them.
                Tot = new double[System.Math.Max(0, this.FNumBins)];
                Hist = new double[System.Math.Max(0, this.FNumBins)];
                try
                {
                    Values = new double[0];
                    for (idx = 0; idx < Source.MandatoryValueList.Count; ++idx)
                    {
                        // A point is skipped only when it is null and IncludeNulls is false. With
                        // IncludeNulls true, a null point adds whatever value its slot stores.
                        if (!(Source.IsNull(idx) && (!this.FIncludeNulls)))
                        {
                            System.Array.Resize(ref Values, Values.Length + 1);
                            Values[Values.Length - 1] = Source.MandatoryValueList[idx];
                        }
                    }

                    // The bin range comes from the source's whole mandatory list rather than from
                    // the filtered Values array.
                    TeeHistogram.Units.TeeHistogram.Histogram(Values, ref Tot, ref Hist, Source.MandatoryValueList.MinValue, Source.MandatoryValueList.MaxValue, this.FNumBins);
                    if (this.FCumulative)
                    {
                        // Adds each bin to the one before it, so counts 2, 3, 5 become 2, 5, 10
                        // and the last bin holds the grand total.
                        for (idx = 1; idx < this.FNumBins; ++idx)
                            Hist[idx] = Hist[idx] + Hist[idx - 1];
                    }
                    // Each list is given the bin count, its array is assigned to Value, and it is
                    // flagged Modified so the series sees the new data. The second array from
                    // Histogram goes to the non-mandatory list and the counts go to the mandatory
                    // list.
                    Thl = this.ParentSeries.NotMandatoryValueList;
                    Thl.Count = this.FNumBins;
                    Thl.Value = Tot;
                    Thl.Modified = true;
                    Tvl = this.ParentSeries.MandatoryValueList;
                    Tvl.Count = this.FNumBins;
                    Tvl.Value = Hist;
                    Tvl.Modified = true;
                }
                finally
                {
                    // These assignments only clear the local variables.
                    Tot = null;
                    Hist = null;
                }
            }
        }

        [Browsable(true), DefaultValue((short)0)]
        public bool Cumulative
        {
            get { bool Cumulative_result; Cumulative_result = this.FCumulative; return Cumulative_result; }
            [param: In]
            set { this.SetCumulative(value); }
        }

        [DefaultValue(20), Browsable(true)]
        public int NumBins
        {
            get { int NumBins_result; NumBins_result = this.FNumBins; return NumBins_result; }
            set { this.SetNumBins(value); }
        }

        [Browsable(true), DefaultValue((short)-1)]
        public bool IncludeNulls
        {
            get { bool IncludeNulls_result; IncludeNulls_result = this.FIncludeNulls; return IncludeNulls_result; }
            [param: In]
            set { this.SetIncludeNulls(value); }
        }

        static THistogramFunction()
        {
            // Runs the TeeHistogram unit's static initialization before this class is first used.
            RuntimeHelpers.RunClassConstructor(typeof(TeeHistogram.Units.TeeHistogram).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public partial class HistogramFunctionInfo : TTeeFunction.FunctionClass
        {
            public HistogramFunctionInfo()
            {
                // Ties this factory to THistogramFunction and sets its parent class to ccy.
                FInstanceTypeHandle = typeof(THistogramFunction).TypeHandle;
                FClassParent = TTeeFunction.FunctionClass.ccy;
            }

            static HistogramFunctionInfo()
            {
                // Stores one factory instance in csj, then forces THistogramFunction's static
                // constructor to run.
                csj = new THistogramFunction.HistogramFunctionInfo();
                RuntimeHelpers.RunClassConstructor(typeof(THistogramFunction).TypeHandle);
            }

            /// <summary>
            /// Each call builds a new histogram function owned by AOwner.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                object Create_result;
                Create_result = new THistogramFunction(AOwner);
                return Create_result;
            }
        }
    }
}
