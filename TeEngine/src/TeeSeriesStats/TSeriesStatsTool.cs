/*
 * Builds a plain-text statistics report for the series attached to the tool. Statistics appends
 * lines to a caller-supplied TStrings: the point count, the maximum and minimum with the index
 * where each is found, the range and the average. It then adds six more figures, each computed by
 * a temporary function object that AddStatistic creates, runs over the whole series and frees.
 * GetStatFunction separately searches the chart for an existing function of a given kind whose
 * output series draws its data from this tool's series. A nested factory supplies the tool's
 * editor name, descriptions and instances.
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

namespace TeeSeriesStats
{
    [TUnitName("TeeSeriesStats")]
    public partial class TSeriesStatsTool : TTeeCustomToolSeries
    {
        /// <summary>
        /// Scans series in chart order and returns the first function that is an instance of
        /// FuncType's instance type, subclasses included, and whose parent series has this tool's
        /// Series as DataSource. Returns null when nothing matches.
        /// </summary>
        internal TTeeFunction GetStatFunction(TTeeFunction.FunctionClass FuncType)
        {
            TTeeFunction GetStatFunction_result;
            int it;
            int iu;
            TTeeFunction Result;
            int it1;
            Result = null;
            it = 0;
            // it1 becomes SeriesCount, so the do-while visits indices 0 to SeriesCount-1. With no
            // series, it1 is -1 and the loop is skipped.
            it1 = this.ParentChart.SeriesCount() - 1;
            iu = it;
            if (it1 >= iu)
            {
                it1 += 1;
                do
                {
                    TTeeFunction Func = this.ParentChart[iu].FunctionType;
                    if (Func != null && FuncType.InstanceType().IsInstanceOfType(Func) && object.Equals(Func.ParentSeries.DataSource, this.Series))
                    {
                        Result = Func;
                        break;
                    }

                    ++iu;
                }
                while (iu != it1);
            }

            GetStatFunction_result = Result;
            return GetStatFunction_result;
        }

        public void Statistics(TStrings Lines)
        {
            SeriesStatsLines Frame = new SeriesStatsLines();
            Frame.Lines = Lines;
            // With no series attached, nothing is appended and Lines is left as passed.
            if (this.Series != null)
            {
                TChartValueList Marks;
                TChartSeries S;
                // The count comes from XValues, while every figure after it comes from the
                // mandatory value list.
                Frame.Lines.Add("Number of values: " + SysUtils.IntToStr(this.Series.XValues.Count));
                S = this.Series;
                Marks = S.MandatoryValueList;
                // PositionOf appends the index where the value was found, so a maximum of 9 at
                // index 3 gives "Maximum value: 9 at position 3".
                Frame.Lines.Add("Maximum value: " + SysUtils.FormatFloat(S.ValueFormat, Marks.MaxValue) + PositionOf(this, Marks.MaxValue));
                Frame.Lines.Add("Minimum value: " + SysUtils.FormatFloat(S.ValueFormat, Marks.MinValue) + PositionOf(this, Marks.MinValue));
                Frame.Lines.Add("");
                Frame.Lines.Add("Range: " + SysUtils.FormatFloat(S.ValueFormat, Marks.Range()));
                Frame.Lines.Add("");
                // With zero values the average prints as 0 instead of dividing by zero.
                Frame.Lines.Add("Average: " + SysUtils.FormatFloat(S.ValueFormat, (Marks.Count > 0 ? Marks.Total / Marks.Count : 0d)));
                // Each line uses a fresh function built from the given factory, so it does not
                // depend on any function already in the chart.
                AddStatistic(this, ref Frame, TeeFunci.TMedianTeeFunction.MedianTeeFunctionFactory.ceq, "Median:");
                AddStatistic(this, ref Frame, TeeFunci.TModeTeeFunction.qw.ces, "Mode:");
                AddStatistic(this, ref Frame, StatChar.TStdDeviationFunction.xs.clc, "Std. Deviation:");
                AddStatistic(this, ref Frame, StatChar.TVarianceFunction.VarianceFunctionFactory.clj, "Variance:");
                AddStatistic(this, ref Frame, StatChar.TRMSFunction.xt.cld, "Root Mean Square:");
                AddStatistic(this, ref Frame, CurvFitt.TCorrelationFunction.CorrelationFunctionFactory.cls, "Correlation:");
            }
        }

        [Browsable(true), DefaultValue((short)-1)]
        public new bool Active
        {
            get { bool Active_result; Active_result = base.Active; return Active_result; }
            set { base.Active = value; }
        }

        [Browsable(true)]
        public new TChartSeries Series
        {
            get { TChartSeries Series_result; Series_result = base.Series; return Series_result; }
            [param: In]
            set { base.Series = value; }
        }

        /// <summary>
        /// Locate returns -1 when the value is not found, and in that case the suffix is empty, so
        /// the report line ends right after the number.
        /// </summary>
        private static string PositionOf([In] TSeriesStatsTool Self, [In] double Value)
        {
            string PositionOf_result;
            int i;
            i = Self.Series.MandatoryValueList.Locate(Value);
            if (i != -1)
                PositionOf_result = " at position " + SysUtils.IntToStr(i);
            else
                PositionOf_result = "";

            return PositionOf_result;
        }

        private static void AddStatistic([In] TSeriesStatsTool Self, [In] ref SeriesStatsLines Frame, TTeeFunction.FunctionClass FunctionClass, [In] string Description)
        {
            // The function is created with no owner and exists only for this one calculation.
            TTeeFunction fn = FunctionClass.CreateInstance(null) as TTeeFunction;
            try
            {
                // Calculate runs over Self.Series with -1 for both index arguments, and the result
                // is formatted with the series' own ValueFormat.
                Frame.Lines.Add(Description + " " + SysUtils.FormatFloat(Self.Series.ValueFormat, fn.Calculate(Self.Series, -1, -1)));
            }
            finally
            {
                // The finally block frees the temporary function even if Calculate or the
                // formatting throws.
                fn.Free();
            }
        }

        static TSeriesStatsTool()
        {
            // Runs the TeeSeriesStats unit's static initialization before the tool is first used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.TeeSeriesStats).TypeHandle);
        }

        public TSeriesStatsTool(Component AOwner) : base(AOwner)
        {
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class SeriesStatsToolInfo : TTeeCustomToolSeries.ToolSeriesFactoryBase
        {
            public SeriesStatsToolInfo()
            {
                // Ties this factory to TSeriesStatsTool and sets its parent class to cdb.
                FInstanceTypeHandle = typeof(TSeriesStatsTool).TypeHandle;
                FClassParent = TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
            }

            static SeriesStatsToolInfo()
            {
                // Stores one factory instance in csf, then forces TSeriesStatsTool's static
                // constructor to run.
                csf = new TSeriesStatsTool.SeriesStatsToolInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TSeriesStatsTool).TypeHandle);
            }

    /// <summary>
    /// The editor is identified only by this class name string.
    /// </summary>
    protected internal override string GetEditorClass()
            {
                string GetEditorClass_result;
                GetEditorClass_result = "TSeriesStatsEditor";
                return GetEditorClass_result;
            }

            /// <summary>
            /// Both description texts come from the TeeProCo message strings.
            /// </summary>
            public override string Description()
            {
                string Description_result;
                Description_result = TeeProCo.Units.TeeProCo.TeeMsg_Statistics;
                return Description_result;
            }

            public override string LongDescription()
            {
                string LongDescription_result;
                LongDescription_result = TeeProCo.Units.TeeProCo.TeeMsg_StatsToolDesc;
                return LongDescription_result;
            }

            public override object CreateInstance(Component AOwner)
            {
                object Create_result;
                Create_result = new TSeriesStatsTool(AOwner);
                return Create_result;
            }
        }
    }
}
