/*
 * Declares the CalibrationMode enum and the shared state of the DepthCorrector partial class. The
 * fields carry a run from one step to the next: curve wrappers bound by GetCurveInformation, well
 * and correction-range figures set by GetDepthInfo and SetCorrectionRange, and per-point working
 * arrays. CreateDataArrays sizes these arrays to pointCount and fills them with -999 as the null
 * marker, and they are indexed in logging-direction order.
 */
#region using directives

using System.Collections.Generic;
using FENVITEC.IP.API;

#endregion
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    /// <summary>
    /// Mode of the depth correction algorithm
    /// </summary>
    public enum CalibrationMode { Shift, VelocityAndShift, Gravity }

    public partial class DepthCorrector
    {
        /// <summary>
        /// Peak detection and automatic calibration tuning values, in points or metres as their
        /// suffixes show. They seed the instance fields at the end of the class rather than being
        /// exposed as parameters.
        /// </summary>
        private const int DefaultPeakDetectVelocitySmoothFilterWidth_pts = 21;
        private const double DefaultPeakDetectMinValidWavelength_m = 0.0254;
        private const double DefaultAutoCalibrationMinWindowWidth_m = 0.1524;
        private const double DefaultAutoCalibrationMaxWindowWidth_m = 1.524;
        private const int DefaultAutoCalibrationSmoothWidth_pts = 61;
        /// <summary>
        /// Algorithm parameters
        /// </summary>
        private IntParameter _AccelMeanFilter_pts;
        private IntParameter _AccelSmoothFilter_pts;
        private DoubleParameter _AccelZeroSnapLimit;
        private IntParameter _DeltaTSmoothFilter_pts;
        private DoubleParameter _AutoShiftCalibrationCycles;
        private IntParameter _ShiftCalibration_pts;
        private IntParameter _VelocityCalibration_pts;
        private IntParameter _ShiftSmoothFilter_pts;
        private bool _AutoShiftCalibration;
        private CalibrationMode _CalibrationMode;

        //
        // Input and output curves
        //
        private Curve zAccel;
        private TimeCurve deltaT;
        private TimeCurve elapsedT;
        private Curve surfaceV;
        private Curve shift;
        private Curve devi;
        private Curve qAccel;
        private Curve smoothedAccel;
        private Curve toolVelocity;
        private Curve autoCalShift;
        private Curve rawShift;
        private Curve wavelength;
        private Curve toolInfo;
        private Curve toolTextInfo;

        //
        // Well and correction range information
        //
        private int pointCount;
        private bool correctWholeWell;
        private double wellTopDepth_m;
        private double wellTopDepth_native;
        private double wellBottomDepth_m;
        private double wellBottomDepth_native;
        private double wellDepthInterval_m;
        private double wellDepthInterval_native;
        /// <summary>
        /// Inclusive index range into the working arrays being corrected. SetCorrectionRange orders
        /// it so that, for a top depth above the bottom depth, correctionStartIdx is the lower
        /// index in both directions.
        /// </summary>
        private int correctionStartIdx;
        private int correctionEndIdx;
        private double correctionTopDepth_native;
        private double correctionBottomDepth_native;
        private double correctionTopDepth_m;
        private double correctionBottomDepth_m;
        private double depthStep_m;
        private double depthStep_native;
        private LoggingDirection _LoggingDirection;
        /// <summary>
        /// The direction as it was before Gravity mode forced Downlog ordering. The accelerometer
        /// settings are built from it.
        /// </summary>
        private LoggingDirection _OriginalLoggingDirection;
        private bool _CreateQCCurves;
        private DShiftCurveMode _DShiftCurveMode;
        private LoggingSection currentSection;
        private LoggingMethod loggingMethod;
        /// <summary>
        /// True once time intervals were read from a curve or derived from high-resolution
        /// cumulative time. While it is false, intervals can only come from surface velocity.
        /// </summary>
        private bool haveHighResDeltaT;
        private TimeCurve deltaTSourceCurve;
        private bool createInterimCurves;

        //
        // Data arrays
        //
        private double[] depth_m;
        private double[] rawAccel_mps2;
        private double[] devi_degrees;
        private double[] qAccel_data;
        private double[] meanAccel_mps2;
        private double[] zAccel_mps2;
        private double[] deltaT_s;
        private double[] elapsedT_s;
        private double[] elapsedT_native;
        private double[] surfaceV_mps;
        private double[] autoCalShift_m;
        private double[] shift_m;
        private double[] meanShift_m;
        private double[] calibratedShift_m;
        /// <summary>
        /// Per-point half widths for variable-window shift calibration, indexed like the other
        /// arrays. A value of -1 marks a point with no usable width.
        /// </summary>
        private int[] calibrationHalfWidths_pts;
        private double[] toolV_mps;
        private double[] toolD_m;
        /// <summary>
        /// Per-point event code (0, or 10 to 60) written to the tool information QC curves.
        /// </summary>
        private double[] toolFlag;

        private BakerAccelerometerSettings BakerCalibrationSettings;

        /// <summary>
        /// The chosen time source. ValidateInputCurves and CheckAvailableCurvesData may move it
        /// away from this default.
        /// </summary>
        private DeltaTSource deltaTSource = DeltaTSource.DeltaT;
        private List<LoggingSection> sections = new List<LoggingSection>();
        /// <summary>
        /// Maxima from every region processed, used by CreateWavelengthArray for the wavelength QC
        /// curve.
        /// </summary>
        private List<ShiftMaxima> allMaxima = new List<ShiftMaxima>();
        private int peakDetectVelocitySmoothFilterWidth_pts = DefaultPeakDetectVelocitySmoothFilterWidth_pts;
        private double peakDetectMinValidWavelength_m = DefaultPeakDetectMinValidWavelength_m;
        private int autoCalibrationSmoothWidth_pts = DefaultAutoCalibrationSmoothWidth_pts;
        private double autoCalibrationMinWindowWidth_m = DefaultAutoCalibrationMinWindowWidth_m;
        private double autoCalibrationMaxWindowWidth_m = DefaultAutoCalibrationMaxWindowWidth_m;
        /// <summary>
        /// Regions passed to DepthCorrectRegion in the current run; the list is cleared at the
        /// start of DepthCorrect.
        /// </summary>
        private List<Region> depthCorrectedRegions = new List<Region>();
    }
}
