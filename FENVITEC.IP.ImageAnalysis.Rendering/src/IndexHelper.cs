/*
 * Maps between well depths and bitmap row positions with a linear transform (row = depth × gain +
 * offset, plus any overdraw rows), and uses that mapping to move curve data iterators to the depth
 * that matches a bitmap row. The gain and offset are fixed at construction, and
 * CalculateDepthGainAndOffset derives such a pair from a row range and a depth range. The overdraw
 * details can be swapped through UpdateOverdrawDetails and affect every later conversion.
 * Row-to-depth conversions drive the iterator moves, while depth-to-row conversions drive the
 * inch-based shift that ApplyDepthShift applies to a row index.
 */
using System;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class IndexHelper : IIndexHelper
    {
        #region Private Member Variables
        /// <summary>
        /// Only GetRowIndexAsInt reads this, to choose which way a fractional row is rounded.
        /// </summary>
        private RenderDirection direction = RenderDirection.Forwards;
        /// <summary>
        /// Rows per well depth unit; CalculateDepthForYPosition divides by it, so a zero gain makes
        /// the raw depth infinite or NaN before DecreaseDepth is applied.
        /// </summary>
        private double depthGain = 1;
        private ICurveDataIterator iterator;
        /// <summary>
        /// May be null; every move request checks it before moving this iterator.
        /// </summary>
        private ICurveDataIterator accelerometerDepthShiftIterator;
        private DepthHelper depthHelper;
        private Double depthOffset;
        /// <summary>
        /// May be null for the depth/row conversions, which then add no overdraw, but
        /// ApplyDepthShift requires it to be set because it reads it unchecked.
        /// </summary>
        private IOverdrawDetails overdrawDetails;
        /// <summary>
        /// Inch-valued Scalar created on first use by InchesToRows and reused, with its Value
        /// overwritten on each call.
        /// </summary>
        private Scalar depthOffsetInNativeUnits = null;
        #endregion

        #region Constructors
        public IndexHelper(ICurveDataIterator iterator, ICurveDataIterator accelerometerDepthShiftIterator, DepthHelper depthHelper, RenderDirection direction, double depthGain, Double depthOffset, IOverdrawDetails overdrawDetails)
        {
            this.iterator = iterator;
            this.accelerometerDepthShiftIterator = accelerometerDepthShiftIterator;
            this.depthHelper = depthHelper;
            this.direction = direction;
            this.depthGain = depthGain;
            this.depthOffset = depthOffset;
            this.overdrawDetails = overdrawDetails;
        }
        #endregion

        #region Public Methods
        public Boolean MoveIteratorToDepthIndex(int depthIndex)
        {
            return MoveIteratorToDepthIndex(depthIndex, false, 0);
        }

        public Boolean MoveIteratorToDepthIndex(int depthIndex, Boolean moveAccelerometerIterator)
        {
            return MoveIteratorToDepthIndex(depthIndex, moveAccelerometerIterator, 0);
        }

        public Boolean MoveIteratorToDepthIndex(int depthIndex, Boolean moveAccelerometerIterator, Double offSet)
        {
            // offSet is added in well depth units after the row is converted; a NaN depth returns
            // false without moving any iterator.
            double depth = CalculateDepthForYPosition(depthIndex) + offSet;

            if (double.IsNaN(depth) == false)
            {
                return MoveIteratorToDepth(depth, moveAccelerometerIterator);
            }

            return false;
        }

        public Boolean MoveIteratorToDepth(double depth)
        {
            return MoveIteratorToDepth(depth, false);
        }

        /// <summary>
        /// For index curves other than the well's depth, the depth is converted to measured depth
        /// before the iterators are moved.
        /// </summary>
        private Boolean MoveIteratorToDepth(double depth, Boolean moveAccelerometerIterator)
        {
            if (depthHelper.GetDepthCurveType() == DepthHelper.DepthCurveType.AlternativeDepthCurve)
            {
                // The accelerometer iterator is moved first and its result is ignored; only the
                // main iterator's result is returned.
                if (moveAccelerometerIterator == true && accelerometerDepthShiftIterator != null)
                {
                    accelerometerDepthShiftIterator.MoveToDepth(depthHelper.ConvertToMeasuredDepth(depth), false, true);
                }

                // The conversion is applied separately for each iterator, so both are sent to the
                // same measured depth.
                return iterator.MoveToDepth(depthHelper.ConvertToMeasuredDepth(depth), false, true);
            }
            else
            {
                if (moveAccelerometerIterator == true && accelerometerDepthShiftIterator != null)
                {
                    accelerometerDepthShiftIterator.MoveToDepth(depth, false, true);
                }

                return iterator.MoveToDepth(depth, false, true);
            }
        }

        public float CalculateYPositionForDepth(double depth)
        {
            // Example: gain 10, offset -1000 and depth 150 give row 500, and 20 overdraw rows
            // would make it 520.
            Double position = (depth * depthGain) + depthOffset;

            if (overdrawDetails != null)
            {
                return Convert.ToSingle(position + overdrawDetails.OverdrawInRows);
            }

            return Convert.ToSingle(position);
        }

        public Int32 CalculateYPositionForDepthAsInt(double depth)
        {
            float position = CalculateYPositionForDepth(depth);
            // Rounds half away from zero, so 12.5 becomes 13 and -12.5 becomes -13, instead of the
            // banker's rounding Convert.ToInt32 applies to a double.
            return Convert.ToInt32(Math.Round((double)position, MidpointRounding.AwayFromZero));
           
        }

        public double CalculateDepthForYPosition(double yPosition)
        {
            // Inverts the row mapping after adding one row, then DecreaseDepth moves the result by
            // the overdraw in well units; with gain 10 and offset -1000, row 499 gives a raw depth
            // of 150.
            Double depth = (yPosition + 1 - depthOffset) / depthGain;

            if (overdrawDetails != null)
            {
                return depthHelper.DecreaseDepth(depth, overdrawDetails.OverdrawInWellUnits);
            }

            return depthHelper.DecreaseDepth(depth, 0);
        }

        public static void CalculateDepthGainAndOffset(int topRowIndex, int bottomRowIndex, double topDepth, double bottomDepth, ref double gain, ref double offset)
        {
            // Example: rows 0 to 1000 over depths 100 to 200 give gain 10 and offset -1000, so
            // depth 100 maps to row 0 and depth 200 to row 1000.
            double totalHeight = bottomRowIndex - topRowIndex;

            if (topDepth != bottomDepth)
            {
                gain = totalHeight / (bottomDepth - topDepth);
            }
            else
            {
                // Equal depths would divide by zero, so a small fixed gain is used; the offset
                // still puts topDepth on topRowIndex.
                gain = 0.001;
            }

            offset = topRowIndex - (gain * topDepth);
        }
        #endregion

        #region Public Methods - to deprecate                

        public Int32 GetRowIndexAsInt(double index)
        {
            // Forwards rounds down and backwards rounds up, so row 3.7 becomes 3 forwards and 4
            // backwards.
            if (direction == RenderDirection.Forwards)
            {
                return (int)Math.Floor(index);
            }
            else
            {
                return (int)Math.Ceiling(index);
            }
        }

        /// <summary>
        /// Applies any depth shift to a rowIndex. This could inlcude a depth offset or overdraw
        /// </summary>
        /// <param name="rowIndex">The index for the row to apply any depth shift</param>
        /// <param name="verticalOffsetInInches">The depth offset to apply</param>
        /// <param name="alwaysCheckRowIndex">Forces a check that the rowIndex is within the boundaries of the image height</param>
        /// <returns>True if the shift generated a rowIndex that was within the image height; otherwise false</returns>
        public Boolean ApplyDepthShift(ref Double rowIndex, Double verticalOffsetInInches, Double currentDepth, Boolean alwaysCheckRowIndex, Int32 imageHeight, Unit wellUnit)
        {
            Boolean checkRowIndex = false;

            // rowIndex is changed in place only here; when no shift applies it keeps its value.
            if (overdrawDetails.DepthShiftingRequired && verticalOffsetInInches != 0)
            {
                rowIndex = rowIndex + InchesToRows(currentDepth, verticalOffsetInInches, wellUnit);
                checkRowIndex = true;
            }

            // Without a shift and without alwaysCheckRowIndex the result is false even if the row
            // lies inside the image.
            if (checkRowIndex || alwaysCheckRowIndex)
            {
                // The overdraw rows are taken off before the bounds test, so the row must fall in
                // [0, imageHeight) after removing overdraw.
                if ((rowIndex - overdrawDetails.OverdrawInRows) >= 0 && (rowIndex - overdrawDetails.OverdrawInRows) < imageHeight)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public Double InchesToRows(Double currentDepth, Double depthOffset, Unit wellUnit)
        {
            // A zero offset returns 0 without touching the cached Scalar.
            if (depthOffset != 0)
            {
                if (depthOffsetInNativeUnits == null)
                {
                    depthOffsetInNativeUnits = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches));
                }

                depthOffsetInNativeUnits.Value = depthOffset;

                double newDepth = depthHelper.IncreaseDepth(currentDepth, depthOffsetInNativeUnits.GetValue(wellUnit));

                double currentPosition = this.CalculateYPositionForDepth(currentDepth);
                // Both positions go through the same linear mapping, so the overdraw rows cancel
                // and the result is gain times the depth change: gain 10 and a shifted depth 0.5
                // units away give 5 rows.
                double shiftedPosition = this.CalculateYPositionForDepth(newDepth);

                return shiftedPosition - currentPosition;
            }

            return 0;
        }

        public void UpdateOverdrawDetails(IOverdrawDetails overdrawDetails)
        {
            // Later conversions and ApplyDepthShift read the new details; nothing else is
            // recalculated.
            this.overdrawDetails = overdrawDetails;
        }
        #endregion
    }
}
