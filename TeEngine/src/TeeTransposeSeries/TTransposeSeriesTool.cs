/*
 * Swaps series and points across the whole chart. Point t of every existing series, taken in
 * series order, becomes new series number t. Transpose first finds the largest point count, then
 * creates that many series of the first series' class. It fills each one with one value per
 * original series and finally frees the original series. With no series in the chart it does
 * nothing.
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

namespace TeeTransposeSeries
{
    [TUnitName("TeeTransposeSeries")]
    public partial class TTransposeSeriesTool : TTeeCustomTool
    {
        public void Transpose()
        {
            int t;
            TChartSeriesList series = this.ParentChart.SeriesList;
            TChartValueList Mark;
            int it, Points;
            int it1 = series.Count;
            if (it1 > 0)
            {
                TChartSeries S;
                int it2, it3, it4, it5;
                // Points ends as the largest XValues count over all series, so counts 3, 5 and 2
                // produce 5 new series.
                int it6 = series[0].XValues.Count;
                Points = it6;
                int it7 = 1;
                it2 = it1 - 1;
                t = it7;
                if (it2 >= t)
                {
                    it2 += 1;
                    do
                    {
                        int it8 = series[t].XValues.Count;
                        if (it8 > Points)
                        {
                            int it9 = series[t].XValues.Count;
                            Points = it9;
                        }

                        ++t;
                    }
                    while (t != it2);
                }

                int it10 = 0;
                it3 = Points - 1;
                t = it10;
                if (it3 >= t)
                {
                    it3 += 1;
                    do
                    {
                        // Every new series uses the class of series[0], whatever classes the other
                        // series have.
                        S = series.Owner.AddSeries((object)series[0].ClassType() as TChartSeries.SeriesClass);
                        int it11 = 0;
                        it4 = it1 - 1;
                        it = it11;
                        if (it4 >= it)
                        {
                            it4 += 1;
                            do
                            {
                                Mark = series[it].MandatoryValueList;
                                // A series shorter than t+1 points adds a null, so each new series
                                // holds exactly one entry per original series. For example, a
                                // 2-point series gives null to new series 2.
                                if (Mark.Count > t)
                                {
                                    // A null source point stays null in the new series, carrying
                                    // its stored value; other points are added with an empty label
                                    // and default color.
                                    if (series[it].IsNull(t))
                                        S.AddNull(Mark.Value[t]);
                                    else
                                        S.Add(Mark.Value[t], "", TColor.clDefault);
                                }
                                else
                                    S.AddNull("");

                                ++it;
                            }
                            while (it != it4);
                        }

                        ++t;
                    }
                    while (t != it3);
                }

                int it12 = 1;
                it5 = it1;
                t = it12;
                int it13 = it5;
                int it14 = t;
                // it5 equals the original series count, so the loop frees series[0] once per
                // original series. It relies on the new series being placed after the originals.
                it5 = it5 - t + 1;
                if (it13 >= it14)
                {
                    do
                    {
                        series[0].Free();
                        --it5;
                    }
                    while (it5 != 0);
                }
            }
        }

        static TTransposeSeriesTool()
        {
            // Runs the TeeTransposeSeries unit's static initialization before the tool is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(TeeTransposeSeries.Units.TeeTransposeSeries).TypeHandle);
        }

        public TTransposeSeriesTool(Component AOwner) : base(AOwner)
        {
        }

        [CLSCompliant(false), ComVisible(false)]
        public partial class TransposeSeriesToolInfo : TTeeCustomTool.TeeTool
        {
            public TransposeSeriesToolInfo()
            {
                // Ties this factory to TTransposeSeriesTool and sets its parent class to
                // BaseToolClass.
                FInstanceTypeHandle = typeof(TTransposeSeriesTool).TypeHandle;
                FClassParent = TTeeCustomTool.TeeTool.BaseToolClass;
            }

            static TransposeSeriesToolInfo()
            {
                // Stores one factory instance in csh, then forces TTransposeSeriesTool's static
                // constructor to run.
                csh = new TTransposeSeriesTool.TransposeSeriesToolInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TTransposeSeriesTool).TypeHandle);
            }

    /// <summary>
    /// The editor is identified only by this class name string.
    /// </summary>
    protected internal override string GetEditorClass()
            {
                string GetEditorClass_result;
                GetEditorClass_result = "TTransposeSeriesToolEdit";
                return GetEditorClass_result;
            }

            /// <summary>
            /// Both description texts come from the TeeProCo message strings.
            /// </summary>
            public override string Description()
            {
                string Description_result;
                Description_result = TeeProCo.Units.TeeProCo.TeeMsg_TransposeSeries;
                return Description_result;
            }

            public override string LongDescription()
            {
                string LongDescription_result;
                LongDescription_result = TeeProCo.Units.TeeProCo.TeeMsg_TransposeSeriesDesc;
                return LongDescription_result;
            }

            public override object CreateInstance(Component AOwner)
            {
                object Create_result;
                Create_result = new TTransposeSeriesTool(AOwner);
                return Create_result;
            }
        }
    }
}
