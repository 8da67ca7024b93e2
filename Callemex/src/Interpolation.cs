namespace Callemex
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Geometry;

    using Properties;

    /// <summary>
    /// Class to support interpolation
    /// </summary>
    public class Interpolation
    {
        /// <summary>
        /// The value that marks a missing sample.
        /// </summary>
        private const float NullValue = -1e+35f;

        /// <summary>
        /// The tolerance below which two x values are treated as equal.
        /// </summary>
        private const float EpsilonFloat = 1e-6f;

        /// <summary>
        /// The depths.
        /// </summary>
        private List<float> _x;

        /// <summary>
        /// The values.
        /// </summary>
        private List<float> _y;

        /// <summary>
        /// The new starting value.
        /// </summary>
        private double _start;

        /// <summary>
        /// The new increment value.
        /// </summary>
        private double _increment;

        /// <summary>
        /// The new count value.
        /// </summary>
        private int _count;

        /// <summary>
        /// The target.
        /// </summary>
        private List<float> _target;

        /// <summary>
        /// The interpolator points.
        /// </summary>
        private List<Point2D> _interpolatorPoints;

        /// <summary>
        /// Initializes a new instance of the <see cref="Interpolation"/> class.
        /// </summary>
        /// <param name="x">Array of x values.</param>
        /// <param name="y">Array of y values.</param>
        /// <param name="start">New starting value for Interpolation.</param>
        /// <param name="increment">New increment value for Interpolation.</param>
        /// <param name="count">New count value for Interpolation.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="increment" /> is <c>0</c> or negative or <paramref name="count" /> is <c>0</c> or negative.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="x" /> is <c>null</c> or <paramref name="y" /> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The length of <paramref name="x" /> is not equal to the length of <paramref name="y" /> or the length of <paramref name="y" /> is <c>0</c>.
        /// </exception>
        public Interpolation(float[] x, float[] y, double start, double increment, int count)
        {
            // Arguments are checked before any copy is made, so an exception leaves no partial
            // state.
            VerifyArguments(x, y, increment, count);
            this._x = x.ToList();
            this._y = y.ToList();
            this._start = start;
            this._increment = increment;
            this._count = count;
            // Target starts empty; each method fills it by inserting in order at the next index.
            this._target = new List<float>(count);
        }

        /// <summary>
        /// Verifies the arguments.
        /// </summary>
        /// <param name="x">
        /// The x array to verify.
        /// </param>
        /// <param name="y">
        /// The y array to verify against.
        /// </param>
        /// <param name="increment">The increment.</param>
        /// <param name="count">The count.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="increment"/> is less than <c>0</c> or <paramref name="count"/> is less than <c>1</c>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="x"/> is null or <paramref name="y"/> is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The length of <paramref name="x"/> is not equal to the length of <paramref name="y"/> or the length of <paramref name="x"/> is <c>0</c>.
        /// </exception>
        private static void VerifyArguments(float[] x, float[] y, double increment, int count)
        {
            if (increment <= 0.0)
            {
                throw new ArgumentOutOfRangeException(nameof(increment), Resources.ArgumentValueMustBePositive);
            }

            if (count <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(count), Resources.ArgumentValueMustBePositive);
            }

            if (x == null)
            {
                throw new ArgumentNullException(nameof(x));
            }

            if (y == null)
            {
                throw new ArgumentNullException(nameof(y));
            }

            if (x.Length != y.Length)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.ArrayLengthsMustBeEqual, Resources.Depths, Resources.Values));
            }

            if (x.Length == 0)
            {
                throw new ArgumentException(Resources.ArrayIsEmpty, nameof(x));
            }
        }

        /// <summary>
        /// Gets the interpolated points.
        /// </summary>
        /// <param name="method">The interpolation method to use.</param>
        /// <returns>An array of interpolated points (y values).</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="method"/> contains an invalid InterpolationMethod value.</exception>
        public float[] GetInterpolatedPoints(InterpolationMethod method)
        {
            if (this._x.Count == 1)
            {
                // if we only have one actual point, then there is no interpolation needed
                // Set all points to null, unless it is where the single point is, the set the value
                var callemexFloatArray = Converter.CreateCallemexNullFloats(this._count);
                // Half an increment is added so the cast rounds to the nearest grid slot. With
                // start 100, increment 0.5 and x 101.2 the slot is (1.2 + 0.25) / 0.5 = 2.9,
                // giving 2.
                var index = (int)(((this._x[0] - this._start) + (this._increment / 2)) / this._increment); ////add half the increment before the cast to int, to get rounding instead of truncation
                // A single point outside the grid leaves every output null.
                if (index >= 0 && index < callemexFloatArray.Length)
                {
                    callemexFloatArray[index] = this._y[0];
                }

                return callemexFloatArray;
            }

            // Cubic methods need neighbours on both sides, so one or two points always fall back
            // to linear.
            if (this._x.Count < 3)
            {
                // if we have fewer than 3 points, then the cubic polynomial methods are not used, so select Linear method to use 
                method = InterpolationMethod.Linear;
            }

            this._target.Clear();
            switch (method)
            {
                case InterpolationMethod.Linear:
                    this.LinearInterpolation();
                    break;
                case InterpolationMethod.LagrangeCubicPolynomialLegacy:
                    // Four slots are made for the cubic window that GetFourDataPoints fills.
                    this._interpolatorPoints = new List<Point2D>(new Point2D[4]);
                    this.LagrangeCubicPolynomialLegacy();
                    break;
                case InterpolationMethod.LagrangeCubicPolynomial:
                    this._interpolatorPoints = new List<Point2D>(new Point2D[4]);
                    this.LagrangeCubicPolynomial();
                    break;
                case InterpolationMethod.NevilleCubicPolynomial:
                    this._interpolatorPoints = new List<Point2D>(new Point2D[4]);
                    this.NevilleCubicPolynomial();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }

            return this._target.ToArray();
        }

        /// <summary>
        /// Interpolates y-data points using a cubic polynomial with Lagrange's interpolating polynomial.
        /// </summary>
        internal void LagrangeCubicPolynomial()
        {
            var outputIndex = 0;
            var interpolated = false;

            // Segments run from the second point up to the one before last, and stop early once
            // the grid is full.
            for (var inputIndex = 1; inputIndex < this._x.Count - 1 && outputIndex < this._count; inputIndex++)
            {
                // Determine points to interpolate with
                var end = 0.0;
                if (inputIndex < this._x.Count - 2 || inputIndex == 1)
                {
                    interpolated = this.GetFourDataPoints(inputIndex);
                    end = this._interpolatorPoints[2].X;
                }
                else
                {
                    // On the last segment the previous window is reused, so the curve is carried
                    // up to the final point.
                    end = this._interpolatorPoints[3].X;
                }

                if (interpolated)
                {
                    if (inputIndex == 1)
                    {
                        // if this is the first segment, then set segment before first data point to null.
                        // there is no need to interpolate here, since we don't have the data points before this one.
                        // start at the x value where this segment starts, and increment 
                        outputIndex = this.SetNulls(outputIndex, this._interpolatorPoints[0].X);
                    }

                    // Each segment fills grid slots up to its end x, so segments continue where
                    // the last one stopped.
                    outputIndex = this.LagrangeInterpolatePoints(outputIndex, end);
                }
                else
                {
                    // A window without two adjacent valid values gives nulls up to the segment
                    // end.
                    outputIndex = this.SetNulls(outputIndex, end);
                }
            }

            // add remaining with nulls
            while (outputIndex < this._count)
            {
                // -1e35 is a null
                this._target.Insert(outputIndex++, NullValue);
            }
        }

        /// <summary>
        /// Interpolates y-data points using a cubic polynomial (legacy method).
        /// </summary>
        internal void LagrangeCubicPolynomialLegacy()
        {
            var dataCount = this._x.Count;

            // Skip values before the well's first data point
            var targetIndex = 0;
            var t1 = this._x[0];
            // With start before the first point, slots ahead of it are nulls; a start after it
            // begins filling from slot zero.
            if (this._start < t1 + 0.00019999999494757503)
            {
                // Insert nulls
                targetIndex = this.SetNulls(targetIndex, t1);

                // If we don't have any more targets to fill, return
                if (targetIndex == this._count)
                {
                    return;
                }
            }

            var currentX = this._start + (targetIndex * this._increment);
            for (var dataIndex = 1; dataIndex < dataCount; dataIndex++)
            {
                if (this._x[dataIndex] >= currentX)
                {
                    // The last slot at or before this data point, capped at the final slot; 0.01
                    // absorbs rounding so a point exactly on the grid counts.
                    var interpCount = (int)Math.Min(((this._x[dataIndex] - this._start) / this._increment) + 0.01, this._count - 1);

                    // Skip close calls
                    if (interpCount >= targetIndex)
                    {
                        var i = dataIndex - 1;
                        var q = this._x[dataIndex] - this._x[i];
                        // The duplicate path applies only when point spacing equals the increment
                        // and the first point lines up with the current slot.
                        if (Math.Abs(q - this._increment) < 0.00019999999494757503 && Math.Abs(this._x[0] - currentX) < 0.00019999999494757503)
                        {
                            // There are cases where X's are closer than increments,
                            // in which case we need to duplicate Y's, otherwise more X's
                            // will be interpolated than Y's, causing errors.
                            for (var c = targetIndex; c < interpCount; c++)
                            {
                                // Valid value range... duplicate y, else insert null
                                this._target.Insert(c, !Converter.IsCallemexNull(this._y[i]) ? this._y[i] : NullValue);
                            }

                            this._target.Insert(
                                interpCount,
                                !Converter.IsCallemexNull(this._y[dataIndex]) ? this._y[dataIndex] : NullValue);
                        }
                        else
                        {
                            // Interpolate from slice i to d
                            var t0 = this._x[i] - this._start;

                            for (var c = targetIndex; c <= interpCount; c++)
                            {
                                // Fractional position of the slot between the two points, in units
                                // of their spacing.
                                var dp = ((c * this._increment) - t0) / q;

                                // Check for Y nulls at slice
                                var yvalues = new double[4];
                                var result = this.FixupNullValues(yvalues, dataIndex - 1);
                                if (result)
                                {
                                    // Not enough data points.
                                    this._target.Insert(c, NullValue);
                                }
                                else
                                {
                                    var coeff = new double[4];
                                    // The coefficients assume four evenly spaced points at offsets
                                    // -1, 0, 1 and 2.
                                    GetNormalizedLagrangeCoefficient(coeff, dp);
                                    this._target.Insert(
                                        c,
                                        (float)((coeff[0] * yvalues[0]) + (coeff[1] * yvalues[1]) + (coeff[2] * yvalues[2]) + (coeff[3] * yvalues[3])));
                                }
                            }
                        }

                        // If this was the last target to fill, exit the function
                        if (interpCount == this._count - 1)
                        {
                            return;
                        }

                        // The next pass starts after the slots just written.
                        targetIndex = interpCount + 1;
                    }
                }
            }

            if (targetIndex < 0)
            {
                targetIndex = 0;
            }

            // Fill any remaining targets with the last y value
            for (var c = targetIndex; c < this._count; c++)
            {
                // Slots after the last data point repeat its last y value, not null, unlike the
                // other methods.
                this._target.Insert(c, this._y[dataCount - 1]);
            }
        }

        /// <summary>
        /// Gets the normalized lagrange coefficient.
        /// </summary>
        /// <param name="coeff">The result array.</param>
        /// <param name="z">The z value.</param>
        internal static void GetNormalizedLagrangeCoefficient(double[] coeff, double z)
        {
            // Weights for points at -1, 0, 1, 2; at z 0 they are 0, 1, 0, 0, so the second point
            // is returned exactly. They always sum to one.
            coeff[0] = -z * (z - 1.0) * (z - 2.0) / 6.0;
            coeff[1] = 0.5 * (z * z - 1.0) * (z - 2.0);
            coeff[2] = -0.5 * z * (z + 1.0) * (z - 2.0);
            coeff[3] = z * (z * z - 1.0) / 6.0;
        }

        /// <summary>
        /// Linear interpolates y-data points.
        /// </summary>
        internal void LinearInterpolation()
        {
            var outputIndex = 0;
            var inputIndex = 0;
            var currentX = this._start;

            // Fill in any nulls that occur before the first x-data value.
            while (currentX < this._x[0] && outputIndex < this._count)
            {
                // -1e35 is null
                this._target.Insert(outputIndex++, NullValue);
                currentX += this._increment;
            }

            // The pre-increment makes each pass handle the segment ending at inputIndex, from the
            // second point on.
            while (++inputIndex < this._x.Count && outputIndex < this._count)
            {
                outputIndex = this.LinearInterpolatePoints(outputIndex, inputIndex);
            }

            // Fill in any nulls that occur after the last x-data value.
            while (outputIndex < this._count)
            {
                this._target.Insert(outputIndex++, NullValue);
            }
        }
        
        /// <summary>
        /// Interpolates y-data points using a cubic polynomial with Neville's algorithm.
        /// </summary>
        internal void NevilleCubicPolynomial()
        {
            var outputIndex = 0;
            var interpolated = false;

            // Same segment walk as the Lagrange method, with Neville's scheme for each value.
            for (var inputIndex = 1; inputIndex < this._x.Count - 1 && outputIndex < this._count; inputIndex++)
            {
                // Determine points to interpolate with
                var end = 0.0;
                if (inputIndex < this._x.Count - 2 || inputIndex == 1)
                {
                    interpolated = this.GetFourDataPoints(inputIndex);
                    end = this._interpolatorPoints[2].X;
                }
                else
                {
                    end = this._interpolatorPoints[3].X;
                }

                if (interpolated)
                {
                    if (inputIndex == 1)
                    {
                        // if this is the first segment, then set segment before first data point to null.
                        // there is no need to interpolate here, since we don't have the data points before this one.
                        // start at the x value where this segment starts, and increment 
                        outputIndex = this.SetNulls(outputIndex, this._interpolatorPoints[0].X);
                    }

                    outputIndex = this.NevilleInterpolatePoints(outputIndex, end);
                }
                else
                {
                    outputIndex = this.SetNulls(outputIndex, end);
                }
            }

            // add remaining with nulls
            while (outputIndex < this._count)
            {
                // -1e35 is a null
                this._target.Insert(outputIndex++, NullValue);
            }
        }

        /// <summary>
        /// Gets the four data points.
        /// </summary>
        /// <param name="index">
        /// The index of the current y value to find <c>4</c> points for.
        /// </param>
        /// <returns>
        /// If the current y value has valid points returns <c>true</c>, otherwise <c>false</c>.
        /// </returns>
        internal bool GetFourDataPoints(int index)
        {
            var value = new double[4];
            var result = this.FixupNullValues(value, index);
            // Indexes are clamped, so at the edges the end points repeat and two window points can
            // share an x.
            this._interpolatorPoints[0] = new Point2D(this._x[Math.Max(index - 1, 0)], value[0]);
            this._interpolatorPoints[1] = new Point2D(this._x[index], value[1]);
            this._interpolatorPoints[2] = new Point2D(this._x[index + 1], value[2]);
            this._interpolatorPoints[3] = new Point2D(this._x[Math.Min(index + 2, this._x.Count - 1)], value[3]);
            // With three data points the clamped fourth point repeats the third; it is left out so
            // the window holds each point once.
            if (this._x.Count == 3)
            {
                this._interpolatorPoints.RemoveAt(3);
            }

            // Returns true when the window can be used, the inverse of FixupNullValues.
            return !result;
        }

        /// <summary>
        /// Linear interpolates points.
        /// </summary>
        /// <param name="indexOut">
        /// The index of the output to fill.
        /// </param>
        /// <param name="index">
        /// The index of the input range to linear interpolate between.
        /// </param>
        /// <returns>
        /// Returns the number of values after operation.
        /// </returns>
        internal int LinearInterpolatePoints(int indexOut, int index)
        {
            var outputX = this._start + (indexOut * this._increment);
            var inX = this._x[index];
            // A null at either end of the segment makes every slot up to its x null.
            if (index == 0 || Converter.IsCallemexNull(this._y[index]) || Converter.IsCallemexNull(this._y[index - 1]))
            {
                return this.SetNulls(indexOut, inX);
            }

            var xRange = this._x[index] - this._x[index - 1];
            var yRange = this._y[index] - this._y[index - 1];
            // The small tolerance lets a slot that lands on the data x within rounding use this
            // segment.
            while (outputX <= inX + 0.00019999999494757503 && indexOut < this._count)
            {
                // Straight line between the two points. From (10, 2) to (12, 6), a slot at 11 gets
                // 2 + 1 * 4 / 2 = 4.
                var target = this._y[index - 1] + (((outputX - this._x[index - 1]) * yRange) / xRange);
                this._target.Insert(indexOut++, (float)target);
                outputX += this._increment;
            }

            return indexOut;
        }

        /// <summary>
        /// Interpolates a set of points.
        /// </summary>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="endX">
        /// The end <c>x</c> value to interpolate through.
        /// </param>
        /// <returns>
        /// Returns the number of values after operation.
        /// </returns>
        internal int LagrangeInterpolatePoints(int index, double endX)
        {
            var x = this._start + (index * this._increment);
            // Slots up to the end x, plus a small tolerance, are filled, and never past the grid
            // count.
            while (x < endX + 0.00019999999494757503 && index < this._count)
            {
                this._target.Insert(index++, (float)LagrangeInterpolation(this._interpolatorPoints, x));
                x += this._increment;
                if (index == this._count)
                {
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Interpolates the specified data points.
        /// <remarks>
        /// A null y value that is not at the requested x makes the result null.
        /// </remarks>
        /// </summary>
        /// <param name="dataPoint">The data point.</param>
        /// <param name="x">The x.</param>
        /// <returns>The interpolated value.</returns>       
        internal static double LagrangeInterpolation(List<Point2D> dataPoint, double x)
        {
            var interpolatedValue = 0.0;
            for (var i = 0; i < dataPoint.Count; i++)
            {
                // If the current data point x is a null value, handle that now.
                if (Converter.IsCallemexNull(dataPoint[i].Y))
                {
                    // A null point sets the result to null unless its x matches the requested x
                    // within tolerance.
                    if (dataPoint[i].X < x - 0.00019999999494757503 || dataPoint[Math.Min(i, dataPoint.Count - 1)].X > x + 0.00019999999494757503)
                    {
                        // A null point is not interpolated; the result is null.
                        interpolatedValue = NullValue;
                        break;
                    }

                    continue;
                }

                var current = 1.0;
                for (var j = 0; j < dataPoint.Count; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }

                    // Repeated x values from clamped windows are skipped so the product never
                    // divides by zero.
                    if (Math.Abs(dataPoint[i].X - dataPoint[j].X) < EpsilonFloat)
                    {
                        continue;
                    }

                    current = current * (x - dataPoint[j].X) / (dataPoint[i].X - dataPoint[j].X);
                }

                interpolatedValue += current * dataPoint[i].Y;
            }

            return interpolatedValue;
        }

        /// <summary>
        /// Takes a set of points and determines the interpolated value.
        /// </summary>
        /// <param name="index">
        /// The index passed by the caller.
        /// </param>
        /// <param name="endX">
        /// The end <c>x</c> value passed by the caller.
        /// </param>
        /// <returns>
        /// The number of values after operation.
        /// </returns>
        internal int NevilleInterpolatePoints(int index, double endX)
        {
            var x = this._start + (index * this._increment);
            while (x < endX + 0.00019999999494757503 && index < this._count)
            {
                this._target.Insert(index++, (float)NevilleInterpolation(this._interpolatorPoints, x));
                x += this._increment;
                if (index == this._count)
                {
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Interpolates a set of points.
        /// </summary>
        /// <param name="dataPoint">
        /// The data points to use for the Optimized Neville's interpolation.
        /// </param>
        /// <param name="x">
        /// The desired x value.
        /// </param>
        /// <returns>
        /// The interpolated value.
        /// </returns>
        internal static double NevilleInterpolation(List<Point2D> dataPoint, double x)
        {
            var index = 0;

            // Find index closest to x
            var c = new List<double>(dataPoint.Count);
            var d = new List<double>(dataPoint.Count);
            var x1 = new List<double>(dataPoint.Count);
            var closest = Math.Abs(x - dataPoint[0].X);

            for (var i = 0; i < dataPoint.Count; i++)
            {
                // If the current data point x is a null value, handle that now.
                if (Converter.IsCallemexNull(dataPoint[i].Y))
                {
                    // As in the Lagrange form, a null point away from x makes the whole result
                    // null.
                    if (dataPoint[i].X < x - 0.00019999999494757503 || dataPoint[Math.Min(i, dataPoint.Count - 1)].X > x + 0.00019999999494757503)
                    {
                        return NullValue;
                    }

                    continue;
                }

                double c0;
                if ((c0 = Math.Abs(x - dataPoint[i].X)) < closest)
                {
                    index = i;
                    closest = c0;
                }

                c.Insert(i, dataPoint[i].Y);
                d.Insert(i, dataPoint[i].Y);
                x1.Insert(i, dataPoint[i].X);
            }

            // This section of the algorithm is much more efficient because there is no extra storage for data that is not needed.
            var optimizedInterpolation = dataPoint[index--].Y;

            for (var ns = 1; ns < x1.Count; ns++)
            {
                // For each iteration, y loses one row of data and c loses one bias (n-1 of them), in the printed output
                /* The Optimized_Interpolation - rotate and store data from previous row and column of C_Index, D_Index, and Y. part of algorithm removes the need to store and keep calculating
                 * these arrays.  Just store changes in these arrays.  This minimizes the memory footprint and also the calculations since previous values have already been calculated.  Since this algorithm
                 * takes 1 row of Y_Deta and 1 column of each D_Index and C_Index, each time we have to handle one less row and one less column than previous. This is represented by the inner for loop. within this nested
                 * for loop we caclulate the changes to the 2 D arrays for B[i]'s, and Ci,j, Di,j assuming larger N. We always take the on data point, and step to 'ns' differneces in X_values to pull our next Y value.
                 */
                for (var i = 0; i < x1.Count - ns; i++)
                {
                    var absDeltaX1 = x1[i] - x;                         // X_Delta
                    var absDeltaX2 = x1[i + ns] - x;                    // X_Delta at i + ns
                    var y = c[i + 1] - d[i];                            // Ci,j - Di,j, which is the Yi - Yi+ns, to become future ns interpolation. This is the change between Y's, not grandparent array
                    var deltaX = absDeltaX1 - absDeltaX2;               // Xi - Xi+ns
                    // Equal x values would divide by zero, so this throws instead.
                    if (deltaX == 0.0)
                    {
                        throw new ArgumentException("X member of dataPoint list is not unique");
                    }

                    deltaX = y / deltaX;
                    d[i] = absDeltaX2 * deltaX;
                    c[i] = absDeltaX1 * deltaX;
                }

                // if 2 * Index_last_got_as_closest is still < size of arrray, we have enough points still to choose from the partially computer C_Index array.  If this is not true, we need to
                // choose from the partially computed D_Index array.  Done when we get closer to the last index set.  Keeps us within the last N/2 arrays.
                var diffX = (2 * (index + 1) < (x1.Count - ns)) ? c[index + 1] : d[index--];

                // sum the current C_Index or D_Index row that we chose (accounts for change in row in output).
                optimizedInterpolation += diffX;
            }

            return optimizedInterpolation;
        }


        /// <summary>
        /// Sets a range of the target array to null.
        /// </summary>
        /// <param name="index">
        /// The index to start at.
        /// </param>
        /// <param name="endX">
        /// The end <c>x</c>.
        /// </param>
        /// <returns>
        /// The number of values after operation.
        /// </returns>
        internal int SetNulls(int index, double endX)
        {
            var outputX = this._start + (index * this._increment);
            // Fills null slots while their x is below endX, and stops at the grid count.
            while (outputX < endX)
            {
                this._target.Insert(index++, NullValue);
                outputX += this._increment;
                if (index == this._count)
                {
                    break;
                }
            }

            return index;
        }
        
        /// <summary>
        /// Fixes up the null values.
        /// </summary>
        /// <param name="y">
        /// An array of <see cref="double"/> to contain <c>4</c> values after the operation; either valid numbers or -1e35.
        /// </param>
        /// <param name="index">
        /// The index to start at for the fixup.
        /// </param>
        /// <returns>
        /// True if we did not have 2 adjacent non-null values out of 4; otherwise false.
        /// If we do not have two adjacent non-null values then we cannot do a valid cubic polynomial.
        /// </returns>
        internal bool FixupNullValues(double[] y, int index)
        {
            return FixupNullValues(y, this._y, index);
        }

        /// <summary>
        /// Fixups the null values.
        /// </summary>
        /// <param name="y">
        /// The result array (may not be set completely).
        /// </param>
        /// <param name="input">
        /// The input array (preserved).
        /// </param>
        /// <param name="index">
        /// The index to start fixing at.
        /// </param>
        /// <returns>
        /// <c>True</c> if not enough points, otherwise <c>false</c>.
        /// </returns>
        internal static bool FixupNullValues(double[] y, List<float> input, int index)
        {
            var notEnough = false;
            for (var i = 0; i < 4; i++)
            {
                // The four values start one before the index; reads past either end are clamped to
                // the first or last sample.
                y[i] = input[Math.Min(Math.Max(index + i - 1, 0), input.Count - 1)];
            }

            // Build the mask of nulls.
            var mask = 0;
            for (var i = 0; i < 4; i++)
            {
                if (!Converter.IsCallemexNull(y[i]))
                {
                    // The first value goes in the high bit, so 1000 means only y[0] is set.
                    mask |= 1 << (3 - i);
                }
            }

            // Replace each missing value with duplicate X smarts
            switch (mask)
            {
                // masks are written using binary digits, where each digit has equal weight,
                // and when that bit is set to one it indicates that the value is not null.
                // In this case 0111 means that y[0] is null.
                case 0x7: // 0111
                    {
                        y[0] = y[1]; // just do same as case 5
                        break;
                    }

                case 0xB: // 1011
                    {
                        y[1] = y[2];
                        break;
                    }

                case 0xD: // 1101
                    {
                        y[2] = y[1];
                        break;
                    }

                case 0xE: // 1110
                    {
                        y[3] = y[2];
                        break;
                    }

                // Only the right pair is valid; it is copied to the left so the curve is flat
                // across the gap.
                case 0x3: // 0011: second pair valid
                    {
                        y[0] = y[2];
                        y[1] = y[3];
                        break;
                    }

                case 0x5: // 0101
                    {
                        y[0] = y[1];
                        y[2] = y[3];
                        break;
                    }

                case 0x6: // 0110
                    {
                        // Pair in the middle - extrapolate on left
                        y[0] = y[1];
                        y[3] = y[2];
                        break;
                    }

                // Only the left pair is valid; it is copied to the right.
                case 0xC: // 1100
                    {
                        y[2] = y[0];
                        y[3] = y[1];
                        break;
                    }

                case 0xF: // 1111
                    {
                        // All values are set, so we're done
                        break;
                    }

                default: // multiple adjacent gaps { 0000, 0001, 0010, 0100, 1000, 1001, 1010 }
                    {
                        // Without two adjacent valid values no cubic can be formed and the caller
                        // writes null.
                        notEnough = true;
                        break;
                    }
            }

            return notEnough;
        }
    }
}
