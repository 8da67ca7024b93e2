/*
 * Wraps an AccelerometerCalculator for one well and one depth-shift iterator and returns shifts in
 * inches. The constructor converts the accelerometer offset from inches to the well depth unit
 * once; each GetShiftInInches call then either reads the raw curve shift or runs the full
 * tool-geometry shift, depending on DepthShiftType. Results pass through a reused well-unit scalar
 * so they can be returned in inches.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class AccelerometerHelper : IDisposable
    {
        

        #region PrivateFields
        private static Unit inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.inches);
        /// <summary>
        /// Reused by every GetShiftInInches call, holding the latest result in the well depth unit
        /// until it is read back in inches.
        /// </summary>
        private Scalar shiftInWellUnits;
        
        private Scalar OffsetInInches;

        /// <summary>
        /// Fixed at construction; changing OffsetInInches afterwards does not update it.
        /// </summary>
        private double accelerometerOffsetInWellUnits;



        public AccelerometerCalculator AccelerometerCalculator;

        /// <summary>
        /// Defaults to the full geometry correction; DepthShiftOnly switches both overloads to the
        /// raw curve value.
        /// </summary>
        public DepthShiftTypes DepthShiftType = DepthShiftTypes.RotationCompensation;
        #endregion

        #region ConstructorsAndDisposers

        public AccelerometerHelper(IWell well, ICurveDataIterator iterator, double offsetInInches)
        {
            AccelerometerCalculator = new AccelerometerCalculator(well);
            Iterator = iterator;

            var wellDepthUnit = UnitHelper.GetWellDepthUnit(well);
            
            
            shiftInWellUnits = new Scalar(wellDepthUnit);
            OffsetInInches = new Scalar(inches, offsetInInches);
            // Example: an offset of 12 inches in a well measured in feet gives 1.0 here, added to
            // every lookup depth.
            accelerometerOffsetInWellUnits = OffsetInInches.GetValue(wellDepthUnit);
        }

        #endregion

        #region PublicFields

        /// <summary>
        /// Public and shared by both overloads; replacing it changes which depth-shift curve all
        /// later calls read.
        /// </summary>
        public ICurveDataIterator Iterator;

        #endregion

        #region PublicMethods

        /// <summary>
        /// The raw path ignores arm, button and caliper; the full path passes them on to the
        /// calculator's pad-based dispatch.
        /// </summary>
        public double GetShiftInInches(PadBasedTool tool, Arm arm, Button button, ICurveDataIterator caliperIterator, double depthInWellUnits)
        {
            if (DepthShiftType == DepthShiftTypes.DepthShiftOnly)
                shiftInWellUnits.Value = AccelerometerCalculator.GetRawShift(tool, Iterator,
                                                                   depthInWellUnits, accelerometerOffsetInWellUnits);
            else
                shiftInWellUnits.Value = AccelerometerCalculator.GetShift(tool, arm, button, Iterator, caliperIterator,
                                                                   depthInWellUnits, accelerometerOffsetInWellUnits);

            // The well-unit result is read back in inches through the shared scalar.
            return shiftInWellUnits.GetValue(inches);
        }

        public double GetShiftInInches(RotationalTool tool, double depthInWellUnits)
        {
            if (DepthShiftType == DepthShiftTypes.DepthShiftOnly)
                shiftInWellUnits.Value = AccelerometerCalculator.GetRawShift(tool, Iterator,
                                                                       depthInWellUnits, accelerometerOffsetInWellUnits);
            else
                shiftInWellUnits.Value = AccelerometerCalculator.GetShift(tool, Iterator, 
                                                                           depthInWellUnits, accelerometerOffsetInWellUnits);

            return shiftInWellUnits.GetValue(inches);
        }


        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the owned calculator and drops references; the helper cannot be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            if (AccelerometerCalculator != null) AccelerometerCalculator.Dispose();
            AccelerometerCalculator = null;
            Iterator = null;
            shiftInWellUnits = null;
            OffsetInInches = null;
        }

        #endregion
    }
}
