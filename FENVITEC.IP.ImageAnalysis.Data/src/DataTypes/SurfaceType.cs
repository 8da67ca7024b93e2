/*
 * Represents a picked surface whose dip data lives in an owned Surface object. Dip reporting adds
 * the surface's planar orientation as a true dip, unless the surface is part of an apparent
 * aperture. For any other requested orientation it converts the whole list. A tool change converts
 * the dip to apparent with the old tool, refits its angle to the new tool's borehole size and
 * converts back to true with the new tool. Partial surfaces also shift their start and end angles.
 * Truncation IDs and bad-dip correction are delegated to the Surface.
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

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes {
	/// <summary>A picked surface</summary>
	[Serializable]
	public class SurfaceType : AbuttingBase
    {
        #region Instance Fields
        /// <summary>auto dip</summary>
        private bool autoDip;
        /// <summary>surface</summary>
        private Surface surface = new Surface();
        #endregion
        #region Constructors
        public SurfaceType(DataTypes dataType, ImagePickSet pickSet) : base(dataType, pickSet)
        {
        }
        #endregion
        #region Overrides
        /// <summary>
        /// For auto-dipped surfaces the base user name gets " (AutoDip)" appended, e.g. a base name
        /// "Ann" becomes "Ann (AutoDip)".
        /// </summary>
        protected override string FindCreatedUser(byte userID)
        {
            string createdUser = base.FindCreatedUser(userID);
            if (autoDip)
            {
                createdUser += " (AutoDip)";
            }
            return createdUser;
        }
        /// <summary>Get dip information</summary>
        /// <param name="tool">tool</param>
        /// <param name="iterator">iterator</param>
        /// <param name="orientation">orientation</param>
        public override List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
        {
            List<DipInformation> dipInfos = base.GetDipInformation(tool, iterator, orientation);
            // Surfaces that belong to an apparent aperture add no entry of their own, but the base
            // entries are still returned and converted.
            if (!this.IsPartOfApparentAperture)
            {
                // Depth and orientation come from the Surface, not from the pick's own
                // NominalDepth.
                dipInfos.Add(new DipInformation(this, this.surface.NominalDepth, this.surface.PlanarOrientation, DipOrientator.Orientation.True));
            }
            if (orientation != DipOrientator.Orientation.True)
            {
                // The whole list, base entries included, is converted to the requested
                // orientation.
                dipInfos = this.RotateDipInformation(dipInfos, tool, iterator, orientation);
            }
            return dipInfos;
        }
        public override List<Guid> GetUpholeTruncationIDs()
        {
            // Whatever the Surface holds is returned as is, null included.
            return this.surface.UpholeTruncationIDs;
        }

        public override List<Guid> GetDownholeTruncationIDs()
        {
            return this.surface.DownholeTruncationIDs;
        }

        /// <summary>Rotate surface</summary>
        /// <param name="offset">offset</param>
        public override void Rotate(Angle offset)
        {
            // Only the azimuth moves; the dip angle and any partial start and end angles are left
            // unchanged here.
            Azimuth planarAzimuth = this.surface.PlanarOrientation.Azimuth;
            planarAzimuth.Value += offset.GetValue(this.surface.PlanarOrientation.Azimuth.Unit);
        }
        /// <summary>Rotate surface</summary>
        /// <param name="oldTool">old tool</param>
        /// <param name="newTool">new tool</param>
        /// <param name="offset">offset</param>
        public override void Rotate(ITool oldTool, ITool newTool, Angle offset)
        {
            // With either tool null nothing changes.
            if (oldTool != null && newTool != null)
            {
                Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit angleUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
                Unit depthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);

                ICurveDataIterator iterOld = DipOrientator.GetOrientationIterator(oldTool, this.PickSet.Well);
                ICurveDataIterator iterNew = DipOrientator.GetOrientationIterator(newTool, this.PickSet.Well);

                const double toDegreeAngle = 180.0 / SysMath.PI;

                double planarOrientationAzimuth = this.surface.PlanarOrientation.Azimuth.GetValue(angleUnit);
                double planarOrientationAngle = this.surface.PlanarOrientation.Angle.GetValue(angleUnit);

                // A NaN angle or azimuth leaves both the orientation and any partial angles
                // untouched.
                if (!Double.IsNaN(planarOrientationAngle) && !Double.IsNaN(planarOrientationAzimuth))
                {
                    double nominalDepthWell = this.surface.NominalDepth.GetValue(wellDepthUnit);
                    double holeSizeInches = oldTool.CalcHoleDiameterInInches(nominalDepthWell);
                    double depthOfInvestigationInches = oldTool.GetDepthOfInvestigationInInches(iterOld);
                    double holeSizeNewInches = newTool.CalcHoleDiameterInInches(nominalDepthWell);
                    double depthOfInvestigationNewInches = newTool.GetDepthOfInvestigationInInches(iterNew);
                    // Change it back to the App dip original before the change
                    double oldToolMagDec = oldTool.GetMagneticDeclination().GetValue(angleUnit);
                    double newToolMagDec = newTool.GetMagneticDeclination().GetValue(angleUnit);
                    double magneticDeclination = newToolMagDec - oldToolMagDec;
                    // The stored true dip is turned into the apparent dip the old tool saw at the
                    // surface's nominal depth.
                    ReOrientedDip apparentDip = DipOrientator.ConvertDipToApparentNew(oldTool, nominalDepthWell, this.PickSet.Well, DipOrientator.RotationDirection.TrueToApparent, iterOld, planarOrientationAngle, planarOrientationAzimuth);
                    // For example, old declination 2, new declination 5 and offset 10 move the
                    // apparent azimuth by 13 degrees.
                    double apparentAzimuth = apparentDip.Azimuth + magneticDeclination + offset.GetValue(angleUnit);

                    // Gives the old effective diameter: hole size plus twice the depth of
                    // investigation.
                    holeSizeInches = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), holeSizeInches + depthOfInvestigationInches * 2.0).Value;

                    double amplitude = PlaneData.CalcAmplitude(holeSizeInches, 0.0, apparentDip.Angle, nominalDepthWell);

                    // now we have calculated the amplitude of unrotated curve, we need to calculate the apparent angle relative to the new tool size
                    double calculatedAngle = SysMath.Atan(amplitude * 2.0 / (holeSizeNewInches + 2.0 * depthOfInvestigationNewInches));
                    // Refits the same sine amplitude to the new effective diameter: atan(2 ×
                    // amplitude / (new hole + 2 × new depth of investigation)), converted to
                    // degrees.
                    double apparentAngle = toDegreeAngle * calculatedAngle;

                    // get the True azimuth of the rotated apparent dip from the new tool
                    ReOrientedDip trueDip = DipOrientator.ConvertDipToTrueNew(newTool, nominalDepthWell, this.PickSet.Well, DipOrientator.RotationDirection.ApparentToTrue, iterNew, apparentAngle, apparentAzimuth);
                    // set it back to the app dip
                    this.surface.PlanarOrientation.Azimuth.SetValue(trueDip.Azimuth, angleUnit);
                    // Both azimuth and angle are replaced by the true dip computed with the new
                    // tool.
                    this.surface.PlanarOrientation.Angle.SetValue(trueDip.Angle, angleUnit);
                    // Start and end angles shift by the declination change plus offset directly,
                    // without the apparent and true conversion. For example, 40 and 120 become 53
                    // and 133 for a 13 degree shift.
                    if (this.surface.Partial)
                    {
                        this.surface.StartAngle = this.surface.StartAngle + magneticDeclination + offset.GetValue(angleUnit);
                        this.surface.EndAngle = this.surface.EndAngle + magneticDeclination + offset.GetValue(angleUnit);
                    }
                }
            }
        }

		protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
		{
			// The shared helper corrects the Surface's planar orientation and reports whether the
			// change was significant.
			return FixBadPlanarOrientationTrueDips(this.Surface.PlanarOrientation, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees);
		}
        #endregion
        #region Instance Properties
        /// <summary>Get surface</summary>
        public Surface Surface
        {
            get
            {
                return this.surface;
            }
        }
        /// <summary>Get set the auto dip of this surface</summary>
        public bool AutoDip
        {
            get
            {
                return this.autoDip;
            }
            set
            {
                this.autoDip = value;
            }
        }
        #endregion
    }
}
