/*
 * Configuration and input/output plumbing for DepthCorrector. The tunable filter and calibration
 * settings are parameter objects built once by the constructor. Curve names are resolved against
 * the well into Curve wrappers, and the validation and correction steps share these wrappers
 * through fields. Diagnostic messages go to System.Diagnostics.Trace according to their severity.
 * GetCurveInformation must run before validation or correction, because those steps read the
 * zAccel, deltaT, elapsedT, surfaceV, devi, qAccel and shift fields it fills. The section also
 * holds the mean filter used for smoothing elsewhere, in a fixed-width form and a per-point
 * half-width form.
 */
#region using directives

using System;
using System.Diagnostics;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.API;
using Exceptions = FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    /// <summary>
    /// The logging direction
    ///</summary>
    public enum LoggingDirection { Detect, Uplog, Downlog }

    public partial class DepthCorrector
    {
        #region public properties
        /// <summary>
        /// Returns the parameter object built in InitialiseParameters. GetSectionZAccel uses its
        /// Value as the width in points of the mean filter whose result is subtracted from the raw
        /// acceleration.
        /// </summary>
        public IntParameter AccelMeanFilter_pts
        {
            get { return _AccelMeanFilter_pts; }
        }

        /// <summary>
        /// Width in points of the optional smoothing applied to Z acceleration after the mean is
        /// removed. GetSectionZAccel skips this pass when the Value is 1 or less.
        /// </summary>
        public IntParameter AccelSmoothFilter_pts
        {
            get { return _AccelSmoothFilter_pts; }
        }

        /// <summary>
        /// Threshold in the Z acceleration curve's native units. GetSectionZAccel converts it to SI
        /// and sets smaller magnitudes to exactly zero; a Value of 0 turns the snap off.
        /// </summary>
        public DoubleParameter AccelZeroSnapLimit
        {
            get { return _AccelZeroSnapLimit; }
        }

        /// <summary>
        /// Mean filter width for the time intervals. It is applied per section only when
        /// high-resolution intervals exist and the Value exceeds 1.
        /// </summary>
        public IntParameter DeltaTSmoothFilter_pts
        {
            get { return _DeltaTSmoothFilter_pts; }
        }

        /// <summary>
        /// Number of shift cycles each automatic calibration window should span.
        /// GetCalibrationHalfWidths halves it and needs more than twice the rounded-up half in
        /// detected maxima for a region.
        /// </summary>
        public DoubleParameter AutoShiftCalibrationCycles
        {
            get { return _AutoShiftCalibrationCycles; }
        }

        /// <summary>
        /// Fixed calibration window width in points, used by CalibrateShiftsFixedWindow only when
        /// AutoShiftCalibration is false.
        /// </summary>
        public IntParameter ShiftCalibration_pts
        {
            get { return _ShiftCalibration_pts; }
        }

        /// <summary>
        /// Mean filter width in points for tool velocity. It is read only in VelocityAndShift mode,
        /// when CalculateShifts calibrates the integrated velocity.
        /// </summary>
        public IntParameter VelocityCalibration_pts
        {
            get { return _VelocityCalibration_pts; }
        } 

        /// <summary>
        /// Final smoothing width for calibrated shifts. DepthCorrectRegion applies it only outside
        /// Gravity mode and only when it exceeds 1.
        /// </summary>
        public IntParameter ShiftSmoothFilter_pts
        {
            get { return _ShiftSmoothFilter_pts; }
        }

        /// <summary>
        /// Chooses peak-based variable windows (true) or the fixed ShiftCalibration_pts window
        /// (false) in DepthCorrectRegion. It also decides whether the wavelength and
        /// auto-calibration QC curves are created and written.
        /// </summary>
        public bool AutoShiftCalibration
        {
            get { return _AutoShiftCalibration; }
            set { _AutoShiftCalibration = value; }
        }

        /// <summary>
        /// Gravity mode changes which curves are bound and validated (deviation, Q accelerometer)
        /// and forces Downlog ordering. It also hands the shift calculation to the external
        /// accelerometer routine instead of integrating Z acceleration.
        /// </summary>
        public CalibrationMode CalibrationMode
        {
            get { return _CalibrationMode; }
            set { _CalibrationMode = value; }
        }

        public DShiftCurveMode DShiftCurveMode
        {
            get { return _DShiftCurveMode; }
            set { _DShiftCurveMode = value; }
        }

        public bool ToolIsBaker { get; set; }

        /// <summary>
        /// GetLoggingDirection overwrites the backing field during a run. It replaces Detect with
        /// the detected direction and, in Gravity mode, with Downlog; the new value stays visible
        /// here after the run.
        /// </summary>
        public LoggingDirection LoggingDirection
        {
            get { return _LoggingDirection; }
            set { _LoggingDirection = value; }
        }

        /// <summary>
        /// Read once at the start of each DepthCorrect run into createInterimCurves, which controls
        /// whether the QC curves are created and written.
        /// </summary>
        public Boolean CreateQCCurves
        {
            get { return _CreateQCCurves; }
            set { _CreateQCCurves = value; }
        }
        #endregion

        /// <summary>
        /// Only stores the well and sets parameter defaults. No curves are looked up until a
        /// validation or correction call supplies names.
        /// </summary>
        public DepthCorrector(FENVITEC.IP.API.IWell aWell)
        {
            well = aWell;
            InitialiseParameters();
        }

        /// <summary>
        /// Each numeric parameter gets a label, minimum, maximum, default and odd-only flag from
        /// the class constants. Odd widths matter because the mean filter uses a half width of
        /// (width - 1) / 2: a width of 4 would give half width 1 and act as a 3-point filter.
        /// </summary>
        private void InitialiseParameters()
        {
            // numeric parameters
            _AccelMeanFilter_pts = new IntParameter("Accel mean filter width (points)", AccelMeanFilterMinWidth_pts, AccelMeanFilterMaxWidth_pts, AccelMeanFilterDefaultWidth_pts, AccelMeanFilterOddOnly);
            _AccelSmoothFilter_pts = new IntParameter("Accel smoothing filter width (points)", AccelSmoothFilterMinWidth_pts, AccelSmoothFilterMaxWidth_pts, AccelSmoothFilterDefaultWidth_pts, AccelSmoothFilterOddOnly);
            _AccelZeroSnapLimit = new DoubleParameter("Accel zero snap limit (native units)", AccelZeroSnapLimitMin, AccelZeroSnapLimitMax, AccelZeroSnapLimitDefault);
            _DeltaTSmoothFilter_pts = new IntParameter("Time interval smoothing filter width (points)", DeltaTSmoothFilterMinWidth_pts, DeltaTSmoothFilterMaxWidth_pts, DeltaTSmoothFilterDefaultWidth_pts, DeltaTSmoothFilterOddOnly);
            _AutoShiftCalibrationCycles = new DoubleParameter("Automatic shift calibration cycles", AutoShiftCalibrationCyclesMin, AutoShiftCalibrationCyclesMax, AutoShiftCalibrationCyclesDefault);
            _ShiftCalibration_pts = new IntParameter("Shift calibration width (points)", ShiftCalibrationMinWidth_pts, ShiftCalibrationMaxWidth_pts, ShiftCalibrationDefaultWidth_pts, ShiftCalibrationOddOnly);
           _VelocityCalibration_pts = new IntParameter("Velocity calibration width (points)", VelocityCalibrationMinWidth_pts, VelocityCalibrationMaxWidth_pts, VelocityCalibrationDefaultWidth_pts, VelocityCalibrationOddOnly);
            _ShiftSmoothFilter_pts = new IntParameter("Shift smoothing filter width (points)", ShiftSmoothFilterMinWidth_pts, ShiftSmoothFilterMaxWidth_pts, ShiftSmoothFilterDefaultWidth_pts, ShiftSmoothFilterOddOnly);

            // boolean parameters
            _AutoShiftCalibration = DefaultAutoShiftCalibration;

            // mode parameters
            _CalibrationMode = DefaultCalibrationMode;
            // Detect is the default. Unless the caller sets a direction, GetLoggingDirection needs
            // a cumulative time curve to succeed.
            _LoggingDirection = DefaultLoggingDirection;
            _DShiftCurveMode = DefaultDShiftCurveMode;
        }

        /// <summary>
        /// Rebinds every role field from the given names, overwriting any earlier binding. Input
        /// roles always get a Curve object, wrapping the found ICurve or carrying only the name, so
        /// later code tests IpCurveExists instead of null. The shift role is only touched when
        /// shiftName is not null; otherwise the field keeps its earlier value, which is null before
        /// the first call.
        /// </summary>
        private void GetCurveInformation(string zAccelName, string deltaTName, string elapsedTName, string surfaceVName, string deviCurveName, string qAccelName, string shiftName)
        {
            // Z Acceleration curve
            ICurve curve;
            if (FindInputCurve(zAccelName, out curve))
            {
                zAccel = new Curve(CurveType.ZAccel, ZAccelDescription, zAccelName, curve, UnitType.Acceleration);
            }
            else
            {
                zAccel = new Curve(CurveType.ZAccel, ZAccelDescription, zAccelName);
            }
            // Time interval curve
            if (FindInputCurve(deltaTName, out curve))
            {
                deltaT = new TimeCurve(CurveType.DeltaT, DeltaTDescription, deltaTName, curve);
            }
            else
            {
                deltaT = new TimeCurve(CurveType.DeltaT, DeltaTDescription, deltaTName);
            }
            // Cumulative time curve
            if (FindInputCurve(elapsedTName, out curve))
            {
                elapsedT = new TimeCurve(CurveType.ElapsedT, ElapsedTDescription, elapsedTName, curve);
            }
            else
            {
                elapsedT = new TimeCurve(CurveType.ElapsedT, ElapsedTDescription, elapsedTName);
            }
            // Surface wireline velocity curve
            if (FindInputCurve(surfaceVName, out curve))
            {
                surfaceV = new Curve(CurveType.SurfaceV, SurfaceVDescription, surfaceVName, curve, UnitType.Velocity);
            }
            else
            {
                surfaceV = new Curve(CurveType.SurfaceV, SurfaceVDescription, surfaceVName);
            }
            // Deviation curve (only used for gravity calibration)
            if (CalibrationMode == CalibrationMode.Gravity && FindInputCurve(deviCurveName, out curve))
            {
                devi = new Curve(CurveType.Devi, DeviDescription, deviCurveName, curve, UnitType.Angle);
            }
            else
            {
                devi = new Curve(CurveType.Devi, DeviDescription, deviCurveName);
            }
            // Q accelerometer curve (only used for gravity calibration)
            if (CalibrationMode == CalibrationMode.Gravity && FindInputCurve(qAccelName, out curve))
            {
                qAccel = new Curve(CurveType.QAccel, QAccelDescription, qAccelName, curve, UnitType.Acceleration);
            }
            else
            {
                qAccel = new Curve(CurveType.QAccel, QAccelDescription, qAccelName);
            }
            // Shift curve
            if (shiftName != null)
            {
                if (FindOutputCurve(shiftName, out curve))
                {
                    shift = new Curve(CurveType.Shift, ShiftDescription, shiftName, curve, UnitType.Length);
                    return;
                }
                ICurveSet curveSet;
                if (FindCurveSet(shiftName, out curveSet))
                {
                    shift = new Curve(CurveType.Shift, ShiftDescription, shiftName, curveSet);
                    return;
                }
                shift = new Curve(CurveType.Shift, ShiftDescription, shiftName);
            }
        }

        /// <summary>
        /// A null or empty name returns false without querying the well. Otherwise success means
        /// the well's FindCurve returned a curve.
        /// </summary>
        private bool FindInputCurve(string fullName, out ICurve outCurve)
        {
            outCurve = null;
            if (string.IsNullOrEmpty(fullName))
            {
                return false;
            }
            outCurve = well.FindCurve(fullName);
            if (outCurve != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A name whose curve-set part is empty refers to the general curve set. The curve is then
        /// searched for by display name, ignoring case, among that set's curves. Any other name
        /// goes straight to the well's FindCurve.
        /// </summary>
        private bool FindOutputCurve(string fullName, out ICurve outCurve)
        {
            outCurve = null;
            if (string.IsNullOrEmpty(fullName))
            {
                return false;
            }
            string curveSetName;
            if (Curve.GetCurveSetName(fullName, out curveSetName) && string.IsNullOrEmpty(curveSetName))
            {
                // General curve set - search
                ICurveSet generalCurveSet = well.FindCurveSet(string.Empty);
                foreach(ICurve curve in generalCurveSet.Curves)
                {
                    if (string.Compare(fullName, curve.DisplayName, true) == 0)
                    {
                        outCurve = curve;
                        return true;
                    }
                }
            }
            else
            {
                outCurve = well.FindCurve(fullName);
                if (outCurve != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Succeeds when the name yields a curve-set part and the well finds that set. On failure
        /// the out value is left null.
        /// </summary>
        private bool FindCurveSet(string fullName, out ICurveSet outSet)
        {
            outSet = null;
            string curveSetName;
            if (!Curve.GetCurveSetName(fullName, out curveSetName))
            {
                return false;
            }
            outSet = well.FindCurveSet(curveSetName);
            if (outSet == null)
            {
                return false;
            }
            return true;
        }

        #region Messaging

        /// <summary>
        /// Maps each severity to the matching Trace method so that listeners can filter by level. A
        /// severity not listed in the switch writes nothing.
        /// </summary>
        private void Log(ErrorSeverity level, string msg)
        {
            switch (level)
            {
                case ErrorSeverity.None:
                    Trace.WriteLine(msg);
                    break;

                case ErrorSeverity.Information:
                    Trace.TraceInformation(msg);
                    break;

                case ErrorSeverity.Warning:
                    Trace.TraceWarning(msg);
                    break;

                case ErrorSeverity.Fatal:
                    Trace.TraceError(msg);
                    break;
            }
        }

        /// <summary>
        /// The format overloads build the message with string.Format. A placeholder index beyond
        /// the supplied arguments therefore throws a FormatException at the logging call.
        /// </summary>
        private void Log(ErrorSeverity level, string format, params object[] args)
        {
            Log(level, string.Format(format, args));
        }

        private void Log(string msg)
        {
            Log(ErrorSeverity.None, msg);
        }
        private void LogInfo(string msg)
        {
            Log(ErrorSeverity.Information, msg);
        }
        private void LogWarning(string msg)
        {
            Log(ErrorSeverity.Warning, msg);
        }
        private void LogFatal(string msg)
        {
            Log(ErrorSeverity.Fatal, msg);
        }

        private void Log(string format, params object[] args)
        {
            Log(ErrorSeverity.None, string.Format(format, args));
        }
        private void LogInfo(string format, params object[] args)
        {
            Log(ErrorSeverity.Information, string.Format(format, args));
        }
        private void LogWarning(string format, params object[] args)
        {
            Log(ErrorSeverity.Warning, string.Format(format, args));
        }
        private void LogFatal(string format, params object[] args)
        {
            Log(ErrorSeverity.Fatal, string.Format(format, args));
        }

        /// <summary>
        /// An index outside depth_m gives an empty string instead of throwing, so messages built
        /// for a missing index (such as -1) still format. The depth is shown in the shift curve's
        /// native units.
        /// </summary>
        private string GetNativeDepthStr(int idx)
        {
            if(idx > -1 && idx < depth_m.Length)
            {
                return shift.GetNativeDepthStr(depth_m[idx]);
            }
            return "";
        }

        /// <summary>
        /// depth_m is held in logging order, so for Uplog the section's StartIdx is the deeper end.
        /// Swapping the ends keeps ranges printed shallow end first in both directions.
        /// </summary>
        private string GetNativeDepthRangeStr(LoggingSection section)
        {
            if (LoggingDirection == LoggingDirection.Downlog)
            {
                return string.Format(DepthRangeFormat, GetNativeDepthStr(section.StartIdx), GetNativeDepthStr(section.EndIdx));
            }
            else
            {
                return string.Format(DepthRangeFormat, GetNativeDepthStr(section.EndIdx), GetNativeDepthStr(section.StartIdx));
            }
        }
        private string GetNativeDepthRangeStr(int startIdx, int endIdx)
        {
            if (LoggingDirection == LoggingDirection.Downlog)
            {
                return string.Format(DepthRangeFormat, GetNativeDepthStr(startIdx), GetNativeDepthStr(endIdx));
            }
            else
            {
                return string.Format(DepthRangeFormat, GetNativeDepthStr(endIdx), GetNativeDepthStr(startIdx));
            }
        }

        /// <summary>
        /// A point is usable only when every data source in use has a value there. Time intervals
        /// are checked when high-resolution intervals exist, surface velocity when that curve is
        /// bound, and raw Z acceleration always.
        /// </summary>
        private bool AreAllDataPointsValid(int idx)
        {
            if (!haveHighResDeltaT || !IsNullValue(deltaT_s[idx]))
            {
                if (!surfaceV.IpCurveExists || !IsNullValue(surfaceV_mps[idx]))
                {
                    return !IsNullValue(rawAccel_mps2[idx]);
                }
            }
            return false;
        }
        #endregion
        #region LowPassFilter

        /// <summary>
        /// Mean filters the input values between startIdx and endIdx in place.
        /// </summary>
        private void LowPassFilter(double[] input, int startIdx, int endIdx, int filterWidth_pts)
        {
            // Filtering into a scratch array and copying back only startIdx..endIdx keeps every
            // window reading unfiltered inputs. Filtering in place would feed already averaged
            // values into later windows.
            double[] output = new double[input.Length];
            LowPassFilter(input, startIdx, endIdx, filterWidth_pts, output);
            Array.Copy(output, startIdx, input, startIdx, endIdx - startIdx + 1);
        }
        private void LowPassFilter(double[] input, int startIdx, int endIdx, int filterWidth_pts, double[] output)
        {
            // Worked example: a width of 5 gives half width 2, so each output is the mean of up to
            // five points centred on it. A width of 1 gives 0 and copies the input.
            int filterHalfWidth_pts = (filterWidth_pts - 1) / 2;
            // move on input one step at a time
            for (int idx = startIdx; idx <= endIdx; idx++)     
            {
                if (IsNullValue(input[idx]))
                {
                    // Null inputs stay null rather than taking the mean of their neighbours.
                    output[idx] = -999;
                }
                else
                {
                    int indexHalfWidth = filterHalfWidth_pts;   // For most of the array
                    //
                    // Reduce the half width near the start of the range so the window stays symmetric
                    //
                    if (idx - startIdx < indexHalfWidth) 
                    {
                        // Shrinking the half width keeps the window centred and inside the range.
                        // At idx = startIdx + 1 with half width 2, the window drops to three
                        // points, startIdx..startIdx + 2.
                        indexHalfWidth = idx - startIdx;
                    }
                    //
                    // Similarly near the end of the range
                    //
                    if (endIdx - idx < indexHalfWidth) 
                    {
                        indexHalfWidth = endIdx - idx;
                    }
                    //
                    // initialise sum variable and points we are averaging in the mean filter
                    //
                    double sum = 0;
                    int numberOfPoints = 0;
                    //
                    // loop over the mean filter points, excluding any NULLS from the average
                    //
                    for (int i = (idx - indexHalfWidth); i <= (idx + indexHalfWidth); i++) 
                    {
                        // Nulls inside the window are skipped, and the divisor counts only the
                        // values used. A 5-point window with one null averages the remaining four.
                        if (!IsNullValue(input[i]))
                        {
                            sum += input[i];
                            numberOfPoints = numberOfPoints + 1;
                        }
                    }
                    //
                    // put the averaged or filtered value into the output array
                    //
                    output[idx] = sum / numberOfPoints;
                } // end if NULL()
            } // end main for loop
        }

        /// <summary>
        /// The same mean filter, but each point's half width comes from the array and is used
        /// directly, not derived from a full width. A half width of -1 marks a point with no
        /// calibration window, and its output is null.
        /// </summary>
        private void LowPassFilter(double[] input, int startIdx, int endIdx, int[] filterHalfWidths, double[] output)
        {
            //
            // move on input one step at a time
            //
            for (int idx = startIdx; idx <= endIdx; idx++)
            {
                if (IsNullValue(input[idx]) || (filterHalfWidths[idx] == -1))
                {
                    output[idx] = -999;
                }
                else
                {
                    int indexHalfWidth = filterHalfWidths[idx];

                    //
                    // Reduce the half width near the start of the range so the window stays symmetric
                    //
                    if (idx - startIdx < indexHalfWidth)
                    {
                        indexHalfWidth = idx - startIdx;
                    }
                    //
                    // Similarly near the end of the range
                    //
                    if (endIdx - idx < indexHalfWidth)
                    {
                        indexHalfWidth = endIdx - idx;
                    }
                    //
                    // initialise sum variable and points we are averaging in the mean filter
                    //
                    double sum = 0;
                    int numberOfPoints = 0;
                    //
                    // loop over the mean filter points, excluding any NULLS from the average
                    //
                    for (int i = (idx - indexHalfWidth); i <= (idx + indexHalfWidth); i++)
                    {
                        if (!IsNullValue(input[i]))
                        {
                            sum += input[i];
                            numberOfPoints = numberOfPoints + 1;
                        }
                    }
                    //
                    // put the averaged or filtered value into the output array
                    //
                    output[idx] = sum / numberOfPoints;
                } // end if NULL()
            } // end main for loop
        }
        #endregion
    }
}
