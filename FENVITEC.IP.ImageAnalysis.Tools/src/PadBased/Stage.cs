using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Core.Curves;
using Curve = FENVITEC.IP.Kernel.Database.Curve;

using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// Holds the arms of one stage plus its angle, vertical offset and four orientation curves;
    /// name, angle and offset serialize as XML attributes, the curves as elements.
    /// </summary>
    [Serializable]
    public class Stage : ToolBase
    {
        /// <summary>
        /// Not serialized through a property; Fixup(tool) sets it after load, so Tool is null until
        /// then and ToString, IsReferenceStage and azimuth lookups depend on it.
        /// </summary>
        internal PadBasedTool _tool;
        protected float _angleDegrees;
        protected float _verticalOffsetInches;
        private List<Arm> _arms = new List<Arm>();
        protected string _name = "";
        private CurveDefinition _centerOffsetX = new CurveDefinition();
        private CurveDefinition _centerOffsetY = new CurveDefinition();
        private CurveDefinition _pad1Azimuth = new CurveDefinition();
        private CurveDefinition _relativeBearing = new CurveDefinition();

        public PadBasedTool Tool
        {
            get
            {
                return _tool;
            }
        }

        public List<Arm> Arms
        {
            get
            {
                return _arms;
            }
        }

        [XmlAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [XmlAttribute()]
        public float Angle
        {
            get
            {
                return _angleDegrees;
            }
            set
            {
                _angleDegrees = value;
            }
        }

        [XmlAttribute()]
        public float VerticalOffset
        {
            get
            {
                return _verticalOffsetInches;
            }
            set
            {
                _verticalOffsetInches = value;
            }
        }
        /// <summary>
        /// The quantity is ALWAYS P_CENTER_OFFSET_HORIZ
        /// </summary>
        [XmlElement("CenterOffsetXCurve")]
        public CurveDefinition CenterOffsetX
        {
            get
            {
                return _centerOffsetX;
            }
            set
            {
                _centerOffsetX = value;
            }
        }
        /// <summary>
        /// The quantity is ALWAYS P_CENTER_OFFSET_VERT
        /// </summary>
        [XmlElement("CenterOffsetYCurve")]
        public CurveDefinition CenterOffsetY
        {
            get
            {
                return _centerOffsetY;
            }
            set
            {
                _centerOffsetY = value;
            }
        }
        /// <summary>
        /// The quantity is ALWAYS P_AZIMUTH_PAD_1
        /// </summary>
        [XmlElement("StagePad1Azimuth")]
        public CurveDefinition StagePad1Azimuth
        {
            get
            {
                return _pad1Azimuth;
            }
            set
            {
                _pad1Azimuth = value;
            }
        }
        /// <summary>
        /// The quantity is ALWAYS P_RELATIVE_BEARING
        /// </summary>
        [XmlElement("StageRelativeBearing")]
        public CurveDefinition StageRelativeBearing
        {
            get
            {
                return _relativeBearing;
            }
            set
            {
                _relativeBearing = value;
            }
        }

        /// <summary>
        /// Sum over all arms; zero when the stage has no arms.
        /// </summary>
        public int ButtonCount
        {
            get
            {
                var retVal = 0;
                foreach (Arm armArm in Arms)
                {
                    retVal += armArm.ButtonCount;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Counts pads across all arms; zero when the stage has no arms.
        /// </summary>
        public int PadCount
        {
            get
            {
                var retVal = 0;
                foreach (Arm armArm in Arms)
                {
                    retVal += armArm.Pads.Count;
                }
                return retVal;
            }
        }

        public override string ToString()
        {
            return ToString(true);
        }

        public string ToString(bool includeAngle)
        {
            if (includeAngle)	// Normal
            {
                return ToString(Angle);
            }
            else	// When we construct GUI table rows
            {
                return ToString(float.NaN);
            }
        }

        /// <summary>
        /// Passing NaN suppresses the angle suffix. An unnamed stage is labelled by its 1-based
        /// position in the tool, e.g. the third stage gives "Stage 3 (45°)".
        /// </summary>
        public string ToString(float angle)
        {
            string stageName = "";
            if (Name.Trim() != "")
            {
                stageName = Name;
            }
            else
            {
                // if no name, then assign index + 1
                stageName = "Stage " + (Tool.Stages.IndexOf(this) + 1);
            }

            // if angle is NaN, this GUI wants us not to display it.
            if (!float.IsNaN(angle))
            {
                stageName += " (" + angle + "°)";
            }
            return stageName;
        }

        /// <summary>
        /// if this stage is specified as the reference stage, or if there
        /// is only one stage in the tool.
        /// </summary>
        public bool IsReferenceStage
        {
            // A lone stage counts as the reference even when its name differs from
            // Tool.ReferenceStage.
            get
            {
                return (Name == Tool.ReferenceStage || Tool.Stages.Count == 1);
            }
        }

        public DefinedPad Pad1
        {
            get
            {
                // Assumes at least one arm with at least one pad; an empty stage throws here, and
                // a pad that is not a DefinedPad yields null.
                return (Arms[0].Pads[0] as DefinedPad);
            }
        }

        [XmlIgnore()]
        public bool HasCenterOffsets
        {
            // Both curves must be present; one alone is treated as having no offsets.
            get
            {
                return (CenterOffsetX.Curve != null && CenterOffsetY.Curve != null);
            }
        }

        /// <summary>
        /// A single arm needs no ordering, but every arm's own contents are always sorted.
        /// </summary>
        internal void SortContents()
        {
            if (Arms.Count > 1)
            {
                Arms.Sort(Arm.SortByHorizontalOffset);
            }
            foreach (Arm arm in Arms)
            {
                arm.SortContents();
            }
        }

        /// <summary>
        /// Restores back-references after deserialization; run this before any member that reads
        /// Tool.
        /// </summary>
        public virtual void Fixup(Tool tool)
        {
            _tool = tool as PadBasedTool;
            foreach (Arm arm in Arms)
            {
                arm.Fixup(this);
            }
        }

        internal virtual void Fixup(IWell well, bool initialFixup)
        {
            Fixup(well, initialFixup, null, null);
        }

        /// <summary>
        /// Fixup of the four stage curves comes before the arms; curveSet and the helper may be
        /// null, as the two-argument overload passes.
        /// </summary>
        internal virtual void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            _centerOffsetX.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _centerOffsetY.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _pad1Azimuth.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _relativeBearing.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            foreach (Arm arm in Arms)
            {
                arm.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            }
        }

        /// <summary>
        /// Starts at Pass and keeps the lowest validity from any arm, so one failing arm fails the
        /// stage; with no arms the result is Pass.
        /// </summary>
        public virtual ToolValidity Check(IWell well, ref string error)
        {
            var retVal = ToolValidity.Pass;
            foreach (Arm arm in Arms)
            {
                retVal = MinValidity(arm.Check(well, ref error), retVal);
            }
            return retVal;
        }

        public string GetIdentifier()
        {
            return Name;
        }

        public bool IdentifierMatches(string identifier)
        {
            // Case-insensitive comparison; a null identifier throws.
            return identifier.ToLower() == GetIdentifier().ToLower();
        }
        /// <summary>
        /// Computes and returns stage's pad 1 azimuth in the supplied default unit.
        /// 
        /// Values retreived from curve data can be in any compatible unit, and these
        /// are first converted to default angle unit before converting them to supplied angle unit.
        /// If measurement is null, defaultStageValue is returned in the given default unit.
        /// </summary>
        public double GetStagePad1Azimuth(ICurveDataIterator iterator, Unit defaultAngleUnit, double defaultValue)
        {
            double angle;
            double retVal = 0;
            if (_pad1Azimuth.Curve != null)
            {
                // The iterator only yields values for curves it holds, so the curve is registered
                // on first use.
                if (!iterator.Contains(_pad1Azimuth.Curve))
                {
                    iterator.Add(_pad1Azimuth.Curve);
                }

                angle = iterator.ValueByCurveAsAngle[_pad1Azimuth.Curve];
                // A missing sample falls back to defaultValue, which is then treated as being in
                // the curve's own unit.
                if (angle == ToolBase.NA)
                {
                    angle = defaultValue;
                }
                // An unrecognised unit string falls back to defaultAngleUnit.
                retVal = (new Angle(angle, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angular).GetUnitFromString(_pad1Azimuth.Curve.Units, defaultAngleUnit))).GetValue(defaultAngleUnit);
                // Declination is read in degrees and added to a value in defaultAngleUnit, so this
                // only lines up when that unit is degrees; the sum is then normalised as degrees.
                retVal += Tool.GetMagneticDeclination().GetValue(Degrees);
                return FENVITEC.IP.Measurements.Angle.NormaliseAngleInDegrees(retVal);
            }
            // Without a curve, no declination is added and no normalisation is done.
            return (new Angle(defaultValue)).GetValue(defaultAngleUnit);
        }
        /// <summary>
        /// Computes and returns stage's relative bearing in the supplied default unit.
        /// 
        /// Values retreived from curve data can be in any compatible unit, and these
        /// are first converted to default angle unit before converting them to supplied angle unit.
        /// If measurement is null, defaultStageValue is returned in the given default unit.
        /// </summary>
        public double GetStageRelativeBearing(ICurveDataIterator iterator, Unit defaultAngleUnit, double defaultValue)
        {
            double angle;
            if (_relativeBearing.Curve != null)
            {
                if (!iterator.Contains(_relativeBearing.Curve))
                {
                    iterator.Add(_relativeBearing.Curve);
                }
                // Unlike pad 1 azimuth, relative bearing gets no declination correction and no
                // normalisation.
                angle = iterator.ValueByCurveAsAngle[_relativeBearing.Curve];
                if (angle == ToolBase.NA)
                {
                    angle = defaultValue;
                }
                return (new Angle(angle, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angular).GetUnitFromString(_relativeBearing.Curve.Units, defaultAngleUnit))).GetValue(defaultAngleUnit);
            }
            return (new Angle(defaultValue)).GetValue(defaultAngleUnit);
        }

        /// <summary>
        /// Stage's measure point is computed by finding all curves loaded by pads on
        /// stages, and returning the measure-point of the first of them.
        /// 
        /// If there is no pad in stage, then measure-point = 0
        /// If the curve loads a value of toolmeaspoint = NA(-999), then returns NA(-999)
        /// else return the measure-point in inches.
        /// </summary>
        /// <returns>Returns stage's measure point.</returns>
        public double GetStageMeasurePoint()
        {
            // Starts at 0 inches, which is returned when no pad yields a curve.
            Scalar measurePoint = new Scalar(Inches);
            measurePoint.Value = 0;

            List<ICurve> curves = new List<ICurve>();
            List<ICurve> padCurves;

            foreach (Arm arm in Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    padCurves = pad.GetAllCurves();
                    if (padCurves != null)
                    {
                        foreach (ICurve curve in padCurves)
                        {
                            curves.Add(curve);
                        }
                    }
                }
            }
            if (curves.Count > 0)
            {
                // Only the first curve found, in arm then pad order, decides the result.
                ICurve tmpCurve = curves[0];
                // Assumes the curve is a concrete Curve; any other ICurve makes this a null
                // dereference.
                double tmpMP = ((tmpCurve as Curve).ToolMeasurePoint);

                if (tmpMP == ToolBase.NA)
                {
                    return ToolBase.NA;
                }
                else if ((tmpCurve as Curve).ToolMeasurePoint == 0)
                {
                    return 0;
                }
                else
                {
                    // The curve's measure point is taken as feet and returned in inches, e.g. 2.5
                    // ft gives 30.
                    measurePoint.SetValue(tmpMP, Feet);
                }
            }
            return measurePoint.GetValue(Inches);
        }

        internal virtual void InitialiseDrawing()
        {
            foreach (Arm arm in Arms)
            {
                arm.InitialiseDrawing();
            }
        }

        /// <summary>
        /// Despite the name, stages are ordered by angle.
        /// </summary>
        public static int SortByHorizontalOffset(Stage stage1, Stage stage2)
        {
            return ToolBase.CompareDoubles(stage1.Angle, stage2.Angle);
        }

        public void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            foreach (Arm arm in Arms)
            {
                arm.ReplaceCurves(curves);
            }

            ReplaceCurve(CenterOffsetX, curves);
            ReplaceCurve(CenterOffsetY, curves);
            ReplaceCurve(StagePad1Azimuth, curves);
            ReplaceCurve(StageRelativeBearing, curves);
        }

        /// <summary>
        /// Matches by ID, not by name; null when the tool is not pad-based or has no stage with
        /// this ID.
        /// </summary>
        public Stage FindEquivalent(Tool tool)
        {
            PadBasedTool padBasedTool = tool as PadBasedTool;
            if (padBasedTool != null)
            {
                foreach (Stage otherStage in padBasedTool.Stages)
                {
                    if (otherStage.ID == ID)
                    {
                        return otherStage;
                    }
                }
            }
            return null;
        }
    }
}
