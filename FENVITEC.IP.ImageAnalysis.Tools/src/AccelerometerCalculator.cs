/*
 * Computes, for a depth in well units, how far the image data of a tool, arm and button must be
 * moved using a depth-shift curve. GetShift chooses one of three paths from the tool's stage, pad
 * and button alignment flags. Each path reads the depth-shift curve at a lookup depth built from
 * the accelerometer offset, the button's vertical offsets and, for pad-based tools, a swing-arm
 * offset. Offsets are given in inches and converted to the well's depth unit. A reusable
 * depth-shift scalar and a per-button offset cache persist between calls until Dispose.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class AccelerometerCalculator : IDisposable
    {
      
        #region Constructors
        
        /// <summary>
        /// The well's default depth curve fixes the unit that every shift and offset is returned
        /// in, so well and its DefaultCurveSet must be usable here.
        /// </summary>
        public AccelerometerCalculator(IWell well)
        {
            this.well = well;
            wellUnit = well.DefaultCurveSet.DepthCurve.MeasurementUnit;
            buttonOffset = new Scalar(wellUnit);
            depthShift = null;

        }
        #endregion

        #region Private Fields

        private IWell well;
        private Unit wellUnit;
        private Unit inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.inches);
        /// <summary>
        /// Per-button cache filled on first request and kept until Dispose; a button's first
        /// computed offset is reused for all later calls.
        /// </summary>
        private Dictionary<Button, double> buttonVerticalOffsetsInWellUnits = new Dictionary<Button, double>();

        /// <summary>
        /// Created lazily on the first read of a depth-shift sample, so its unit is taken from the
        /// first iterator passed in and then kept.
        /// </summary>
        private Scalar depthShift;
        /// <summary>
        /// Scratch scalar in the well depth unit, reused by every inch-to-well-unit conversion
        /// instead of allocating a new one each time.
        /// </summary>
        private Scalar buttonOffset;

        #endregion

        #region Public Methods

        /// <summary>
        /// Example of the dispatch: stages aligned with pads and buttons aligned takes the on-depth
        /// path; pads aligned but buttons not matches neither full test and takes the mixed path.
        /// </summary>
        public double GetShift(PadBasedTool tool, Arm arm, Button button, 
                                ICurveDataIterator depthShiftIterator, 
                                ICurveDataIterator caliperIterator,
                                double depthInWellUnits, double accelerometerOffsetInWellUnits)
        {

            // A single-stage tool counts as stage-aligned here, so it reaches this branch whenever
            // its pads and buttons are both aligned.
            if ((tool.StagesAligned || tool.Stages.Count == 1) && tool.PadsAligned && tool.ButtonsAligned)
            {
                return GetShift_SourceDataOnDepth(tool, arm, depthShiftIterator, caliperIterator,
                                                                                 depthInWellUnits, button, accelerometerOffsetInWellUnits);
            }
            else if ((!tool.StagesAligned || tool.Stages.Count == 1) && !tool.PadsAligned && !tool.ButtonsAligned)
            {

                // Reached when no pad or button offsets are aligned, with stages unaligned or a
                // single stage; here the button offset is added to the shift instead of moving the
                // lookup depth.
                return GetShift_SourceDataOnTime(tool, arm, depthShiftIterator, caliperIterator,
                                                depthInWellUnits,  button, accelerometerOffsetInWellUnits);

            }
            else
            {
                // Any other combination of alignment flags, for example pads aligned with buttons
                // unaligned, splits each offset level between lookup depth and result.
                return GetShift_SourceDataMixed(tool, arm, depthShiftIterator, caliperIterator,
                                                 depthInWellUnits, button, accelerometerOffsetInWellUnits);
            }

            
            
        }

        /// <summary>
        /// Rotational tools have no arm, button or caliper, so only the accelerometer offset moves
        /// the lookup depth.
        /// </summary>
        public double GetShift(RotationalTool tool,
                                ICurveDataIterator depthShiftIterator,                                
                                double depthInWellUnits, double accelerometerOffsetInWellUnits)
        {
            return GetShift_SourceDataOnDepth(tool, null, depthShiftIterator,null, depthInWellUnits,
                                              null, accelerometerOffsetInWellUnits);
        }

        public double GetShift(Tool tool, 
                                ICurveDataIterator depthShiftIterator,
                                double depthInWellUnits, double accelerometerOffsetInWellUnits)
        {
            return GetShift_SourceDataOnDepth(tool, null, depthShiftIterator, null, depthInWellUnits,
                                              null, accelerometerOffsetInWellUnits);
        }

        

        /// <summary>
        /// Reads the curve at depth plus accelerometer offset with no button or swing-arm terms;
        /// returns 0 when the iterator cannot move to that depth.
        /// </summary>
        public double GetRawShift(Tool tool, ICurveDataIterator depthShiftIterator,
                                double depthInWellUnits, double accelerometerOffsetInWellUnits)
        {
            var result = 0.0;
            if (depthShiftIterator.MoveToDepth(depthInWellUnits + accelerometerOffsetInWellUnits, false,false))
            {
                result = GetShiftInWellUnits(depthShiftIterator);
            }

            return result;
        }

        public double GetShiftInWellUnits(ICurveDataIterator depthShiftIterator)
        {
            if (depthShift == null)
            {
                // The unit comes from the first curve of the iterator; an iterator with no curves
                // fails here.
                var unit = new List<ICurve>(depthShiftIterator.Curves)[0].MeasurementUnit;
                if (unit == null)
                {
                    // When the curve has no unit object, its Units text is parsed as a length
                    // unit, with wellUnit passed to the lookup as well.
                    unit = UnitCatalogue.GetCategory(typeof(LengthCategory))
                        .GetUnitFromString(new List<ICurve>(depthShiftIterator.Curves)[0].Units, wellUnit);
                }

                depthShift = new Scalar(unit, depthShiftIterator.Current);
            }
            else
            {
                // Later calls only replace the value and keep the unit chosen on the first call,
                // even if a different iterator is passed.
                depthShift.Value = depthShiftIterator.Current;
            }


            // Null samples in the curve are read as zero shift, so gaps in the curve do not turn
            // into null shifts.
            if (depthShift.IsNullValueDouble())
                depthShift.Value = 0;

            return depthShift.GetValue(wellUnit);
            
        }

        /// <summary>
        /// The value is set in inches on a scalar held in the well depth unit, and Value is then
        /// read back in that unit; the shared buttonOffset is overwritten on every call.
        /// </summary>
        public double ConvertDepthShiftInchesToWellUnits(double value)
        {
            buttonOffset.SetValue(value, inches);
            return buttonOffset.Value;
        }

        #endregion

        #region Private Methods
       
        /// <summary>
        /// The flag arguments only take effect on the first call for a button; later calls return
        /// the cached value whatever flags are passed.
        /// </summary>
        private double GetButtonVerticalOffsetInWellUnits(Button button, bool includeStageOffsets,
                                                          bool includePadOffset, bool includeButtonOffset)
        {
            var result = 0.0;
            if (!buttonVerticalOffsetsInWellUnits.ContainsKey(button))
            {
                result =
                    ConvertDepthShiftInchesToWellUnits(button.GetTotalVerticalOffsetInches(includeStageOffsets, false,
                                                                                           includePadOffset,
                                                                                           includeButtonOffset));
                buttonVerticalOffsetsInWellUnits.Add(button, result);
            }
            else
            {
                result = buttonVerticalOffsetsInWellUnits[button];
            }

            return result;
        }

        /// <summary>
        /// FullyOnDepth puts all of a button's vertical offsets on the lookup depth;
        /// PartiallyOnDepth splits them by the tool's alignment flags.
        /// </summary>
        enum OnDepthState{FullyOnDepth, PartiallyOnDepth} 

        private double GetShift_SourceDataOnDepth(Tool tool, Arm arm, ICurveDataIterator depthShiftIterator,
                                                  ICurveDataIterator caliperIterator, 
                                                  double depthInWellUnits, Button button, double accelerometerOffsetInWellUnits)
        {
            return GetShift_SourceDataOnDepth(tool, 
                                              arm,
                                              depthShiftIterator, 
                                              caliperIterator,
                                              depthInWellUnits, 
                                              button,
                                              accelerometerOffsetInWellUnits, OnDepthState.FullyOnDepth);
        }

        /// <summary>
        /// Lookup depth = depth + accelerometer offset − button offset, minus the swing-arm offset
        /// when the tool is swing-arm corrected; otherwise that offset is added to the shift read
        /// from the curve.
        /// </summary>
        private double GetShift_SourceDataOnDepth(Tool tool, Arm arm, 
                                                    ICurveDataIterator depthShiftIterator,
                                                    ICurveDataIterator caliperIterator,
                                                    double depthInWellUnits, Button button, 
                                                    double accelerometerOffsetInWellUnits, OnDepthState onDepthState)
        {
            // A null button, as for the rotational and general overloads, gives a zero offset.
            var buttonOffsetInWellUnits = GetButtonOffsetInWellUnits(tool, button, onDepthState);
            var adjustedAccelerometerOffsetInWellUnits = accelerometerOffsetInWellUnits - buttonOffsetInWellUnits;

            var swingArmOffsetInWellUnits = 0.0;

            // The swing-arm offset needs a caliper iterator; without one it stays 0 and neither
            // swing-arm step has any effect.
            if (tool is PadBasedTool && caliperIterator !=null)
            {
                swingArmOffsetInWellUnits = GetSwingArmOffsetInWellUnits(arm, caliperIterator);
            }

            if (tool is PadBasedTool && ((PadBasedTool)tool).SwingArmCorrected)
            {
                adjustedAccelerometerOffsetInWellUnits = adjustedAccelerometerOffsetInWellUnits -
                                                         swingArmOffsetInWellUnits;
            }

            var shift = 0.0;
            // If the iterator cannot reach the lookup depth the curve contributes 0, and only the
            // swing-arm term can still be added below.
            if (depthShiftIterator.MoveToDepth(depthInWellUnits + adjustedAccelerometerOffsetInWellUnits, false, false))
            {
                shift = GetShiftInWellUnits(depthShiftIterator);
            }

            // Exactly one of the two swing-arm steps runs for a pad-based tool: it either moves
            // the lookup depth or is added to the result, never both.
            if (tool is PadBasedTool && !((PadBasedTool) tool).SwingArmCorrected)
            {
                shift = shift + swingArmOffsetInWellUnits;
            }

            return shift;
        }

        private double GetButtonOffsetInWellUnits(Tool tool, Button button, OnDepthState onDepthState)
        {
            if (button == null) return 0.0;

            switch (onDepthState)
            {
                // Aligned levels add to the source offset and unaligned levels to the destination
                // offset; the result is source minus destination.
                case OnDepthState.PartiallyOnDepth:
                    // Example: stage 2, arm plus pad 1, button 0.5 inches, with stages and pads
                    // aligned and buttons not: source 3, destination 0.5, returning 2.5 inches in
                    // well units.
                    double adjustedSourceDepthOffset = 0.0, adjustedDestinationDepthOffset = 0.0;
                    // The casts need a PadBasedTool; this branch is only reached through the mixed
                    // path of the pad-based GetShift.
                    if (((PadBasedTool) tool).StagesAligned)
                    {
                        adjustedSourceDepthOffset += button.Collection.Pad.Arm.Stage.VerticalOffset;
                    }
                    else
                    {
                        adjustedDestinationDepthOffset += button.Collection.Pad.Arm.Stage.VerticalOffset;
                    }

                    if (((PadBasedTool) tool).PadsAligned)
                    {
                        adjustedSourceDepthOffset += (button.Collection.Pad.Arm.VerticalOffset + button.Collection.Pad.VerticalOffset);
                    }
                    else
                    {
                        adjustedDestinationDepthOffset += (button.Collection.Pad.Arm.VerticalOffset + button.Collection.Pad.VerticalOffset);
                    }

                    if (((PadBasedTool) tool).ButtonsAligned)
                    {
                        adjustedSourceDepthOffset += button.VerticalOffset;
                    }
                    else
                    {
                        adjustedDestinationDepthOffset += button.VerticalOffset;
                    }

                    return ConvertDepthShiftInchesToWellUnits(adjustedSourceDepthOffset - adjustedDestinationDepthOffset);
           
                // Uses the cached total offset with stage, pad and button offsets all included.
                case OnDepthState.FullyOnDepth:
                default:
                    return GetButtonVerticalOffsetInWellUnits(button, true, true, true);
            }
           
            
            
        }
        /// <summary>
        /// Unlike the on-depth path, the lookup depth is depth + accelerometer offset (less swing
        /// arm if corrected), and the full button offset is added to the shift read back.
        /// </summary>
        private double GetShift_SourceDataOnTime(Tool tool, Arm arm, ICurveDataIterator depthShiftIterator,ICurveDataIterator caliperIterator, 
                                                double depthInWellUnits, Button button, double accelerometerOffsetInWellUnits)
        {
            // The offset is computed with every level included, through the same per-button cache
            // as the on-depth path.
            var buttonOffsetInWellUnits = GetButtonOffsetInWellUnits(tool, button,OnDepthState.FullyOnDepth);

            var adjustedAccelerometerOffsetInWellUnits = accelerometerOffsetInWellUnits;

            var swingArmOffsetInWellUnits = 0.0;

            if (tool is PadBasedTool && caliperIterator != null)
            {
                swingArmOffsetInWellUnits = GetSwingArmOffsetInWellUnits(arm, caliperIterator);
            }

            if (tool is PadBasedTool && ((PadBasedTool)tool).SwingArmCorrected)
            {
                adjustedAccelerometerOffsetInWellUnits = adjustedAccelerometerOffsetInWellUnits -
                                                         swingArmOffsetInWellUnits;
            }


            var shift = 0.0;
            if (depthShiftIterator.MoveToDepth(depthInWellUnits + adjustedAccelerometerOffsetInWellUnits, false, false))
            {
                shift = GetShiftInWellUnits(depthShiftIterator);
            }

            // Example: shift 1.2 read from the curve and button offset 0.3 in well units gives 1.5
            // before any swing-arm term.
            shift = shift + buttonOffsetInWellUnits;

            if (tool is PadBasedTool && !((PadBasedTool)tool).SwingArmCorrected)
            {
                shift = shift + swingArmOffsetInWellUnits;
            }

            return shift;
        }

        /// <summary>
        /// Uses the on-depth calculation, but with the button offset split between source and
        /// destination as in PartiallyOnDepth.
        /// </summary>
        private double GetShift_SourceDataMixed(Tool tool, Arm arm, ICurveDataIterator depthShiftIterator, ICurveDataIterator caliperIterator, 
                                                double depthInWellUnits, Button button, double accelerometerOffsetInWellUnits)
        {
            return GetShift_SourceDataOnDepth(tool, arm, depthShiftIterator, caliperIterator, depthInWellUnits, button,
                                              accelerometerOffsetInWellUnits, OnDepthState.PartiallyOnDepth);
        }
        
        /// <summary>
        /// Returns 0 unless the arm has dynamic offsets enabled and a caliper iterator is given.
        /// </summary>
        private double GetSwingArmOffsetInWellUnits(Arm arm, ICurveDataIterator caliperIterator)
        {
            var result = 0.0;

            if (arm.DynamicOffsets.Enabled && caliperIterator !=null)
            {
                // The arm length comes from the caliper iterator in inches, because the dynamic
                // offset calculation takes and returns inches.
                var armLengthMeasurement = arm.CalculateArmLength(caliperIterator, inches);
                var armLengthValue = armLengthMeasurement.Value;   
                var swingArmOffsetInches = arm.DynamicOffsets.Calculate(armLengthValue);
                result =  inches.ToUnit(wellUnit, swingArmOffsetInches);
            }
            return result;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// After this call every field is null, so the instance cannot be used again; any further
        /// GetShift call fails.
        /// </summary>
        public void Dispose()
        {
            well = null;
            wellUnit = null;
            depthShift = null;
            inches = null;
            buttonVerticalOffsetsInWellUnits.Clear();
            buttonVerticalOffsetsInWellUnits = null;
            buttonOffset = null;

        }

        #endregion
    }
}
