using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    // This class encapsulates a non-planar pick which is imported from interpro
    // This is primarily for importing ".ein" or "Ellipsoid" type picks, because since they are
    // now converted "internally" to normal trace-and-dip tangent-line types (for etc. recomputing reasons)
    // they must then be exported back to an "ellipsoid" type.
    // So the "native" type for this will be a trace-and-dip implementation with only a planar-orientation,
    // so all the typical dip/trace/typeatmeasureddepth calculations will need to be overridden (returning or
    // otherwise appropriately doing nothing).
    [Serializable]
    public class ImportedNonPlanarType : PickBase
    {
        /// <summary>
        /// The only orientation this pick holds; dip reporting, true-dip fixing, rotation and
        /// breakout correction all act on this one object.
        /// </summary>
        PlanarOrientation planarOrientation = new PlanarOrientation();

        /// <summary>
        /// Overridden constructor...
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="pickSet"></param>
        public ImportedNonPlanarType(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        /// <summary>
        /// Gets dip information for the geometric shape -
        /// which for this type is solely the planar orientation. Returns info for no other type...
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="iterator"></param>
        /// <returns></returns>
        public override List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
        {
            // The base list comes first, so the planar orientation entry always ends up last.
            List<DipInformation> dips = base.GetDipInformation(tool, iterator, orientation);
            dips.Add(new DipInformation(this, this.NominalDepth, this.PlanarOrientation, orientation));
            return dips;
        }

        protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            // Whether the change counted as significant comes straight from the shared
            // planar-orientation helper.
            return FixBadPlanarOrientationTrueDips(this.PlanarOrientation, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees);
        }

        /// <summary>
        /// Only the azimuth moves; the dip angle is left as it is. The offset is converted into the
        /// azimuth's own unit before adding, so mixed units add correctly.
        /// </summary>
        public override void Rotate(FENVITEC.IP.Measurements.Angle offset)
        {
            // shift the orientation...
            this.planarOrientation.Azimuth.Value = this.planarOrientation.Azimuth.Value + offset.GetValue(this.planarOrientation.Azimuth.Unit);
        }

        public override void Rotate(ITool oldTool, ITool newTool, FENVITEC.IP.Measurements.Angle offset)
        {
            // If either tool is null, nothing changes, because the re-orientation needs both the
            // old and the new tool geometry.
            if (oldTool != null && newTool != null)
            {
                Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit westAngleAzimuthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);
                Unit measuredUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.In);

                ICurveDataIterator oldOrientIterator = DipOrientator.GetOrientationIterator(oldTool, this.PickSet.Well);
                ICurveDataIterator newOrientIterator = DipOrientator.GetOrientationIterator(newTool, this.PickSet.Well);

                double radiansToDegrees = 180.0 / Math.PI;
                double owAzimuth = this.planarOrientation.Azimuth.GetValue(westAngleAzimuthUnit);
                double owAngle = this.planarOrientation.Angle.GetValue(westAngleAzimuthUnit);

                // A NaN angle or azimuth means no usable orientation, so the pick keeps its stored
                // values.
                if (!Double.IsNaN(owAngle) && !Double.IsNaN(owAzimuth))
                {
                    double nd = this.NominalDepth.GetValue(wellDepthUnit);
                    double oldHoleDiameter = oldTool.CalcHoleDiameterInInches(nd);
                    double oldDOI = (oldTool.GetDepthOfInvestigationInInches(oldOrientIterator));
                    double newHoleDiameter = newTool.CalcHoleDiameterInInches(nd);
                    double newDOI = (newTool.GetDepthOfInvestigationInInches(newOrientIterator));

                    // shift to align with new mag
                    double oldDeclination = oldTool.GetMagneticDeclination().GetValue(westAngleAzimuthUnit);
                    double newDeclination = newTool.GetMagneticDeclination().GetValue(westAngleAzimuthUnit);
                    double declinationDiff = newDeclination - oldDeclination;

                    // First the true dip is taken back to the apparent dip the old tool saw,
                    // before the new tool's geometry is applied.
                    ReOrientedDip reorientedDip = DipOrientator.ConvertDipToApparentNew(
                        oldTool, this.NominalDepth.GetValue(wellDepthUnit), this.PickSet.Well, DipOrientator.RotationDirection.TrueToApparent, oldOrientIterator, owAngle, owAzimuth);

                    // The magnetic declination change and the user offset both act on the apparent
                    // azimuth. For example, an old declination of 2, a new one of 5 and an offset
                    // of 10 add 13 degrees.
                    double apparentAzimuthShifted = reorientedDip.Azimuth + declinationDiff + offset.GetValue(westAngleAzimuthUnit);

                    //I made the quick and dirty judgement that if the semi-major axis angle's in the wrong place
                    //it won't matter which radius (of the screw diameter or the doi) is applied

                    oldHoleDiameter = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.In), oldHoleDiameter + 2 * oldDOI).Value;
                    // The old diameter now includes twice the old depth of investigation, so the
                    // amplitude is taken over the radius the old tool actually imaged.
                    double theAmplitude = PlaneData.CalcAmplitude(oldHoleDiameter, 0, reorientedDip.Angle, this.NominalDepth.GetValue(wellDepthUnit));

                    // The same amplitude is refitted across the new tool's imaged diameter: angle
                    // = atan(2 * amplitude / (newDiameter + 2 * newDOI)). A bigger new diameter
                    // gives a shallower apparent angle.
                    double newReorientedAngle = (radiansToDegrees * Math.Atan((theAmplitude * 2) / (newHoleDiameter + 2 * newDOI)));
                    ReOrientedDip reOrientedDip = DipOrientator.ConvertDipToTrueNew(newTool,
                        this.NominalDepth.GetValue(wellDepthUnit), this.PickSet.Well, DipOrientator.RotationDirection.ApparentToTrue, newOrientIterator, newReorientedAngle, apparentAzimuthShifted);

                    // Both values are written back in the same west-is-zero unit they were read
                    // in.
                    this.planarOrientation.Azimuth.SetValue(reOrientedDip.Azimuth, westAngleAzimuthUnit);
                    this.planarOrientation.Angle.SetValue(reOrientedDip.Angle, westAngleAzimuthUnit);
                }
            }
        }

        internal override void FixBreakoutToCorrectLogic(API.IWell well, ITool tool, ICurveDataIterator iterator, Unit wellDepthUnit, UnitCategory angleCategory)
        {
            // The breakout correction is applied at most once; the flag only becomes true when the
            // helper reports success.
            if (!this.BreakoutCreatedWithCorrectLogic)
            {
                this.BreakoutCreatedWithCorrectLogic = FixOrientationBreakoutLogic(this.planarOrientation, this.NominalDepth,
                    well, tool, iterator, wellDepthUnit, angleCategory, true);
            }
        }

        public PlanarOrientation PlanarOrientation
        {
            get { return planarOrientation; }
        }
    }
}
