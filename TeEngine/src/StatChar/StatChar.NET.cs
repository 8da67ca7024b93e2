/*
 * Two chart functions that compute new values from source series. The variance function returns
 * the population variance of the mandatory values, either over an index range of one series or
 * across several series at a single index. The perimeter function maps every source point to
 * canvas coordinates and takes their convex hull. It then refills its parent series with the hull
 * vertices, converted back to axis values and closed by repeating the first vertex. Each function
 * has a nested factory whose static constructor stores one factory instance and forces the
 * function class's static constructor to run, which in turn runs the StatChar.Units.StatChar class
 * constructor.
 */
using System;
using System.ComponentModel;

using Borland.Vcl;
using TeCanvas;
using TeEngine;

namespace StatChar
{
	[Borland.Delphi.TUnitName("StatChar")]
	public class TVarianceFunction : TeEngine.TTeeFunction
	{
        /// <summary>
        /// Forces the StatChar.Units.StatChar static constructor to run before any variance
        /// function is used.
        /// </summary>
        static TVarianceFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(StatChar.Units.StatChar).TypeHandle);
        }
        public TVarianceFunction(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
        /// <summary>
        /// Returns the population variance, the sum of squared deviations divided by the point
        /// count, of MandatoryValueList over FirstIndex..LastIndex inclusive; e.g. values 2, 4, 6
        /// give mean 4, squared deviations 4+0+4 = 8 and result 8/3 ≈ 2.67.
        /// </summary>
        public override double Calculate(TeEngine.TChartSeries SourceSeries, int FirstIndex, int LastIndex)
        {
            double Mean;
            double Result;
            // A bound of -1 leaves that side open, so it is widened to the first or last point of
            // the series.
            if (FirstIndex == -1)
            {
                FirstIndex = 0;
            }
            if (LastIndex == -1)
            {
                LastIndex = SourceSeries.XValues.Count - 1;
            }
            int Delta = LastIndex - FirstIndex + 1;
            // An empty or inverted range returns 0 instead of dividing by zero.
            if (Delta > 0)
            {
                // When the range spans as many points as the series holds, the series Total is
                // used instead of summing again.
                if (Delta == SourceSeries.XValues.Count)
                {
                    Mean = SourceSeries.MandatoryValueList.Total / Delta;
                }
                else
                {
                    Mean = 0;
                    for (int Count = FirstIndex; Count <= LastIndex; Count++)
                    {
                        Mean += SourceSeries.MandatoryValueList.Value[Count];
                    }
                    Mean = Mean / Delta;
                }
                Result = 0;
                // This second pass needs the finished mean, so it cannot be merged into the
                // summing loop.
                for (int Count = FirstIndex; Count <= LastIndex; Count++)
                {
                    double t2 = Result;
                    double t3 = SourceSeries.MandatoryValueList.Value[Count] - Mean;
                    Result = t2 + t3 * t3;
                }
                Result = Result / Delta;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }
        /// <summary>
        /// Variance across series at one index: each list item must be a TChartSeries holding a
        /// value at ValueIndex. An empty list returns 0.
        /// </summary>
        public override double CalculateMany(Borland.Vcl.TList SourceSeriesList, int ValueIndex)
        {
            double Mean;
            double Result;
            int Delta = SourceSeriesList.Count;
            if (Delta > 0)
            {
                Mean = 0;
                for (int Count = 0; Count <= Delta - 1; Count++)
                {
                    Mean += (SourceSeriesList.get_Items(Count) as TeEngine.TChartSeries).MandatoryValueList.Value[ValueIndex];
                }
                Mean = Mean / Delta;
                Result = 0;
                for (int Count = 0; Count <= Delta - 1; Count++)
                {
                    double t2 = Result;
                    double t3 = (SourceSeriesList.get_Items(Count) as TeEngine.TChartSeries).MandatoryValueList
                        .Value[ValueIndex] - Mean;
                    Result = t2 + t3 * t3;
                }
                Result = Result / Delta;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class VarianceFunctionFactory : TeEngine.TTeeFunction.FunctionClass
        {
            public VarianceFunctionFactory()
            {
                this.FInstanceTypeHandle = typeof(StatChar.TVarianceFunction).TypeHandle;
                this.FClassParent = TeEngine.TTeeFunction.FunctionClass.ccy;
            }
            static VarianceFunctionFactory()
            {
                // Stores one factory instance in clj, then makes sure the variance class's own
                // static constructor has run.
                StatChar.TVarianceFunction.VarianceFunctionFactory.clj = new StatChar.TVarianceFunction.VarianceFunctionFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(StatChar.TVarianceFunction).TypeHandle);
            }
            /// <summary>
            /// Each call builds a new variance function owned by AOwner.
            /// </summary>
            public override Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                Object tm2 = new StatChar.TVarianceFunction(AOwner);
                return tm2;
            }
        }
    }
	[Borland.Delphi.TUnitName("StatChar")]
	public class TPerimeterFunction : TeEngine.TTeeFunction
	{
        static TPerimeterFunction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(StatChar.Units.StatChar).TypeHandle);
        }
        /// <summary>
        /// Clears the parent series first, so repeated calls replace its points instead of
        /// appending. An empty source leaves the parent series empty.
        /// </summary>
        public override void AddPoints(TeEngine.TChartSeries Source)
        {
            ParentSeries.Clear();
            if (Source.XValues.Count > 0)
            {
                Borland.Vcl.TPoint[] Points = new Borland.Vcl.TPoint[Source.XValues.Count];
                try
                {
                    TeCanvas.TCanvas3D ACanvas = Source.ParentChart.Canvas;
                    // Axis limits are settled first because CalcXPos and CalcYPos depend on them.
                    AdjustAxisRange(Source.GetHorizAxis);
                    AdjustAxisRange(Source.GetVertAxis);
                    int Last = Source.XValues.Count - 1;
                    for (int t = 0; t <= Last; t++)
                    {
                        Points[t] = ACanvas.Calculate3DPosition(Source.CalcXPos(t), Source.CalcYPos(t), Source.MiddleZ);
                    }
                    // ConvexHull replaces the array by reference, so its new length, or null, is
                    // read afterwards rather than the source count.
                    ACanvas.ConvexHull(ref Points);
                    TeEngine.TChartSeries Series = ParentSeries;
                    // Switching ordering off keeps the added points in hull order instead of
                    // sorting them by X, which would break the outline.
                    Series.XValues.Order = TeEngine.TChartListOrder.loNone;
                    int PointCount = Points != null ? Points.Length : 0;
                    for (int t = 0; t <= PointCount - 1; t++)
                    {
                        // Pixel positions are converted back into values on the parent series' own
                        // axes.
                        double X = Series.GetHorizAxis.CalcPosPoint(Points[t].X);
                        double Y = Series.GetVertAxis.CalcPosPoint(Points[t].Y);
                        Series.AddXY(X, Y, System.String.Empty, (Borland.Vcl.TColor)536870912);
                    }
                    // Repeating the first vertex closes the outline; e.g. a hull of 4 vertices
                    // adds 5 points.
                    if (PointCount > 0)
                    {
                        Series.AddXY(Series.XValues[0], Series.YValues[0], System.String.Empty, (Borland.Vcl.TColor)536870912);
                    }
                }
                finally
                {
                    Points = null;
                }
            }
        }
        /// <summary>
        /// Recalculates the axis limits only when the axis has no pixel size or its maximum equals
        /// its minimum, since either case makes the pixel conversions degenerate.
        /// </summary>
        private static void AdjustAxisRange(TeEngine.TChartAxis Axis)
        {
            if (Axis.IAxisSize == 0 || Axis.Maximum - Axis.Minimum == 0)
                Axis.AdjustMaxMin();
        }
        public TPerimeterFunction(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Both flags are set for every new perimeter function.
            this.CanUsePeriod = false;
            this.SingleSource = true;
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class PerimeterFunctionFactory : TeEngine.TTeeFunction.FunctionClass
        {
            public PerimeterFunctionFactory()
            {
                this.FInstanceTypeHandle = typeof(StatChar.TPerimeterFunction).TypeHandle;
                this.FClassParent = TeEngine.TTeeFunction.FunctionClass.ccy;
            }
            static PerimeterFunctionFactory()
            {
                // Stores one factory instance in clk, then makes sure the perimeter class's own
                // static constructor has run.
                StatChar.TPerimeterFunction.PerimeterFunctionFactory.clk = new StatChar.TPerimeterFunction.PerimeterFunctionFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(StatChar.TPerimeterFunction).TypeHandle);
            }
            public override Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                Object tm2 = new StatChar.TPerimeterFunction(AOwner);
                return tm2;
            }
        }
    }
}
