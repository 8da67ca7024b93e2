using System;

namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// One chart value: its A, B and C components. On a ternary chart these are proportions,
    /// normally adding up to 1.
    /// </summary>
    public class ChartValueTriplet
    {
        public ChartValueTriplet()
        {
        }

        public ChartValueTriplet(double valueA, double valueB, double valueC)
        {
            ValueA = valueA;
            ValueB = valueB;
            ValueC = valueC;
        }

        public double ValueA { get; set; }
        public double ValueB { get; set; }
        public double ValueC { get; set; }

        /// <summary>
        /// Rounds each component to the nearest multiple of the grid interval, for example 0.43 to
        /// 0.4 with an interval of 0.1.
        /// </summary>
        public void SnapToGrid(float interval)
        {
            if (interval <= 0)
            {
                return;
            }
            ValueA = Math.Round(ValueA / interval) * interval;
            ValueB = Math.Round(ValueB / interval) * interval;
            ValueC = Math.Round(ValueC / interval) * interval;
        }
    }
}
