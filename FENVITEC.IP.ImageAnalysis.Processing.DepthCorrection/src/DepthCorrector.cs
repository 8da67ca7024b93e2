#region using directives

using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions;

#endregion
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    /// <summary>
    /// The main depth correction class.
    ///</summary>
    public partial class DepthCorrector
    {
        /// <summary>
        /// CLASS VARIABLES
        /// </summary>
        private const double DepthComparisonTolerance_m = 0.0001;                                   // 0.1 mm
        /// <summary>
        /// Callers always fill this with the shallower depth first, whatever the logging direction.
        /// </summary>
        private const string DepthRangeFormat = "from {0} to {1}";
        //
        // Unit conversion
        //
        private const double g_mps2 = 9.8100004196167;

        /// <summary>
        /// The well being depth corrected.
        /// </summary>
        IWell well = null;

        /// <summary>
        /// Regions and sections with fewer valid points than this are skipped and never depth
        /// corrected. The same limit is applied after quiescent points at the start of a section
        /// are dropped.
        /// </summary>
        const int MinSectionProcessingPoints = 120;                                                             // Minimum number of points for a section or region to be depth corrected
        const double OneHundredPercent = 100;                                                                   // For use in percentage conversions
        //
        // Variables for log file output
        // ZAccel
        private const string ZAccelDescription = "Z acceleration";
        // DeltaT
        private const string DeltaTDescription = "Time interval";
        // ElapsedT
        private const string ElapsedTDescription = "Cumulative logging time";
        // SurfaceV
        private const string SurfaceVDescription = "Surface wireline velocity";
        // Shift
        private const string ShiftDescription = "Calculated depth shift";
        // Deviation
        private const string DeviDescription = "Hole deviation";
        // Q Acceleration
        private const string QAccelDescription = "Q accelerometer";

        // Output curves

        // Smoothed Z accel
        private const string SmoothedAccelName = "SmthZAccel";
        private const string SmoothedAccelDescription = "Smoothed Z accel";
        // Tool velocity
        private const string ToolVelocityName = "ToolVel";
        private const string ToolVelocityDescription = "Tool velocity";
        // Shift of Shift
        private const string AutoCalShiftName = "CalShift";
        private const string AutoCalShiftDescription = "Auto-calibration shift";
        // Raw (uncorrected) shift
        private const string RawShiftName = "RawShift";
        private const string RawShiftDescription = "Uncalibrated shift";
        // Wavelength
        private const string WavelengthName = "Wavelength";
        private const string WavelengthDescription = "Maxima wavelength";
        // ToolInfo
        private const string ToolInfoName = "ToolInfo";
        private const string ToolInfoDescription = "Tool Information";

        // ToolInfo
        private const string ToolInfoTextName = "ToolInfoText";
        private const string ToolInfoTextDescription = "Tool Information Text";
        //
        // AccelMeanFilter parameters
        //
        private const int AccelMeanFilterMinWidth_pts = 21;
        private const int AccelMeanFilterMaxWidth_pts = 12001;
        private const int AccelMeanFilterDefaultWidth_pts = 1201;
        private const bool AccelMeanFilterOddOnly = true;
        //
        // AccelSmoothFilter parameters
        //
        private const int AccelSmoothFilterMinWidth_pts = 1;
        private const int AccelSmoothFilterMaxWidth_pts = 21;
        private const int AccelSmoothFilterDefaultWidth_pts = 1;
        private const bool AccelSmoothFilterOddOnly = true;
        //
        // AccelZeroSnapLimit parameters
        //
        private const double AccelZeroSnapLimitMin = 0;
        private const double AccelZeroSnapLimitMax = 100;
        private const double AccelZeroSnapLimitDefault = 0;
        //
        // DeltaTSmoothFilter parameters
        //
        private const int DeltaTSmoothFilterMinWidth_pts = 1;
        private const int DeltaTSmoothFilterMaxWidth_pts = 61;
        private const int DeltaTSmoothFilterDefaultWidth_pts = 1;
        private const bool DeltaTSmoothFilterOddOnly = true;
        // Automatic Shift Calibration parameters
        //
        private const double AutoShiftCalibrationCyclesMin = 1.0;
        private const double AutoShiftCalibrationCyclesMax = 100.0;
        private const double AutoShiftCalibrationCyclesDefault = 4.0;
        /// <summary>
        /// The half-cycle count is rounded to 1/100 of a cycle. For example, 4.0 cycles gives 2.00
        /// and 3.333 gives 1.67.
        /// </summary>
        private const int AutoShiftCalibrationCycleResolution = 100;
        //
        // ShiftCalibrationWindow parameters
        //
        private const int ShiftCalibrationMinWidth_pts = 0;
        private const int ShiftCalibrationMaxWidth_pts = 4803;
        /// <summary>
        /// Fixed-window calibration subtracts a running mean of this width from the raw shifts. The
        /// odd-only rule keeps the window centred on each point.
        /// </summary>
        private const int ShiftCalibrationDefaultWidth_pts = 241;
        private const bool ShiftCalibrationOddOnly = true;
        //
        // Velocity calibration window parameters
        //
        private const int VelocityCalibrationMinWidth_pts = 0;
        private const int VelocityCalibrationMaxWidth_pts = 4803;
        private const int VelocityCalibrationDefaultWidth_pts = 241;
        private const bool VelocityCalibrationOddOnly = true;
        //
        // ShiftSmoothFilter parameters
        //
        private const int ShiftSmoothFilterMinWidth_pts = 1;
        private const int ShiftSmoothFilterMaxWidth_pts = 121;
        private const int ShiftSmoothFilterDefaultWidth_pts = 1;
        private const bool ShiftSmoothFilterOddOnly = true;
        //
        // Shift calibration parameters
        //
        private const CalibrationMode DefaultCalibrationMode = CalibrationMode.Shift;
        private const bool DefaultAutoShiftCalibration = true;
        private const LoggingDirection DefaultLoggingDirection = LoggingDirection.Detect;
        private const bool DefaultCorrectWholeWell = true;
        private const DShiftCurveMode DefaultDShiftCurveMode = DShiftCurveMode.IPShiftMode;

        //
        // Logging section detection parameters
        //
        private const double SectionSearchDeltaT_s = 3.0;                                       // 3 seconds - Maximum time interval sum around a point before a section break.
        /// <summary>
        /// A break is also raised when cumulative time goes backwards, because a negative
        /// difference counts as a discontinuity.
        /// </summary>
        private const double SectionSearchElapsedT_s = 3.0;                                     // 3 seconds - Maximum cumulative time step before a section break.
        private const double SectionSearchSurfaceV_mps = 0.20000000298023224;                   // 0.2 m/s - Maximum surface velocity change before a section break.
        /// <summary>
        /// Sections whose height falls between 27 and 29 m are counted as stand length. When there
        /// are DrillPipeLoggingMinStands or more of them, the run is classed as drill pipe logging.
        /// </summary>
        private const double DrillStandMinLength_m = 27.0;
        private const double DrillStandMaxLength_m = 29.0;
        private const int DrillPipeLoggingMinStands = 2;                                        // Must be two sections of 27-29 m length to be considered drill pipe run
        //
        // Depth pass criteria
        //
        private const double MinValidDepth_m = 30;
        private const double MaxValidDepth_m = 20000;
        
        //
        // Delta (or Interval) Time pass criteria
        //
        private const double MinValidTimeInterval_s = 0.001;
        private const double MaxValidTimeInterval_s = 0.5;
        // Elapsed Time pass criteria
        //
        private const double MinValidElapsedTime_s = 0;
        private const double MaxValidElapsedTime_s = 360000;        // 100 hours
        //
        // Z Acceleraton Pass Criteria
        //
        // NOTE: The input curve is raw acceleration; with no mean filtering. So use the RawAccel min and max limits.
        //
        private const double MinValidZAccel_mps2 = -25.0;
        private const double MaxValidZAccel_mps2 = 25.0;

        /// <summary>
        /// Raw Z acceleration carries a gravity offset of g_mps2, so its limits are the ±25 m/s2
        /// band shifted up by g. For example, -25 + 9.81 gives -15.19 and 25 + 9.81 gives 34.81.
        /// IsValidZAccel uses these limits, not MinValidZAccel_mps2 or MaxValidZAccel_mps2.
        /// </summary>
        private const double MinValidRawZAccel_mps2 = -15.1899995803833;    // = -25 m/s2 + g
        private const double MaxValidRawZAccel_mps2 = 34.8100004196167;     // =  25 m/s2 + g   because the accelerometer in the gravity direction has an offset

        //
        // Surface wireline velocity pass criteria (must be ABS) !!!
        //
        private const double MinValidSurfaceVelocity_mps = 0.0001;
        private const double MaxValidSurfaceVelocity_mps = 0.5;
        // Max difference of a depth step from the average depth step.
        private const double MaxDepthStepDiscrepancy_pct = 10;
        // Final validation: Conditions for the depth to be valid
        // For use in validating the entire well data
        private const double MinValidDepthStep_m = 0.001;    // Min valid sigle value depth differences (i.e. steps)
        private const double MaxValidDepthStep_m = 0.1;      // Max valid sigle value depth differences (i.e. steps)
        //
        // Criteria on invalid (null) Input Data
        //
        private const double MaxSectionInvalidDeltaTValues_pct = 5;
        /// <summary>
        /// Surface velocity is held to this looser limit only while supplied times are kept. Once
        /// times must be calculated, the 5% time-interval limit applies.
        /// </summary>
        private const double MaxSectionInvalidSurfaceVValues_pct = 50;
        private const double MaxSectionInvalidElapsedTValues_pct = 50;  
        private const double MaxSectionInvalidZAccelValues_pct = 5;
        //
        // Criteria on the consistency of multiple data items
        //
        private const double MaxDepthDiscrepancy_pct = 5;
        // 
        // Time interval validation
        //
        private const int TimeValidationWindowWidth = 241;
        /// <summary>
        /// A supplied interval is nulled when it is more than this multiple of the interval
        /// expected from depth step / mean surface velocity.
        /// </summary>
        private const double TimeValidationMaxMultiple = 3;
        private const double MaxNullTimeValues_pct = 10;
        //
        // Maximum number of consecutive null time values to interpolate
        //
        private const int MaxTimeInterpolationPoints = 5;
        // 
        // Maximum number of consecutive null surface velocity values to interpolate
        //
        private const int MaxSurfaceVInterpolationPoints = 1200;
        // 
        // Maximum number of consecutive null Z acceleration values to interpolate
        //
        private const int MaxZAccelInterpolationPoints = 5;
        // 
        // Z Acceleration threshold below which it is considered quiescent
        //
        private const double QuiescentZAccelThreshold_mps2 = 0.01;
        //
        // Peak detection filter widths
        //
        private const int PeakDetectMeanFilterWidth_pts = 241;
        private const int PeakDetectShiftSmoothFilterWidth_pts = 21;
        private const int PeakDetectVelCalFilterWidth_pts = 121;
        public enum DeltaTSource { Unavailable, DeltaT, ElapsedT, SurfaceV }
        #region classes    
        /// <summary>
        /// This is a shift peak found during automatic calibration. WavelengthBefore_m is the depth
        /// distance back to the previous accepted peak.
        /// </summary>
        public struct ShiftMaxima
        {
            public int Idx;
            public double Depth_m;
            public double WavelengthBefore_m;   // Standard convention - wavelengths are always positive
            public LoggingDirection LoggingDirection;

            public ShiftMaxima(int anIdx, double aDepth_m, double aWavelengthBefore, LoggingDirection logDirn)
            {
                Idx = anIdx;
                Depth_m = aDepth_m;
                WavelengthBefore_m = aWavelengthBefore;
                LoggingDirection = logDirn;
            }

            /// <summary>
            /// This gives the depth of the previous peak. Downlog depths increase with index, so
            /// the previous peak is shallower; uplog it is deeper.
            /// </summary>
            public double PreviousDepth_m
            {
                get
                {
                    if (LoggingDirection == LoggingDirection.Downlog)
                        return Depth_m - WavelengthBefore_m;
                    else
                        return Depth_m + WavelengthBefore_m;
                }
            }
        }

        /// <summary>
        /// This is an inclusive range of array indices, in logging-direction order, that was passed
        /// to region correction.
        /// </summary>
        public struct Region
        {
            public int StartIdx;
            public int EndIdx;

            public Region(int start, int end)
            {
                StartIdx = start;
                EndIdx = end;
            }
        }
        #endregion //end classes
    }
}
