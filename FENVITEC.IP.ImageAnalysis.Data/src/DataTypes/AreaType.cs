/*
 * Represents an area pick as a trace of relative locations plus a centroid location, and keeps the
 * two in step when the pick is reoriented, depth shifted or corrected. GetDipInformation adds one
 * extra dip, and it comes from the centroid alone. Both rotation overloads, the true-dip repair
 * and the breakout-logic repair act on the centroid and the trace together. The trace and centroid
 * objects are created once with the pick and exposed read-only, so callers change them in place
 * rather than replacing them.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// This class encapsulates the data type defined as a geometric shape
    /// composed of a series of points/locations/vertices. This shape is generically reversed to
    /// as an Area, or AreaType.
    /// </summary>
    [Serializable]
    public class AreaType : PickBase
    {
        /// <summary>
        /// Owned by this pick for its whole life; the Trace property hands out this same instance.
        /// </summary>
        Trace trace = new Trace();
        RelativeLocation centroidLocation = new RelativeLocation();

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="pickSet"></param>
        public AreaType(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        /// <summary>
        /// Gets the dip information for this area type...
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="iterator"></param>
        /// <returns></returns>
        public override List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
        {
            List<DipInformation> dips = base.GetDipInformation(tool, iterator, orientation);
            // The centroid is the only location added, at the pick's nominal depth, after whatever
            // the base class already reports.
            dips.Add(new DipInformation(this, this.NominalDepth, this.centroidLocation, orientation));
            return dips;
        }

        public override void Rotate(FENVITEC.IP.Measurements.Angle offset)
        {
            this.trace.Rotate(offset);
            this.centroidLocation.Rotate(offset);
        }

        /// <summary>
        /// Moves the centroid bearing from the old tool's magnetic reference to the new one and
        /// adds the offset. For example, bearing 30, old declination 2, new declination 5 and
        /// offset 10 give 30 + 3 + 10 = 43 degrees, and the trace is rotated by the same 13
        /// degrees. The dip angle is left unchanged, and nothing happens if either tool is null.
        /// </summary>
        public override void Rotate(ITool oldTool, ITool newTool, FENVITEC.IP.Measurements.Angle offset)
        {
            if (oldTool != null && newTool != null)
            {
                Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit westAngleAzimuthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);
                Unit measuredUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.In);

                double oldAzimuth = this.CentroidLocation.Bearing.GetValue(westAngleAzimuthUnit);
                double oldAngle = this.CentroidLocation.DipAngle.GetValue(westAngleAzimuthUnit);

                // A centroid with a NaN bearing or dip angle is left alone, and so is the trace.
                if(!double.IsNaN(oldAngle) && !double.IsNaN(oldAzimuth))
                {
                    // shift to align with new mag
                    double oldDeclination = oldTool.GetMagneticDeclination().GetValue(westAngleAzimuthUnit);
                    double newDeclination = newTool.GetMagneticDeclination().GetValue(westAngleAzimuthUnit);
                    double declinationDiff = newDeclination - oldDeclination;

                    double newAzimuth = oldAzimuth + declinationDiff + offset.GetValue(westAngleAzimuthUnit);

                    this.CentroidLocation.Bearing.SetValue(newAzimuth, westAngleAzimuthUnit);

                    FENVITEC.IP.Measurements.Angle deltaAngle = new FENVITEC.IP.Measurements.Angle(declinationDiff + offset.GetValue(westAngleAzimuthUnit));
                    // and shift the trace
                    this.trace.Rotate(deltaAngle);
                }
            }
        }     
        /// <summary>
        /// Adds the shift to the centroid and to the first trace point, each converted into that
        /// location's own depth unit; the trace must hold at least one point, or the indexing
        /// throws.
        /// </summary>
        public void DepthShift(Scalar shiftValue)
        {
            this.centroidLocation.MeasuredDepth.Value = this.centroidLocation.MeasuredDepth.Value + shiftValue.GetValue(this.centroidLocation.MeasuredDepth.Unit);
            RelativeLocation firstPoint = Trace.Points[0];
            firstPoint.MeasuredDepth.Value = firstPoint.MeasuredDepth.Value + shiftValue.GetValue(firstPoint.MeasuredDepth.Unit);
        }
        protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            // Both corrections run on every call, so the trace is still fixed when the centroid
            // has already changed; the result is true if either one reports a significant change.
            bool anotherFile = this.FixBadRelativeLocationTrueDip(this.centroidLocation, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees);
            if (FixBadTraceTrueDips(this.trace, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees))
                anotherFile = true;
            return anotherFile;
        }

        public Trace Trace
        {
            get { return trace; }
        }

        public RelativeLocation CentroidLocation
        {
            get { return this.centroidLocation; }
        }

        internal override void FixBreakoutToCorrectLogic(API.IWell well, ITool tool, ICurveDataIterator iterator, Unit wellDepthUnit, UnitCategory angleCategory)
        {
            // Once the flag is set, later calls do nothing.
            if (!this.BreakoutCreatedWithCorrectLogic)
            {
                // Because of the &&, the centroid is only fixed when the first trace point
                // succeeds; if either fails, the flag stays false and a later call tries again.
                if (FixRelativeLocationBreakoutLogic(this.Trace.Points[0], well, tool, iterator, wellDepthUnit, angleCategory) &&
                    FixRelativeLocationBreakoutLogic(this.CentroidLocation, well, tool, iterator, wellDepthUnit, angleCategory))
                {
                    this.BreakoutCreatedWithCorrectLogic = true;
                }
            }
        }
    }
}
