/*
 * Provides static helpers for seismic survey geometry: tolerance comparisons, linear interpolation
 * of 2D shot-point coordinates, conversion between shot points and trace indices in irregular
 * shot-point segment lists, thinning of a shot-point polyline, point-to-segment distance, and
 * rotation and normalization of angles. The shot-point-to-trace path runs from
 * GetIrregularShotPointTraceIndex through GetIrregularShotPointTraceSegmentIndex. That lookup
 * falls back to the gap search and then to the nearer end segment. The reverse path pairs
 * GetIrregularShotpointSegmentIndexFromTraceIndex with ComputeShotpointFromSegmentIndex, using the
 * same formula inverted. RemoveLinearPointsFromArray repeatedly calls FindNextNonLinearPointIndex,
 * which tests points with GetSlopeFromDelta and IsCurrentPointNotAlongTheLine. The tolerance
 * values are static fields that are not readonly, so any assignment changes results for every
 * caller.
 */
using System;
using System.Collections.Generic;
using Callemex.Geometry;
using Callemex.Entities.Properties;

namespace Callemex.Entities
{
    /// <summary>
    /// Class containing static methods pertaining to 2D and 3D line geometry and segy reader traces
    /// </summary>
    public static class SurveyGeometryUtility
    {
        /// <summary>
        /// Swap two elements
        /// </summary>
        static internal void Swap<T>(ref T lhs, ref T rhs)
        {
            T temp = lhs;
            lhs = rhs;
            rhs = temp;
        }

        /// <summary>
        /// Checks if two floats are the same with a tolerance
        /// </summary>
        static internal bool IsFloatEqual(float f1, float f2, float tolerance)
        {
            // Strict comparison: a difference exactly equal to the tolerance counts as not equal.
            return Math.Abs(f1 - f2) < tolerance;
        }

        /// <summary>
        /// Function to compute distance between two points
        /// </summary>
        static internal double GetDistanceBetweenPoints(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) +(y2 - y1) * (y2 - y1));
        }

        /// <summary>
        /// Checks if value is between or equal to the given extents
        /// </summary>
        static internal bool IsValueBetweenOrEqualExtents(float val, float min, float max, float tolerance)
        {
            // Open interval plus a tolerance match at either end; it expects min <= max, which is
            // why segment callers swap the bounds first.
            if (((val > min) && (val < max)) || IsFloatEqual(val, min, tolerance) || IsFloatEqual(val, max, tolerance))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get index based on whether increment is positive(normal) or negative(reversed)
        /// </summary>
        static internal int GetIndexBasedOnIncrement(int inputIndex, int totalCount, bool reversed)
        {
            int indexResult = inputIndex;
            if (reversed)
            {
                // Mirrors the index for reversed order, e.g. totalCount 10, inputIndex 2 gives 7.
                indexResult = (totalCount - inputIndex -1);
            }
            return indexResult;
        }

        /// <summary>
        /// Method to interpolate SpXy
        /// </summary>
        static internal SeismicLine2DGeometry InterpolateShotPoint(float inputShotPoint,
            SeismicLine2DGeometry shotPoint1, SeismicLine2DGeometry shotPoint2)
        {
            // Shot points within 0.001 of each other would make deltaShotPoint nearly zero in the
            // division below.
            if (IsFloatEqual(shotPoint2.ShotPoint, shotPoint1.ShotPoint, 0.001f))
            {
                throw new InvalidOperationException();
            }
            double deltaShotPoint = shotPoint2.ShotPoint - shotPoint1.ShotPoint;
            var deltaFactor = 1.0;
            // Fraction of the way from shotPoint1 to shotPoint2, e.g. 100 at (0,0), 110 at (50,0)
            // and input 104 give 0.4 and x = 20; inputs outside the pair give factors below 0 or
            // above 1 and are extrapolated.
            deltaFactor = (inputShotPoint - shotPoint1.ShotPoint) / deltaShotPoint;
            var deltaX = shotPoint2.XYPoint.X - shotPoint1.XYPoint.X;
            var deltaY = shotPoint2.XYPoint.Y - shotPoint1.XYPoint.Y;
            var x = shotPoint1.XYPoint.X + deltaX * deltaFactor;
            var y = shotPoint1.XYPoint.Y + deltaY * deltaFactor;

            return (new SeismicLine2DGeometry(new Point2D(x, y), inputShotPoint, -1));
        }

        /// <summary>
        /// Method to interpolate SpXy
        /// </summary>
        static internal SeismicLine2DGeometry InterpolateShotPointIrregular(
            float inputShotPoint, float index, float index1, float index2,
            SeismicLine2DGeometry shotPoint1, SeismicLine2DGeometry shotPoint2)
        {
            if (IsFloatEqual(index1, index2, 0.001f))
            {
                throw new InvalidOperationException();
            }
            // Same linear interpolation as InterpolateShotPoint, but the fraction comes from the
            // index values rather than the shot-point numbers, so irregular spacing is followed.
            float distFactor = (index - index1) / (index2 - index1);
            var deltaX = shotPoint2.XYPoint.X - shotPoint1.XYPoint.X;
            var deltaY = shotPoint2.XYPoint.Y - shotPoint1.XYPoint.Y;

            // deltaX and deltaY are reused here to hold the final interpolated coordinates.
            deltaX = shotPoint1.XYPoint.X + deltaX * distFactor;
            deltaY = shotPoint1.XYPoint.Y + deltaY * distFactor;

            return new SeismicLine2DGeometry(new Point2D(deltaX, deltaY), inputShotPoint, -1);
        }

        /// <summary>
        /// Get the number of traces in a segment from the total trace count
        /// </summary>
        static internal int GetSegmentTraceCountFromTotalCount(int totalTraceCount, int traceIndex)
        {
            // A zero total returns 0; otherwise the count is what remains after traceIndex, which
            // goes negative if traceIndex exceeds the total.
            if (totalTraceCount == 0)
            {
                return 0;
            }
            return totalTraceCount - traceIndex;
        }

        /// <summary>
        /// Checks if more traces are loaded than the total trace count
        /// </summary>
        static internal bool TraceAreOverloaded(int loadedTraceCount, int totalTraceCount)
        {
            // A total of zero turns the check off, so nothing counts as overloaded.
            return totalTraceCount > 0 && loadedTraceCount > totalTraceCount;
        }

        /// <summary>
        /// Method to get End value of a range
        /// </summary>
        static internal float GetEndValue(float startValue, float sampleRate, int sampleCount)
        {
            float endValue = startValue;
            if (sampleCount > 0)
            {
                // Last sample lies sampleCount - 1 steps after the start, e.g. start 0, rate 4,
                // count 251 gives 1000; zero or negative counts return the start.
                endValue += (sampleCount - 1) * sampleRate;
            }
            return endValue;
        }

        /// <summary>
        /// Method to get trace index for given shotpoint number in an array of irregular shotpoints
        /// </summary>
        static internal float GetIrregularShotPointTraceIndex(float shotPointNumber,
            IList<IrregularShotPoint> inputArray, int numTraces)
        {
            var segmentIndex = GetIrregularShotPointTraceSegmentIndex(shotPointNumber, inputArray, numTraces);
            // No segment was found, so 0 is returned as the trace index.
            if (segmentIndex == -1)
            {
                // Might be an error case
                return 0;
            }
            var traceSegment = inputArray[segmentIndex];
            // Segment start trace plus the offset in shot points times traces per shot point, e.g.
            // TraceIndex 100, ShotPointStart 20, 2 traces per shot point and shot point 23.5 give
            // 107.
            return (traceSegment.TraceIndex +
                (shotPointNumber - traceSegment.ShotPointStart) * traceSegment.TracesPerShotPoint);
        }

        /// <summary>
        /// Get array segment index based on shot point value
        /// </summary>
        static internal int GetIrregularShotPointTraceSegmentIndex(float shotPointNumber,
            IList<IrregularShotPoint> inputArray, int numTraces)
        {
            int index = -1;
            // Returns -1 for a null list, zero traces or an empty list; these are the only -1
            // results, because every later path returns a valid index.
            if (inputArray == null)
            {
                return index;
            }
            var arrayLength = inputArray.Count;
            if (numTraces == 0 || arrayLength == 0) {
                return index;
            }

            var shotPointFirst = inputArray[0];
            var shotPointLast = inputArray[arrayLength - 1];
            // The list is taken to run in descending shot-point order when the first segment
            // starts above the end of the last one.
            var reversed = shotPointFirst.ShotPointStart > shotPointLast.ShotPointEnd;
            var totalMin = GetWholeArrayMin(shotPointFirst, shotPointLast, reversed);
            var totalMax = GetWholeArrayMax(shotPointFirst, shotPointLast, reversed);

            // Only shot points inside the whole list's range are matched against segments;
            // anything else goes straight to the nearer end segment below.
            if (IsValueBetweenOrEqualExtents(shotPointNumber, totalMin, totalMax, 0.001f))
            {
                for (var i=0; i < arrayLength; i++)
                {
                    var currentShotPoint = inputArray[i];
                    float max, min;
                    min = currentShotPoint.ShotPointStart;
                    // The upper bound reaches almost one trace's worth of shot points past
                    // ShotPointEnd, e.g. end 30 with 2 traces per shot point gives about 30.4999,
                    // so the last trace's span belongs to this segment.
                    max = GetMaxFromMin(min, currentShotPoint);
                    if (min > max)
                    {
                        Swap(ref min, ref max);
                    }
                    if (IsValueBetweenOrEqualExtents(shotPointNumber, min, max, 0.001f))
                    {
                        index = i;
                        return index;
                    }
                }
                // No segment contains the shot point, so it lies in a gap between segments and is
                // given to the nearer neighbour.
                index = GetIrregularSPTraceSegmentIndexForSPsWithoutTraces(shotPointNumber, arrayLength, reversed, inputArray);
                if (index >= 0)
                {
                    return index;
                }
            }
            // Picks the first or last segment by distance to the list's outer ends; a tie goes to
            // the last segment.
            if (Math.Abs(shotPointNumber - shotPointFirst.ShotPointStart) < Math.Abs(shotPointNumber - shotPointLast.ShotPointEnd))
            {
                return 0;
            }
            return arrayLength - 1;
        }

        internal static float GetWholeArrayMin(IrregularShotPoint shotPointFirst,
            IrregularShotPoint shotPointLast, bool reversed)
        {
            // The lowest shot point is in the last segment when the list is reversed, and in the
            // first otherwise.
            return reversed ? Math.Min(shotPointLast.ShotPointEnd, shotPointLast.ShotPointStart) :
                Math.Min(shotPointFirst.ShotPointEnd, shotPointFirst.ShotPointStart);
        }

        internal static float GetWholeArrayMax(IrregularShotPoint shotPointFirst,
            IrregularShotPoint shotPointLast, bool reversed)
        {
            // Mirror of GetWholeArrayMin: the highest shot point is in the first segment when
            // reversed, and in the last otherwise.
            return reversed ? Math.Max(shotPointFirst.ShotPointEnd, shotPointFirst.ShotPointStart) :
                Math.Max(shotPointLast.ShotPointEnd, shotPointLast.ShotPointStart);
        }

        internal static float GetMaxFromMin(float min, IrregularShotPoint shotPoint)
        {
            // A segment whose start equals its end has zero width, so it only matches its start
            // within the tolerance.
            if (shotPoint.ShotPointEnd == shotPoint.ShotPointStart)
            {
                return min;
            }
            return (shotPoint.ShotPointEnd + (1 - SurveyGeometryUtility.FpTolerance) / shotPoint.TracesPerShotPoint);
        }

        internal static int GetIrregularSPTraceSegmentIndexForSPsWithoutTraces(float shotPointNumber, int count,
            bool reverse, IList<IrregularShotPoint> inputArray)
        {
            for (int i = 0; i < count; i++)
            {
                var shotPoint = inputArray[i];
                var min = shotPoint.ShotPointStart;
                var max = GetMaxFromMin(min, shotPoint);
                if (min > max)
                {
                    Swap(ref min, ref max);
                }
                // Finds the first segment, after the first one, that lies beyond the shot point in
                // list order. The shot point then sits between that segment and the one before it.
                if (reverse && (shotPointNumber > max) && (i > 0))
                {
                    return GetIndexBetweenLastTwoSegments(shotPointNumber, i, max, inputArray);
                }
                if (!reverse && (shotPointNumber < min) && (i > 0))
                {
                    return GetIndexBetweenLastTwoSegments(shotPointNumber, i, min, inputArray);
                }
            }
            return -1;
        }

        internal static int GetIndexBetweenLastTwoSegments(float shotPointNumber, int index,
            float minMax, IList<IrregularShotPoint> inputArray)
        {
            var lastSegmentMax = inputArray[index - 1];
            // Takes the edge of the previous segment that faces the gap: its maximum when the gap
            // is below minMax, and its minimum otherwise.
            var lastSegmentMin = shotPointNumber < minMax ?
                Math.Max(lastSegmentMax.ShotPointEnd, lastSegmentMax.ShotPointStart) :
                Math.Min(lastSegmentMax.ShotPointEnd, lastSegmentMax.ShotPointStart);
            // The nearer edge wins and ties go to the earlier segment, e.g. previous segment
            // ending at 20, next starting at 30 and shot point 26 give distances 4 and 6, so index
            // is returned.
            if (Math.Abs(shotPointNumber - minMax) < Math.Abs(shotPointNumber - lastSegmentMin))
            {
                return index;
            }
            else
            {
                return index - 1;
            }
        }

        internal static List<IrregularShotPoint> SetDefaultShotPoints(List<IrregularShotPoint> shotPointArray, int startIndex)
        {
            for (int index = startIndex; index < shotPointArray.Count; index++)
            {
                // Resets each segment from startIndex onward in place to an empty segment with no
                // traces and end equal to start; the same list is returned.
                shotPointArray[index].TraceIndex = -1;
                shotPointArray[index].NumberOfTracesInSegment = 0;
                shotPointArray[index].ShotPointEnd = shotPointArray[index].ShotPointStart;
            }
            return shotPointArray;
        }

        /// <summary>
        /// Get shotpoint segment index from trace number
        /// </summary>
        /// <param name="traceIndex"> absolute-value of the trace index.
        /// Has to be trace index in the array and can not be spatial trace index.</param>
        /// <param name="inputArray">irregular shot point array</param>
        /// <param name="numTraces">Total trace count</param>
        internal static int GetIrregularShotpointSegmentIndexFromTraceIndex(float traceIndex,
            List<IrregularShotPoint> inputArray, int numTraces)
        {
            // Only segments up to the last one that holds traces are searched; trailing empty
            // segments are ignored.
            int arraySize = GetIrregularShotPointArraySize(inputArray);
            if (arraySize <= 0)
            {
                return -1;
            }
            int tempTraceIndex = (int)Math.Round(traceIndex);
            // The rounded value is tested against the segment start, and the slightly lowered
            // value against its end, e.g. trace 105 in a segment with TraceIndex 100 and 10 traces
            // passes 105 >= 100 and 104.9998 <= 109.999.
            traceIndex -= FpTolerance;

            for (int index = 0; index < arraySize; index++)
            {
                var shotPoint = inputArray[index];
                var lastTraceIndex =
                    (float)(shotPoint.TraceIndex + shotPoint.NumberOfTracesInSegment - 0.001);
                if (tempTraceIndex >= shotPoint.TraceIndex && traceIndex <= lastTraceIndex)
                {
                    return index;
                }
            }
            // A trace beyond the total count gives -1; any other unmatched index falls to the last
            // segment with traces.
            if (tempTraceIndex > numTraces)
            {
                return -1;
            }

            return arraySize - 1;
        }

        internal static int GetIrregularShotPointArraySize(List<IrregularShotPoint> inputArray)
        {
            for (int index = inputArray.Count - 1; index >= 0; index--)
            {
                if (inputArray[index].NumberOfTracesInSegment > 0)
                {
                    return index + 1;
                }
            }

            return 0;
        }

        internal static float ComputeShotpointFromSegmentIndex(float traceIndex,
            int segmentIndex, List<IrregularShotPoint> inputArray)
        {
            // Inverse of the trace-index formula, e.g. trace 107 with TraceIndex 100,
            // ShotPointStart 20 and 2 traces per shot point gives 23.5; a segment index of -1
            // yields shot point 0.
            if (segmentIndex == -1)
            {
                return 0;
            }
            IrregularShotPoint shotPoint = inputArray[segmentIndex];
            return (shotPoint.ShotPointStart + (traceIndex - shotPoint.TraceIndex) / shotPoint.TracesPerShotPoint);
        }

        internal static double GetErrorFactor(int numberOfShotPoints, IList<SeismicLine2DGeometry> inputArray)
        {
            if (numberOfShotPoints <= 0)
            {
                throw new System.IO.InvalidDataException(Resources.InvalidNumberOfSps);
            }
            if (inputArray == null || inputArray.Count < 2)
            {
                throw new System.IO.InvalidDataException(Resources.InvalidSpXYArray);
            }
            SeismicLine2DGeometry shotPointXyFirst = inputArray[0];
            SeismicLine2DGeometry shotPointXyLast = inputArray[inputArray.Count - 1];
            double distanceBetShotPoints =
                GetDistanceBetweenPoints(shotPointXyFirst.XYPoint.X, shotPointXyFirst.XYPoint.Y,
                    shotPointXyLast.XYPoint.X, shotPointXyLast.XYPoint.Y);
            // One tenth of the average spacing along the straight line from first to last point,
            // e.g. 1000 units over 100 shot points gives 1.0.
            return distanceBetShotPoints/numberOfShotPoints*0.1;
        }

        /// <summary>
        /// Removes all shot points that are on the straight line
        /// </summary>
        internal static List<SeismicLine2DGeometry> RemoveLinearPointsFromArray(IList<SeismicLine2DGeometry> shotPointXyArrayOriginal,
                                                                                double maxDx, double maxDy, double tolerance)
        {
            //Make sure parametros are adequate and array is not empty
            if (shotPointXyArrayOriginal == null || shotPointXyArrayOriginal.Count < 2)
            {
                throw new System.IO.InvalidDataException(Resources.InvalidSpXYArray);
            }

            int originalArraySize = shotPointXyArrayOriginal.Count;

            var shotPointXyArrayNonLinear = new List<SeismicLine2DGeometry>();

            int startIndex = 0;
            // Holds the index just past the last kept point; the loop stops when the finder
            // reports the list's end.
            int nextNonLinearIdx = 0;

            //First point is always needed
            shotPointXyArrayNonLinear.Add(new SeismicLine2DGeometry(shotPointXyArrayOriginal[startIndex].XYPoint,
                                                          shotPointXyArrayOriginal[startIndex].ShotPoint, -1));

            while (nextNonLinearIdx != originalArraySize)
            {
                nextNonLinearIdx = FindNextNonLinearPointIndex(startIndex, shotPointXyArrayOriginal,
                                                               maxDx, maxDy, tolerance);
                // Keeps the point just before the first deviating one as a vertex. Once the finder
                // returns the count, this adds the final point unless it is already the start.
                if (nextNonLinearIdx - 1 != startIndex)
                {
                    shotPointXyArrayNonLinear.Add(new SeismicLine2DGeometry(shotPointXyArrayOriginal[nextNonLinearIdx - 1].XYPoint,
                                                                  shotPointXyArrayOriginal[nextNonLinearIdx - 1].ShotPoint,-1
                                                                  ));
                }
                // The next search starts at the vertex just kept.
                startIndex = nextNonLinearIdx - 1;
            }
            return shotPointXyArrayNonLinear;
        }

        /// <summary>
        /// Method to find next non-linear index
        /// </summary>
        /// <returns> Returns index of next point in array that is not on the straight line.
        /// If there are no more non-linear points in the array function returns array size
        /// </returns>
        internal static int FindNextNonLinearPointIndex(int startIndex, IList<SeismicLine2DGeometry> shotPointXyArrayOriginal,
                                                      double maxDx, double maxDy, double tolerance)
        {
            Point2D startPoint = shotPointXyArrayOriginal[startIndex].XYPoint;

            // Each candidate end point i defines a straight line from the start point. Every point
            // after the start, up to i, is tested against it, so the cost grows quadratically
            // within a long straight run.
            for (int i = startIndex + 1; i < shotPointXyArrayOriginal.Count; i++)
            {
                double deltax = (shotPointXyArrayOriginal[i].XYPoint.X - startPoint.X);
                double deltay = (shotPointXyArrayOriginal[i].XYPoint.Y - startPoint.Y);

                // Process startIndex to i
                int startPointIndex = startIndex + 1;
                // slopeForY is dx/dy and predicts x from y, while slopeForX is dy/dx and predicts
                // y from x. Either is 0 when its denominator is below the tolerance.
                double slopeForY = GetSlopeFromDelta(deltay, deltax, tolerance);
                double slopeForX = GetSlopeFromDelta(deltax, deltay, tolerance);
                int arrayIndex;
                for (arrayIndex = startPointIndex; arrayIndex <= i; arrayIndex++)
                {
                    double currentPointX = shotPointXyArrayOriginal[arrayIndex].XYPoint.X;
                    double currentPointY = shotPointXyArrayOriginal[arrayIndex].XYPoint.Y;                    
                    
                    // Point i lies on its own line up to rounding, so a returned i is at least
                    // startIndex + 2, and each pass of RemoveLinearPointsFromArray moves forward.
                    if (IsCurrentPointNotAlongTheLine(deltay, slopeForY, startPoint.X, startPoint.Y, currentPointX, currentPointY, maxDx, tolerance))
                        return i;
                    if (IsCurrentPointNotAlongTheLine(deltax, slopeForX, startPoint.Y, startPoint.X, currentPointY, currentPointX, maxDy, tolerance))
                        return i;
                }
            }
            return shotPointXyArrayOriginal.Count;
        }

        internal static double GetSlopeFromDelta(double deltaX, double deltaY, double tolerance)
        {
            if (Math.Abs(deltaX) < tolerance) return 0.0;
            // Also catches an exact zero when the tolerance is zero or negative, so the division
            // never divides by zero.
            if (deltaX == 0.0) return 0.0;
            return deltaY / deltaX;
        }

        internal static bool IsCurrentPointNotAlongTheLine(double delta, double slope, 
                                                           double xPoint0, double yPoint0, double xPoint1, double yPoint1,
                                                           double maxVal, double tolerance)
        {
            double val = 0.0;
            if (Math.Abs(delta) >= tolerance)
            {
                // Offset between the coordinate predicted from the line and the actual one, e.g.
                // start (0,0), end (10,10) and point (5,7) give 7 - 5 = 2, which exceeds a maxDx
                // of 1; when delta is below the tolerance the offset stays 0 and the point passes.
                val = (slope * (yPoint1 - yPoint0) + xPoint0 - xPoint1);
            }
            return Math.Abs(val) > maxVal;
        }

        /// <summary>
        /// Returns the distance from the point to the segment and the projection parameter clamped
        /// to 0..1, e.g. segment (0,0)-(10,0) and point (4,3) give (3, 0.4).
        /// </summary>
        internal static KeyValuePair<float,float> IntDistancePointToSegment(Point2D startPoint, Point2D endPoint, Point2D point)
        {
            float headAlongTail = 0.0f;
            double startX = endPoint.X - startPoint.X;
            double startY = endPoint.Y - startPoint.Y;
            double endX = point.X - startPoint.X;
            double endY = point.Y - startPoint.Y;
            double result;
            
            // A degenerate segment forces a negative parameter, so the distance is measured to
            // startPoint and the fraction is 0.
            if(startPoint == endPoint)
                result = -1;
            else
                result = (endX * startX + endY * startY) / (startX * startX + startY * startY);

            if (result < 0.0)
            {
                headAlongTail = 0.0f;
            }
            else
            {
                // Past the end, the distance is measured to endPoint and the fraction is 1;
                // otherwise it is measured to the foot of the perpendicular.
                if (result > 1.0)
                {
                    headAlongTail = 1.0f;
                    endX = point.X - endPoint.X;
                    endY = point.Y - endPoint.Y;
                }
                else
                {
                    headAlongTail = (float)result;
                    endX = point.X - (startPoint.X + startX * result);
                    endY = point.Y - (startPoint.Y + startY * result);
                }
            }
            return new KeyValuePair<float,float>((float)Math.Sqrt(endX * endX + endY * endY),headAlongTail);
        }

        internal static Point2D RotatePoint(double angle, Point2D point)
        {
            double cosAngle = Math.Cos(angle);
            double sinAngle = Math.Sin(angle);
            // Standard counterclockwise rotation about the origin by angle radians, e.g. (1,0) by
            // pi/2 gives (0,1) up to rounding; Survey3DMapping passes the negated angle to undo
            // it.
            double x = point.X * cosAngle - point.Y * sinAngle;
            double y = point.X * sinAngle + point.Y * cosAngle;
            return new Point2D(x, y);
        }

        internal static double GetDistance(Point2D p1, Point2D p2)
        {
            double dx1 = p2.X - p1.X;
            double dy1 = p2.Y - p1.Y;

            return Math.Sqrt((dx1 * dx1) + (dy1 * dy1));
        }

        internal static double NormalizeAngle(double angle)
        {
            var polarity = Math.Sign(angle);
            angle = Math.Abs(angle);
            // Removes whole turns from the magnitude only; an exact multiple of 2 pi is left as 2
            // pi and then folded to 0 below.
            for (; angle > 2.0 * Math.PI; angle -= 2.0 * Math.PI) ;
            angle *= polarity;
            const double tolerance = 0.0000001;
            // Folds the result into roughly (-pi, pi], e.g. 3.5 pi becomes 1.5 pi and then -0.5
            // pi, and -1.5 pi becomes 0.5 pi. Because of the tolerance, -pi maps to +pi.
            if (angle > Math.PI + tolerance)
                angle -= (2.0 * Math.PI);
            else if (angle <= -(Math.PI - tolerance))
                angle = 2.0 * Math.PI + angle;
            return angle;
        }

        internal static double ThinTolerance = 0.0001;
        /// <summary>
        /// Float epsilon used by GetMaxFromMin and the trace-index lookup, and by Survey3DMapping
        /// to require distinct control-point locations.
        /// </summary>
        internal static float FpTolerance = 0.0002f;
        internal static float MinTksDistance = 500f;
    }
}
