/*
 * Represents a picked dip trace that holds a planar orientation together with a list of drawn
 * traces. Dip reporting adds the orientation as a true dip and, for any other requested
 * orientation, converts the whole list. Converted entries for tensile features get a fixed 85
 * degree angle. A tool change converts the orientation to an apparent dip with the old tool and
 * refits its angle to the new tool's borehole size. It then converts back to true with the new
 * tool and turns every trace by the declination change plus an offset. Tensile features derive
 * Omega from the first trace's second point.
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
	/// <summary>A Dip Trace with surface picks</summary>
	[Serializable]
	public class SurfaceTraceType : AbuttingBase
    {
		#region Instance Fields
        /// <summary>
        /// Set only through the constructors or the Parallel property.
        /// </summary>
        private bool parallel;
        private bool showSine;
        private bool isTensileFeature;
        /// <summary>
        /// These truncation lists start null and stay null until assigned through their properties.
        /// The Get...TruncationIDs overrides return them unchanged, so callers may receive null.
        /// </summary>
        private List<Guid> upholeTruncationIDs;
        private List<Guid> downholeTruncationIDs;

        /// <summary> Plane orientation </summary>
        private PlanarOrientation planarOrientation = new PlanarOrientation();

        /// <summary>trace</summary>
        private List<Trace> traces = new List<Trace>();
		#endregion

		#region Constructors

        public SurfaceTraceType(DataTypes dataType, ImagePickSet pickSet, bool parallel) : base(dataType, pickSet)
        {
            this.parallel = parallel;
        }
        /// <summary>
        /// Same as the other constructor but also marks the trace as a tensile feature; the other
        /// constructor leaves that flag false.
        /// </summary>
        public SurfaceTraceType(DataTypes dataType, ImagePickSet pickSet, bool parallel, bool tensileFeature) : base(dataType, pickSet)
        {
            this.parallel = parallel;
            this.isTensileFeature = tensileFeature;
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
            // The orientation is always labelled True here, because any other orientation is
            // produced below by converting the whole list.
            dipInfos.Add(new DipInformation(this, this.NominalDepth, this.planarOrientation, DipOrientator.Orientation.True));
            if (orientation != DipOrientator.Orientation.True)
            {
                // The conversion covers the base entries as well as this trace's own entry.
                List<DipInformation> rotatedDipInfos = this.RotateDipInformation(dipInfos, tool, iterator, orientation);
                foreach (DipInformation rotatedInfo in rotatedDipInfos)
                {
                    SurfaceTraceType surfaceTrace = rotatedInfo.DataType as SurfaceTraceType;
                    // Entries whose owner is not a SurfaceTraceType, or is not tensile, keep their
                    // converted angle.
                    if (surfaceTrace != null && surfaceTrace.IsTensileFeature)
                    {
                        // Only the converted list is affected; when True orientation is requested
                        // the stored angle is returned unchanged.
                        rotatedInfo.Orientation.Angle.Value = 85.0;
                    }
                }
                // For True orientation the method returns the unconverted list with the appended
                // entry.
                return rotatedDipInfos;
            }
            return dipInfos;
        }

        public override List<Guid> GetUpholeTruncationIDs()
        {
            return this.upholeTruncationIDs;
        }

        public override List<Guid> GetDownholeTruncationIDs()
        {
            return this.downholeTruncationIDs;
        }

        /// <summary>Rotate surface</summary>
        /// <param name="offset">offset</param>
        public override void Rotate(Angle offset)
        {
            // Every trace turns by the same offset; an empty list does nothing.
            foreach (Trace trace in this.traces)
            {
                trace.Rotate(offset);
            }
        }
        /// <summary>Rotate surface</summary>
        /// <param name="oldTool">old tool</param>
        /// <param name="newTool">new tool</param>
        /// <param name="offset">offset</param>
        public override void Rotate(ITool oldTool, ITool newTool, Angle offset)
        {
            // With either tool null, neither the orientation nor the traces change.
            if (oldTool != null && newTool != null)
            {
                Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit angleUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
                Unit depthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);

                // Each tool gets its own orientation iterator, because the depth of investigation
                // and the dip conversions below are evaluated per tool.
                ICurveDataIterator iterOld = DipOrientator.GetOrientationIterator(oldTool, this.PickSet.Well);
                ICurveDataIterator iterNew = DipOrientator.GetOrientationIterator(newTool, this.PickSet.Well);

                const double toDegreeAngle = 180.0 / SysMath.PI;

                double planarOrientationAzimuth = this.PlanarOrientation.Azimuth.GetValue(angleUnit);
                double planarOrientationAngle = this.PlanarOrientation.Angle.GetValue(angleUnit);

                // A NaN angle or azimuth skips the whole update, so the traces are not rotated
                // either.
                if (!Double.IsNaN(planarOrientationAngle) && !Double.IsNaN(planarOrientationAzimuth))
                {
                    double nominalDepthWell = this.NominalDepth.GetValue(wellDepthUnit);
                    double holeSizeInches = oldTool.CalcHoleDiameterInInches(nominalDepthWell);
                    double depthOfInvestigationInches = oldTool.GetDepthOfInvestigationInInches(iterOld);
                    double holeSizeNewInches = newTool.CalcHoleDiameterInInches(nominalDepthWell);
                    double depthOfInvestigationNewInches = newTool.GetDepthOfInvestigationInInches(iterNew);
                    // Change it back to the App dip original before the change
                    double oldToolMagDec = oldTool.GetMagneticDeclination().GetValue(angleUnit);
                    double newToolMagDec = newTool.GetMagneticDeclination().GetValue(angleUnit);
                    double magneticDeclination = newToolMagDec - oldToolMagDec;
                    // The stored true dip is first turned into the apparent dip the old tool would
                    // have seen at the nominal depth.
                    ReOrientedDip apparentDip = DipOrientator.ConvertDipToApparentNew(oldTool, nominalDepthWell, this.PickSet.Well, DipOrientator.RotationDirection.TrueToApparent, iterOld, planarOrientationAngle, planarOrientationAzimuth);
                    // The apparent azimuth shifts by the declination change plus the offset. For
                    // example, old 2, new 5 and offset 10 add 13 degrees.
                    double apparentAzimuth = apparentDip.Azimuth + magneticDeclination + offset.GetValue(angleUnit);

                    // Gives the old effective diameter: hole size plus twice the depth of
                    // investigation, e.g. 8.5 + 2 × 0.25 = 9.0 inches.
                    holeSizeInches = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), holeSizeInches + depthOfInvestigationInches * 2.0).Value;

                    // The sine amplitude is taken on the old effective diameter, so the same curve
                    // height can be refitted to the new diameter.
                    double amplitude = PlaneData.CalcAmplitude(holeSizeInches, 0.0, apparentDip.Angle, nominalDepthWell);

                    // now we have calculated the amplitude of unrotated curve, we need to calculate the apparent angle relative to the new tool size
                    double calculatedAngle = SysMath.Atan(amplitude * 2.0 / (holeSizeNewInches + 2.0 * depthOfInvestigationNewInches));
                    // Uses atan(2 × amplitude / new effective diameter). For example, amplitude 4
                    // with a new hole of 7 and a depth of investigation of 0.5 gives atan(8 / 8) =
                    // 45 degrees.
                    double apparentAngle = toDegreeAngle * calculatedAngle;

                    // get the True azimuth of the rotated apparent dip from the new tool
                    ReOrientedDip trueDip = DipOrientator.ConvertDipToTrueNew(newTool, nominalDepthWell, this.PickSet.Well, DipOrientator.RotationDirection.ApparentToTrue, iterNew, apparentAngle, apparentAzimuth);
                    // set it back to the app dip
                    this.PlanarOrientation.Azimuth.SetValue(trueDip.Azimuth, angleUnit);
                    // Azimuth and angle are both replaced by the true dip computed with the new
                    // tool.
                    this.PlanarOrientation.Angle.SetValue(trueDip.Angle, angleUnit);

                    // The traces turn by the declination change plus offset only, without the
                    // apparent-to-true conversion applied to the orientation.
                    Angle angleOfRotation = new Angle(magneticDeclination + offset.GetValue(angleUnit));

                    foreach (Trace trace in this.traces)
                    {
                        trace.Rotate(angleOfRotation);
                    }
                }
            }
        }
        /// <summary>Depth shift</summary>
        /// <param name="shiftValue">shift value</param>
        public void DepthShift(Scalar shiftValue)
        {
            // Only the first point of the first trace is moved. An empty trace list or point list
            // makes the list indexer throw. The shift is converted into that depth's own unit
            // before adding.
            RelativeLocation initialLocation = this.Traces[0].Points[0];
            initialLocation.MeasuredDepth.Value = initialLocation.MeasuredDepth.Value + shiftValue.GetValue(initialLocation.MeasuredDepth.Unit);
        }
		protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
		{
			// Correction is delegated to the shared planar-orientation helper with this trace's
			// orientation, and its significance result is returned.
			return FixBadPlanarOrientationTrueDips(this.PlanarOrientation, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees);
		}
        #endregion
        #region Instance Properties
        public List<Trace> Traces
        {
            get
            {
                return this.traces;
            }
        }
        public PlanarOrientation PlanarOrientation
        {
            get
            {
                return this.planarOrientation;
            }
        }
       
        /// <summary>Get or set whether parallel is on</summary>
        public bool Parallel
        {
            get
            {
                return this.parallel;
            }
            set
            {
                this.parallel = value;
            }
        }
        /// <summary>Get or set whether to show sine</summary>
        public bool ShowSine
        {
            get
            {
                return this.showSine;
            }
            set
            {
                this.showSine = value;
            }
        }
        
        public List<Guid> UpholeTruncationIDs
        {
            get
            {
                return upholeTruncationIDs;
            }
            set
            {
                this.upholeTruncationIDs = value;
            }
        }

        public List<Guid> DownholeTruncationIDs
        {
            get
            {
                return downholeTruncationIDs;
            }
            set
            {
                this.downholeTruncationIDs = value;
            }
        }

        public bool IsTensileFeature
        {
            get
            {
                return this.isTensileFeature;
            }
            set
            {
                this.isTensileFeature = value;
            }
        }
        /// <summary>
        /// Non-tensile traces get a default Angle.
        /// </summary>
        public Angle Omega
        {
            get
            {
                if (this.isTensileFeature)
                {
                    Angle omega = new Angle();
                    // Requires at least one trace with at least two points, otherwise the list
                    // indexer throws.
                    RelativeLocation centroidLocatoin = this.traces[0].Points[1];
                    // The absolute bearing value is taken in the bearing's own unit and stored as
                    // the raw value of a new Angle, so a negative bearing gives a positive omega.
                    omega.Value = Math.Abs(centroidLocatoin.Bearing.GetValue(centroidLocatoin.Bearing.Unit));
                    return omega;
                }
                return new Angle();
            }
        }
        #endregion
    }
}
