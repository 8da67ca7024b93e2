/*
 * Computes Y values at requested X positions from a fixed set of points, walking those points once
 * per call. The constructor rejects empty or duplicate-X input and stores the points sorted by X,
 * each nudged by a tiny offset. InterpolateYAtX moves one cursor forward as the requested X values
 * rise. GetInterpolatedY turns the cursor into the left and right neighbours, or uses the nearest
 * end point when X falls outside the range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Interpolation
{
    public class LinearInterpolator : IInterpolator
    {
        public const double epsilon = .0000001;

        private readonly XYPair[] fixedPairs;

        public LinearInterpolator(XYPair[] fixedPairs)
        {
            if (fixedPairs == null || fixedPairs.Length == 0)
                throw new ArgumentNullException("fixedPairs must not be null or empty");

            // Duplicate X values would leave two fixed points with no width between them, so they
            // are rejected before sorting.
            if (fixedPairs.GroupBy(pair => pair.X).Any(group => group.Count() > 1))
                throw new ArgumentException("fixedPairs must not contain multiple points with the same X coordinate");
 
            this.fixedPairs = SortAndSpaceFixedPairs(fixedPairs);
        }

        public XYPair[] InterpolateYAtX(double[] xValuesToInterpolate, bool includeValuesOutsideOfRange)
        {
            if (xValuesToInterpolate == null)
                throw new ArgumentNullException("x Values to interpolate must not be null or empty");

            // The cursor only moves forward, which works because the X values are visited in
            // ascending order, so results come back sorted by X rather than in input order.
            int currentFixedPairIndex = 0;
            var returnValues = new List<XYPair>();

            foreach (double xValue in xValuesToInterpolate.OrderBy(x => x))
            {
                // Stops at the first fixed point whose X reaches xValue plus epsilon, which makes
                // it the right neighbour. With fixed X values 0 and 10, x=5 stops the cursor at 1,
                // and x=12 moves it past the end to 2.
                while (currentFixedPairIndex < fixedPairs.Length && fixedPairs[currentFixedPairIndex].X - epsilon < xValue)
                    currentFixedPairIndex++;

                double? interpolatedY = GetInterpolatedY(currentFixedPairIndex, xValue, includeValuesOutsideOfRange);
                if (interpolatedY != null)
                    returnValues.Add(new XYPair(xValue, interpolatedY.Value));
            }

            return returnValues.ToArray();
        }

        private static XYPair[] SortAndSpaceFixedPairs(XYPair[] fixedPairs)
        {
            fixedPairs = fixedPairs.OrderBy(pair => pair.X).ToArray();

            int fixedPairCount = fixedPairs.Length;
            // Index 0 maps to -epsilon and the last index to +epsilon.
            Func<int, double> getSpacingAtIndex = (index) => InterpolationHelper.Interpolate(0, fixedPairCount - 1, -(epsilon), epsilon, index);

            return fixedPairs.GetIndices().Select(index => new XYPair(fixedPairs[index].X + getSpacingAtIndex(index), fixedPairs[index].Y)).ToArray();
        }

        private double? GetInterpolatedY(int fixedPairIndex, double x, bool includeValuesOutsideOfXRange)
        {
            XYPair? leftFixedPair = fixedPairIndex <= 0 ? (XYPair?)null : fixedPairs[fixedPairIndex - 1];
            XYPair? rightFixedPair = fixedPairIndex >= fixedPairs.Length ? (XYPair?)null : fixedPairs[fixedPairIndex];

            // A cursor of 0 or one past the end leaves only one neighbour. Its Y is returned when
            // outside values are allowed or when x equals its X exactly, and otherwise the point
            // is dropped.
            if (leftFixedPair == null || rightFixedPair == null)
            {
                XYPair fixedPair = leftFixedPair == null ? rightFixedPair.Value : leftFixedPair.Value;

                return x == fixedPair.X || includeValuesOutsideOfXRange ? fixedPair.Y : (double?)null;
            }

            return InterpolationHelper.Interpolate(leftFixedPair.Value, rightFixedPair.Value, x);
        }
    }
}
