using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Units;
using System.Drawing.Design;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// This class encapsulates the breakout/dipping axis type data which AxisList is composed of.
    /// It inherits most functionality from BreakoutBase and has its own axis structure defined as well. Is locked
    /// is for transferring from InterPro to GeoLog - if set then the axis will be visually locked so that the user cannot
    /// change it.
    /// </summary>
    [Serializable]
    public class BreakoutAxis : BreakoutBase
    {
        bool locked = false;
        protected AxialOrientation axis = new AxialOrientation();
        
        /// <summary>
        /// Constructor requiring to chain up...
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="pickSet"></param>
        public BreakoutAxis(DataTypes dataType, ImagePickSet pickSet) : base (dataType, pickSet) 
        {
        }
        /// <summary>
        /// Gets the dip information for this breakout axis type.
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="iterator"></param>
        /// <returns></returns>
        public override List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
        {
            List<DipInformation> dips = base.GetDipInformation(tool, iterator, orientation);
            DipInformation dip = new DipInformation(this, this.NominalDepth, this.axis, orientation);
            // The stored axis angle is replaced by a plunge computed from the well and the tool at
            // the pick's depth and azimuth, given in degrees.
            dip.Orientation.Angle.SetValue(DataUtils.CalculateBreakoutPlunge(this.PickSet.Well, tool, iterator
                , dip.Depth.Value, dip.Orientation.Azimuth.Value), PickBase.degrees);
            dips.Add(dip);
            return dips;
        }

        public override void Rotate(FENVITEC.IP.Measurements.Angle offset)
        {
            this.axis.Azimuth.Value = this.axis.Azimuth.Value + offset.GetValue(this.axis.Azimuth.Unit);
        }


        /// <summary>
        /// A tool change only shifts the azimuth, by the declination difference plus the offset.
        /// The plunge is worked out again each time dip information is requested.
        /// </summary>
        public override void Rotate(ITool oldTool, ITool newTool, FENVITEC.IP.Measurements.Angle offset)
        {
            if (oldTool != null && newTool != null)
            {
                Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit westAngleAzimuthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);
                Unit measuredUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.In);

                double oldAzimuth = this.Axis.Azimuth.GetValue(westAngleAzimuthUnit);
                double oldAngle = this.Axis.Angle.GetValue(westAngleAzimuthUnit);

                if(!double.IsNaN(oldAzimuth) && !double.IsNaN(oldAngle))
                {
                    // shift to align with new mag
                    double oldDeclination = oldTool.GetMagneticDeclination().GetValue(westAngleAzimuthUnit);
                    double newDeclination = newTool.GetMagneticDeclination().GetValue(westAngleAzimuthUnit);
                    double declinationDiff = newDeclination - oldDeclination;

                    double newAzimuth = oldAzimuth + declinationDiff + offset.GetValue(westAngleAzimuthUnit);

                    this.Axis.Azimuth.SetValue(newAzimuth, westAngleAzimuthUnit);
                    // we don't change the angle - infering that somehow the tool became "vertical" - but continues
                    // to point in the same direction...
                }
            }
        }

        protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            double expectedTrueAzimuthDegrees = this.Axis.Azimuth.GetValue(PickBase.degrees);
            double expectedTrueAngleDegrees = this.Axis.Angle.GetValue(PickBase.degrees);
            Unit wellDepthUnit = this.NominalDepth.Unit;
            double bottomDepth = this.BottomDepth.GetValue(wellDepthUnit);
            double topDepth = this.TopDepth.GetValue(wellDepthUnit);
            double diameter = this.DiameterDerivation.GetValue(wellDepthUnit);
            // The raw angle is atan((bottom - top) / diameter). For example, a top of 100, a
            // bottom of 101 and a diameter of 1 give 45 degrees. A zero diameter gives 90 degrees,
            // or NaN if the depths are equal.
            double rawAngleDegrees = Math.Atan((bottomDepth - topDepth) / diameter) * 180.0 / Math.PI;

            double bestAz;
            double bestAngle;
            FixBadTrueDip(wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees, expectedTrueAzimuthDegrees, expectedTrueAngleDegrees, out bestAz, out bestAngle, TrueDipFixType.TrueAzimuthExplicitAngle, rawAngleDegrees);
            // The best-fit values are written in whatever units the axis already uses, while the
            // expected values were read in degrees.
            this.Axis.Azimuth.Value = bestAz;
            this.Axis.Angle.Value = bestAngle;
            return IsTrueDipChangeSignificant(expectedTrueAzimuthDegrees, expectedTrueAngleDegrees, bestAz, bestAngle);
        }

        internal override void FixBreakoutToCorrectLogic(API.IWell well, ITool tool, ICurveDataIterator iterator, Unit wellDepthUnit, UnitCategory angleCategory)
        {
            if (!this.BreakoutCreatedWithCorrectLogic)
            {
                // The final false argument sets this apart from the planar case, which passes
                // true.
                this.BreakoutCreatedWithCorrectLogic = FixOrientationBreakoutLogic(this.axis, this.NominalDepth, well, tool, iterator, wellDepthUnit, angleCategory, false);
            }
        }

        public AxialOrientation Axis
        {
            get { return this.axis; }
        }

        /// <summary>
        /// When set, the axis is shown locked so that the user cannot change it.
        /// </summary>
        public bool Locked
        {
            get { return this.locked; }
            set { this.locked = value; }
        }
    }
}
