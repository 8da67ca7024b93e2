/*
 * Defines a histogram series whose bars lie horizontally. CalcRect builds each bar's rectangle:
 * the value sets the horizontal extent, measured from an edge of the horizontal axis, and the
 * vertical extent comes from the pixel positions of neighbouring points. Consecutive bars share an
 * edge through the IPrevious field, so CalcRect must be called for the first displayed index
 * before the indices after it. A nested factory creates instances for an owner Component.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace StatChar
{
	using TeEngine;

	/// <summary>
	/// TTeeComponent descendant for horizontal Histogram Series.
	/// </summary>
	[global::Borland.Delphi.TUnitNameAttribute("StatChar")]
    public class THorizHistogramSeries : THistogramSeries
    {
        /// <summary>
        /// yMid is half the pixel gap to a neighbouring point. Example: drawing forward with the
        /// first displayed bar at CalcYPos 200 and the next at 180 gives yMid 10, Top 191 and
        /// Bottom 211.
        /// </summary>
        protected internal override global::Borland.Vcl.TRect CalcRect(int ValueIndex)
        {
            int yMid;
            TeEngine.TChartAxis horizAxis;
            global::Borland.Vcl.TRect Result = default(global::Borland.Vcl.TRect);

            // When drawing forward, the first displayed bar measures the gap to the following
            // point and later bars measure it to the preceding point. When drawing backward, the
            // two neighbours swap.
            if (DrawValuesForward())
            {
                if (ValueIndex == FirstDisplayedIndex())
                    yMid = (int) ((long) Math.Round(((CalcYPos(ValueIndex) - CalcYPos(ValueIndex + 1)) / 2d)));
                else
                    yMid = (int) ((long) Math.Round(((CalcYPos(ValueIndex - 1) - CalcYPos(ValueIndex)) / 2d)));
            }
            else
            {
                if (ValueIndex == FirstDisplayedIndex())
                    yMid = (int) ((long) Math.Round(((CalcYPos(ValueIndex - 1) - CalcYPos(ValueIndex)) / 2d)));
                else
                    yMid = (int) ((long) Math.Round(((CalcYPos(ValueIndex) - CalcYPos(ValueIndex + 1)) / 2d)));
            }

            if (ValueIndex == FirstDisplayedIndex())
            {
                if (DrawValuesForward())
                {
                    Result.Top = CalcYPos(ValueIndex) - yMid + 1;
                    Result.Bottom = Result.Top + 2 * yMid;
                }
                else
                {
                    Result.Top = CalcYPos(ValueIndex) + yMid + 1;
                    Result.Bottom = Result.Top - 2 * yMid;
                }
            }
            else
            {
                // Later bars take their bottom from IPrevious, one pixel past the previous bar's
                // top, so adjacent bars meet without a gap. This holds only if the bars are
                // computed in display order.
                Result.Bottom = IPrevious;
                if (DrawValuesForward())
                    Result.Top = CalcYPos(ValueIndex) - yMid;
                else
                    Result.Top = CalcYPos(ValueIndex) + yMid;
            }
            IPrevious = Result.Top + 1;
            // The right edge is the value's X pixel plus one. The left edge is the horizontal axis
            // start, or its end when the axis is inverted.
            Result.Right = CalcXPos(ValueIndex) + 1;
            horizAxis = GetHorizAxis;
            if (horizAxis.Inverted)
                Result.Left = horizAxis.IEndPos;
            else
                Result.Left = horizAxis.IStartPos;
            return Result;
        }

        /// <summary>
        /// Y values give the bar positions in CalcRect, so they are kept ascending. X values give
        /// the bar lengths and keep their insertion order.
        /// </summary>
        public THorizHistogramSeries(Component AOwner)
            : base(AOwner)
        {
            SetHorizontal();
            XValues.Order = TeEngine.TChartListOrder.loNone;
            YValues.Order = TeEngine.TChartListOrder.loAscending;
        }
        // end of constructor THorizHistogramSeries.Create

        static THorizHistogramSeries()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(StatChar.Units.StatChar).TypeHandle);
        }

        /// <summary>
        /// Takes FClassParent from cll; its static constructor stores the factory in clm.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class HorizHistogramSeriesFactory : THistogramSeries.HistogramSeriesFactoryBase
        {
            public HorizHistogramSeriesFactory()
            {
                FInstanceTypeHandle = typeof(THorizHistogramSeries).TypeHandle;
                FClassParent = THistogramSeries.HistogramSeriesFactoryBase.cll;
            }

            static HorizHistogramSeriesFactory()
            {
                clm = new HorizHistogramSeriesFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof
                    (THorizHistogramSeries).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                object Result = new THorizHistogramSeries(AOwner);
                return Result;
            }
        }
    }
}
