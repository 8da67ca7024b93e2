/*
 * Represents a breakout as one dip vector plus a centroid location. Both are created with the
 * object and exposed read-only, so callers change them in place. Dip reporting appends the vector,
 * under the caller's requested orientation, to whatever the base class returns. A tool change
 * shifts the vector azimuth by the change in magnetic declination plus an extra offset, and for
 * parallelogram breakouts it also shifts the two left-side angles. Bad true dips are corrected in
 * place and reported as significant or not. The orientation-logic fix runs only until it succeeds
 * once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes.Fields;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Statistics;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using SysMath = System.Math;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	/// <summary>A breakout with a vector</summary>
	[Serializable]
	public class BreakoutVector : BreakoutBase
    {
		#region Instance Fields
        /// <summary>vector</summary>
        private Vector vector = new Vector();
        /// <summary>
        /// Created with the breakout and never replaced. The CentroidLocation property hands out
        /// this same instance.
        /// </summary>
        private RelativeLocation centroidLocation = new RelativeLocation();
		#endregion

		#region Constructors

        public BreakoutVector(DataTypes dataType, ImagePickSet pickSet) : base(dataType, pickSet)
        {
        }

		#endregion

        #region Overrides
        /// <summary>Get dip information</summary>
        /// <param name="tool">tool</param>
        /// <param name="iterator">iterator</param>
        /// <param name="orientation">orientation</param>
        public override List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
        {
            List<DipInformation> dipInfos = base.GetDipInformation(tool, iterator, orientation);
            // The vector is appended as is, tagged with the requested orientation. Unlike the
            // surface types, this method does no rotation of the list.
            dipInfos.Add(new DipInformation(this, this.NominalDepth, this.vector, orientation));
            return dipInfos;
        }
        /// <summary>Rotate vector</summary>
        /// <param name="offset">offset</param>
        public override void Rotate(Angle offset)
        {
            Azimuth vectorAzimuth = this.vector.Azimuth;
            vectorAzimuth.Value = vectorAzimuth.Value + offset.GetValue(this.vector.Azimuth.Unit);
        }
        /// <summary>Rotate vector</summary>
        /// <param name="oldTool">old tool</param>
        /// <param name="newTool">new tool</param>
        /// <param name="offset">offset</param>
        public override void Rotate(ITool oldTool, ITool newTool, Angle offset)
        {
            // With either tool null nothing changes. All angles are handled in degrees. For
            // example, azimuth 100, old declination 2, new declination 5 and offset 10 give 100 +
            // (5 − 2) + 10 = 113.
            if (oldTool != null && newTool != null)
            {
                Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit angleUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
                Unit depthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);

                double vectorAzimuth = this.vector.Azimuth.GetValue(angleUnit);
                double vectorAngle = this.vector.Angle.GetValue(angleUnit);

                // An unset (NaN) angle or azimuth leaves the breakout untouched, including the
                // parallelogram angles.
                if (!Double.IsNaN(vectorAngle) && !Double.IsNaN(vectorAzimuth))
                {
                    // Change it back to the App dip original before the change
                    double oldToolMagDec = oldTool.GetMagneticDeclination().GetValue(angleUnit);
                    double newToolMagDec = newTool.GetMagneticDeclination().GetValue(angleUnit);
                    double magneticDeclination = newToolMagDec - oldToolMagDec;
                    double apparentAzimuth = vectorAzimuth + magneticDeclination + offset.GetValue(angleUnit);

                    this.vector.Azimuth.SetValue(apparentAzimuth, angleUnit);
                    // The corner angles move by the same declination change plus offset as the
                    // azimuth, so they keep the same relation to the vector.
                    if (this.IsParallelogram)
                    {
                        this.LowerLeftAngle.SetValue(this.LowerLeftAngle.GetValue(angleUnit) + magneticDeclination + offset.GetValue(angleUnit), angleUnit);
                        this.UpperLeftAngle.SetValue(this.UpperLeftAngle.GetValue(angleUnit) + magneticDeclination + offset.GetValue(angleUnit), angleUnit);
                    }
                }
            }
        }
		protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
		{
			// The pre-correction values are kept so the change can be judged after the vector has
			// been overwritten.
			double oldTrueDipAzimuthDegrees = this.Vector.Azimuth.GetValue(PickBase.degrees);
			double oldTrueDipAngleDegrees = this.Vector.Angle.GetValue(PickBase.degrees);
			double correctedTrueDipAzimuthDegrees;
			double correctedTrueDipAngleDegrees;
			// Corrects using the TrueAzimuthZeroAngle mode. Both results are written back into the
			// vector before the old and new values are compared.
			this.FixBadTrueDip(wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees, this.Vector.Azimuth.GetValue(PickBase.degrees), this.Vector.Angle.GetValue(PickBase.degrees), out correctedTrueDipAzimuthDegrees, out correctedTrueDipAngleDegrees, TrueDipFixType.TrueAzimuthZeroAngle);
			this.Vector.Azimuth.Value = correctedTrueDipAzimuthDegrees;
			this.Vector.Angle.Value = correctedTrueDipAngleDegrees;

			return this.IsTrueDipChangeSignificant(oldTrueDipAzimuthDegrees, oldTrueDipAngleDegrees, correctedTrueDipAzimuthDegrees, correctedTrueDipAngleDegrees);
		}
        internal override void FixBreakoutToCorrectLogic(IWell well, ITool tool, ICurveDataIterator iterator, Unit wellDepthUnit, UnitCategory angleCategory)
        {
            // The flag is assigned the fix's return value. A failed attempt leaves it false, so
            // the fix is tried again on the next call; once it is true, later calls do nothing.
            if (!this.BreakoutCreatedWithCorrectLogic)
            {
                this.BreakoutCreatedWithCorrectLogic = FixOrientationBreakoutLogic(this.vector, this.NominalDepth, well, tool, iterator, wellDepthUnit, angleCategory, true);
            }
        }
        #endregion
        #region Instance Properties
        /// <summary>Get vector</summary>
        public Vector Vector
        {
            get
            {
                return this.vector;
            }
        }
        /// <summary>
        /// Same instance for the object's lifetime; there is no setter, so callers edit its members
        /// directly.
        /// </summary>
        public RelativeLocation CentroidLocation
        {
            get
            {
                return this.centroidLocation;
            }
        }
        #endregion
    }
}
