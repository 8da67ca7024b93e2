/*
 * Collects one curve's samples at increasing depths and later writes them, copied or interpolated,
 * into an output curve over a depth range. Populate is called once per depth with an iterator
 * positioned on the source curve. It first lets AdjustDepths trim any stored entries at or below
 * that depth, then appends a DataEntry holding one row of values. PopulateOutputCurve walks a
 * second iterator from the top depth to the bottom depth. At each depth it finds the pair of
 * stored entries that brackets it, then writes either an exact copy or a per-element linear or
 * angular interpolation, with special handling for null values. Dispose drops the references and
 * the stored list.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ToolsDataHelper : IDisposable
    {
        /// <summary>
        /// Linear interpolates values directly. Angular treats them as degrees and goes through
        /// InterpAngular, which handles the wrap across 0/360.
        /// </summary>
        public enum InterpolationMethods
        {
            Linear = 0,
            Angular
        } ;

        private IWell well;
        private ICurve curve;
        /// <summary>
        /// Assigned the same curve as curve in the constructor. Its XDimension bounds how many
        /// elements Populate copies from each row.
        /// </summary>
        private ICurve arrayCurve;
        /// <summary>
        /// Taken from curve.XDimension in the constructor and reset to 0 in Dispose.
        /// </summary>
        private int numberOfSamples;
        /// <summary>
        /// Stored and exposed only through the VerticalOffset property.
        /// </summary>
        private double verticalOffset;
        /// <summary>
        /// Kept in strictly increasing depth by AdjustDepths. The forward-only search in
        /// PopulateOutputCurve depends on this ordering.
        /// </summary>
        private List<DataEntry> dataElements = new List<DataEntry>();

        /// <summary>
        /// Holds one depth with its samples. Ordering compares depth only.
        /// </summary>
        protected class DataEntry : IComparable<DataEntry>
        {
            public double depth;
            #region IComparable<DataEntry> Members

            public int CompareTo(DataEntry dEntry)
            {
                return depth.CompareTo(dEntry.depth);
            }

            #endregion

            /// <summary>
            /// One value per array element of the source curve, or a single value for a scalar
            /// curve.
            /// </summary>
            public List<double> data = new List<double>();
        }

        public ToolsDataHelper(IWell well, ICurve curve, double vertOffset)
        {
            this.well = well;
            this.curve = curve;
            this.arrayCurve = curve;
            // The curve's XDimension fixes how many values each populated row holds.
            this.numberOfSamples = curve.XDimension;
            this.verticalOffset = vertOffset;
        }

        public ICurve GetCurve
        {
            get { return curve; }
        }

        public double VerticalOffset
        {
            get { return verticalOffset; }
        }

        /// <summary>
        /// Removes every entry at or below the new depth, so entries stay in strictly increasing
        /// depth and a repeated depth replaces the older one.
        /// </summary>
        private void AdjustDepths(double depth)
        {
            if (dataElements.Count > 0)
            {
                // lastIdx stays -1 when no entry lies above the new depth, so every entry is
                // removed. For example, with entries at 10, 20 and 30 and a new depth of 20, the
                // scan stops at 10 (index 0), so indices 2 and 1 are removed.
                int lastIdx = -1;
                for (int i = dataElements.Count - 1; i >= 0; i--)
                {
                    if (dataElements[i].depth < depth)
                    {
                        lastIdx = i;
                        break;
                    }
                }
                // Nothing is removed when the last entry is already shallower than the new depth,
                // which is the normal case for increasing input.
                if (lastIdx < dataElements.Count - 1)
                {
                    for (int i = dataElements.Count - 1; i > lastIdx; i--)
                    {
                        dataElements.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Interpolates across the 0/360 seam. With only one null end, the other value is returned,
        /// and with both null, valueA is returned.
        /// </summary>
        private double InterpAngular(double depthA, double valueA, double depthB, double valueB, double depthX)
        {
            // NA only seeds the result; every branch below assigns it.
            double result = ToolBase.NA;
            //if both values are null exit with value from lower depth
            if (NumericMeasurement.IsNullValueDouble(valueA) && NumericMeasurement.IsNullValueDouble(valueB))
            {
                result = valueA;
            }
            else if (!NumericMeasurement.IsNullValueDouble(valueA) && NumericMeasurement.IsNullValueDouble(valueB))
            {
                //if only valueA contains valid data exit with value from lower depth
                result = valueA;
            }
            else if (!NumericMeasurement.IsNullValueDouble(valueB) && NumericMeasurement.IsNullValueDouble(valueA))
            {
                //if only valueB contains valid data exit with value from higher depth
                result = valueB;
            }
            else
            {
                int quadrantA;
                // Quadrants are taken from the absolute value, so -30 falls in quadrant 1, and any
                // value of 360 or more falls in quadrant 4.
                if (Math.Abs(valueA) >= 0 && Math.Abs(valueA) < 90)
                {
                    quadrantA = 1;
                }
                else if (Math.Abs(valueA) >= 90 && Math.Abs(valueA) < 180)
                {
                    quadrantA = 2;
                }
                else if (Math.Abs(valueA) >= 180 && Math.Abs(valueA) < 270)
                {
                    quadrantA = 3;
                }
                else
                {
                    quadrantA = 4;
                }

                int quadrantB;
                if (Math.Abs(valueB) >= 0 && Math.Abs(valueB) < 90)
                {
                    quadrantB = 1;
                }
                else if (Math.Abs(valueB) >= 90 && Math.Abs(valueB) < 180)
                {
                    quadrantB = 2;
                }
                else if (Math.Abs(valueB) >= 180 && Math.Abs(valueB) < 270)
                {
                    quadrantB = 3;
                }
                else
                {
                    quadrantB = 4;
                }

                // Adding 360 to the first-quadrant value makes 350 and 10 interpolate through 360
                // instead of through 180. For example, the midpoint is 0, not 180.
                if (quadrantA == 1 && quadrantB == 4)
                {
                    // The float literal converts exactly to 360.0. For example, 10 at depth 0 and
                    // 350 at depth 10 become 370 and 350, so depth 2.5 gives 370 + (-20 / 10 *
                    // 2.5) = 365 before normalisation.
                    valueA += 360.0f;
                }
                else if (quadrantA == 4 && quadrantB == 1)
                {
                    valueB += 360.0f;
                }

                // Divides by zero when depthA equals depthB.
                result = (valueA) + ((valueB - valueA) / (depthB - depthA) * (depthX - depthA));

                // Normalises the result so that a value pushed past 360 by the seam adjustment is
                // brought back into the normalised angle range.
                result = Angle.NormaliseAngleInDegrees(result);
            }
            return result;
        }

        /// <summary>
        /// Must be called with depths in increasing order. An earlier or equal depth discards the
        /// later entries.
        /// </summary>
        public void Populate(double newDepth, ICurveDataIterator iterator)
        {
            // Trimming comes first so that appending the new entry at the end keeps the list
            // sorted by depth.
            AdjustDepths(newDepth);
            DataEntry nDataEntry = new DataEntry();
            nDataEntry.depth = newDepth;
            // For a 2-D curve, takes the row at the iterator's current array index. A 1-D array
            // takes row 1, and a scalar takes a single value.
            if (curve.XDimension > 1 && curve.YDimension > 1)
            {
                // Takes the row at the iterator's ArrayIndex. Only the first arrayCurve.XDimension
                // elements are copied into the entry.
                double[] vals = iterator.XValuesByCurve[curve, iterator.ArrayIndex];
                for (int idx = 0; idx < arrayCurve.XDimension; idx++)
                {
                    double x = vals[idx];
                    nDataEntry.data.Add(x);
                }
            }
            else if (curve.XDimension > 1)
            {
                double[] vals = iterator.XValuesByCurve[curve, 1];
                for (int idx = 0; idx < arrayCurve.XDimension; idx++)
                {
                    double x = vals[idx];
                    nDataEntry.data.Add(x);
                }
            }
            else
            {
                // Indices are 1-based. A single-value curve reads element 1 of row 1, or element 1
                // of the current array row when the curve has more than one row.
                int yIndex = 1;
                if (curve.YDimension > 1) yIndex = iterator.ArrayIndex;
                double x = iterator.ArrayValueByCurve[curve, 1, yIndex];
                nDataEntry.data.Add(x);
            }
            // The end of the list is the correct sorted position, because AdjustDepths has already
            // removed every deeper entry.
            dataElements.Add(nDataEntry);
        }

        /// <summary>
        /// Needs at least one populated entry, because dataElements[0] is read. Depths outside the
        /// populated range are not written.
        /// </summary>
        public void PopulateOutputCurve(ICurve outputCurve, ICurveDataIterator iterator, double tDepth, double bDepth,
                                        InterpolationMethods interpMode = InterpolationMethods.Linear)
        {
            // startIdx carries the search position from one iterator depth to the next, so each
            // scan resumes at the last bracketing pair instead of at the start.
            int startIdx = 0;
            iterator.Reset();
            iterator.MoveToDepth(tDepth, false, false);
            double val, val2;
            // One buffer sized to the output curve is reused for every depth, and each write
            // passes the whole buffer.
            double[] outVal = new double[outputCurve.XDimension];
            // Writes only when the current depth falls between two stored entries. Exact matches
            // copy that entry, and other depths are interpolated per element.
            while (iterator.Depth <= bDepth)
            {
                double currentDepth = iterator.Depth;

                // startIdx only moves forward, which relies on the iterator depth increasing.
                if (currentDepth >= dataElements[startIdx].depth)
                {
                    // Stops one short of the end because it reads entries i and i + 1. With a
                    // single stored entry no pair exists, so nothing is written.
                    for (int i = startIdx; i < dataElements.Count - 1; i++)
                    {
                        double depth = dataElements[i].depth;
                        double depth2 = dataElements[i + 1].depth;
                        // Both ends are inclusive, so a depth equal to an inner entry first
                        // matches the pair that ends there. For example, with entries 10, 20 and
                        // 30, depth 20 matches the pair (10, 20) through the depth2 branch.
                        if (depth <= currentDepth && depth2 >= currentDepth)
                        {
                            startIdx = i;
                            if (depth == currentDepth)
                            {
                                for (int j = 0; j < dataElements[i].data.Count; j++)
                                {
                                    outVal[j] = dataElements[i].data[j];
                                }
                                // The output layout mirrors Populate: a 2-D curve takes the row at
                                // ArrayIndex, a 1-D array takes row 1 or the current array row,
                                // and a single-value curve takes element 1 of that row.
                                if (outputCurve.XDimension > 1 && outputCurve.YDimension > 1)
                                {
                                    iterator.XValuesByCurve[outputCurve, iterator.ArrayIndex] = outVal;
                                }
                                else
                                {
                                    int yIndex = 1;
                                    if (outputCurve.YDimension > 1) yIndex = iterator.ArrayIndex;

                                    if (outputCurve.XDimension > 1)
                                    {
                                        iterator.XValuesByCurve[outputCurve, yIndex] = outVal;
                                    }
                                    else
                                    {
                                        iterator.ArrayValueByCurve[outputCurve, 1, yIndex] = outVal[0];
                                    }
                                }
                                break;
                            }
                            else if (depth2 == currentDepth)
                            {
                                for (int j = 0; j < dataElements[i + 1].data.Count; j++)
                                {
                                    outVal[j] = dataElements[i + 1].data[j];
                                }
                                if (outputCurve.XDimension > 1 && outputCurve.YDimension > 1)
                                {
                                    iterator.XValuesByCurve[outputCurve, iterator.ArrayIndex] = outVal;
                                }
                                else
                                {
                                    int yIndex = 1;
                                    if (outputCurve.YDimension > 1) yIndex = iterator.ArrayIndex;

                                    if (outputCurve.XDimension > 1)
                                    {
                                        iterator.XValuesByCurve[outputCurve, yIndex] = outVal;
                                    }
                                    else
                                    {
                                        iterator.ArrayValueByCurve[outputCurve, 1, yIndex] = outVal[0];
                                    }
                                }
                                break;
                            }
                            else
                            {
                                for (int j = 0; j < dataElements[i].data.Count; j++)
                                {
                                    val = dataElements[i].data[j];
                                    val2 = dataElements[i + 1].data[j];
                                    // When only one end is null, the non-null end is copied
                                    // instead of interpolating against the null marker.
                                    if (!NumericMeasurement.IsNullValueDouble(val) &&
                                        !NumericMeasurement.IsNullValueDouble(val2))
                                    {
                                        if (interpMode == InterpolationMethods.Angular)
                                        {
                                            outVal[j] = InterpAngular(depth, val, depth2, val2, currentDepth);
                                        }
                                        else
                                        {
                                            // Straight-line interpolation between the pair. For
                                            // example, 2 at depth 10 and 6 at depth 20 give 2 + (4
                                            // / 10) * 5 = 4 at depth 15.
                                            outVal[j] = val + (((val2 - val) / (depth2 - depth)) * (currentDepth - depth));
                                        }
                                    }
                                    else if (NumericMeasurement.IsNullValueDouble(val) &&
                                             NumericMeasurement.IsNullValueDouble(val2))
                                    {
                                        // When both ends are null, the null marker from the upper
                                        // entry is passed through unchanged.
                                        outVal[j] = val;
                                    }
                                    else if (!NumericMeasurement.IsNullValueDouble(val))
                                    {
                                        outVal[j] = val;
                                    }
                                    else
                                    {
                                        outVal[j] = val2;
                                    }
                                }
                                if (outputCurve.XDimension > 1 && outputCurve.YDimension > 1)
                                {
                                    iterator.XValuesByCurve[outputCurve, iterator.ArrayIndex] = outVal;
                                }
                                else
                                {
                                    int yIndex = 1;
                                    if (outputCurve.YDimension > 1) yIndex = iterator.ArrayIndex;

                                    if (outputCurve.XDimension > 1)
                                    {
                                        iterator.XValuesByCurve[outputCurve, yIndex] = outVal;
                                    }
                                    else
                                    {
                                        iterator.ArrayValueByCurve[outputCurve, 1, yIndex] = outVal[0];
                                    }
                                }
                                break;
                            }
                        }
                    }
                }

                // Stops at the end of the data even when bDepth has not been reached.
                if (!iterator.MoveNext()) return;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Afterwards the helper cannot be used, because dataElements is null.
        /// </summary>
        public void Dispose()
        {
            well = null;
            curve = null;
            arrayCurve = null;
            // Clearing before setting the field to null releases the stored rows, and any later
            // Populate or PopulateOutputCurve call will fail on the null list.
            dataElements.Clear();
            dataElements = null;
            numberOfSamples = 0;
        }
        #endregion
    }
}
