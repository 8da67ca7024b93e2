/*
 * Options that steer how a tool's image is rendered: draw origin, width, depth shifting, default
 * units, clipping, and which stage supplies caliper data. Initialise sets the caliper stage from
 * the tool.
 */
using System;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;


namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class RenderSettings
    {
        /// <summary>
        /// For a PadBasedTool, the stage named by its CaliperPreference is used, and the caller's
        /// frontStageIdentifier is used when no such stage is found. Any other tool gets an empty
        /// identifier. Swing-arm offsets are switched off only on the pad-based path.
        /// </summary>
        public void Initialise(Tool tool, string frontStageIdentifier)
        {
            if (tool is PadBasedTool)
            {
                PadBasedTool padBasedTool = tool as PadBasedTool;
                this.IncludeSwingArmOffsets = false;
                FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage stage = padBasedTool.GetStageByIdentifier(padBasedTool.CaliperPreference);
                if (stage != null)
                    this.CaliperStageIdentifier = stage.GetIdentifier();
                else
                    this.CaliperStageIdentifier = frontStageIdentifier;
            }
            else
                this.CaliperStageIdentifier = "";
        }

        public DrawFrom DrawFrom;
        public float DrawFromCustomAngle = 0.0f;
        public bool DrawFullWidth = true;
        public DepthShiftTypes DepthShifting = DepthShiftTypes.Disabled;
        public Scalar ImageWidth;
        public int BitmapWidth;
        public double PreviousReferenceAzimuth = 0;
        /// <summary>
        /// The default units are inches for calipers, degrees for angles and feet for depth, each
        /// looked up once per instance.
        /// </summary>
        public FENVITEC.IP.Units.Unit DefaultCaliperUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);
        public FENVITEC.IP.Units.Unit DefaultAngleUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
        public FENVITEC.IP.Units.Unit DepthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Foot);
        public bool Clip = true;
        /// <summary>
        /// These limits span the full float range, so values pass unchanged until narrower limits
        /// are set.
        /// </summary>
        public float ClipMin = Single.MinValue;
        public float ClipMax = Single.MaxValue;
        public Tool.RenderStyles RenderStyle;
        public string DepthShiftCurveName = "";
        public string CaliperStageIdentifier = "";
        public bool UseCenterOffsets = false;

        public bool for3DDisplay = false;
        public bool IncludeSwingArmOffsets = false;
        public bool EnableCurveDepthShifting = false;
        public double AccelerometerOffsetInches = 0;
        public double OptimalRadius;
        public double OptimalPixelsPerInch;
        public Scalar WideButtonWidth;
    }
}
