/*
 * Validates a choice of input curves and runs the accelerometer-based depth correction that writes
 * a depth shift curve. DepthCorrect binds and checks the curves, prepares outputs, and reads every
 * input onto the shift curve's depth grid in logging-direction order. It then splits the
 * correction range into logging sections at time and velocity discontinuities. Each section is
 * cleaned, gap-filled and checked, then split into regions of continuous data. In each region, Z
 * acceleration is integrated twice to a tool displacement, and its difference from the logged
 * depth change, less a moving mean, becomes the shift.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Text;
using Exceptions = FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public partial class DepthCorrector
    {
        /// <summary>
        /// Validates the input curves specified by name (CurveSet.Curve)
        /// </summary>
        /// <param name="zAccelName"></param>
        /// <param name="deltaTName"></param>
        /// <param name="elapsedTName"></param>
        /// <param name="surfaceVName"></param>
        /// <param name="deviCurveName"></param>
        /// <param name="qAccelName"></param>
        /// <param name="shiftName"></param>
        /// <param name="outMsgs"></param>
        /// <returns></returns>
        public ErrorSeverity ValidateInputCurves(string zAccelName, string deltaTName, string elapsedTName, string surfaceVName, string deviCurveName, string qAccelName, string shiftName, out StringCollection outMsgs) 
        {
            // Rebinds all role fields from the names, then validates without writing to Trace.
            // Validation can also change deltaTSource as a side effect.
            GetCurveInformation(zAccelName, deltaTName, elapsedTName, surfaceVName, deviCurveName, qAccelName, shiftName);
            return ValidateInputCurves(false, out outMsgs);
        }

        /// <summary>
        /// Validates the specified curve information
        /// </summary>
        /// <param name="writeToTrace"></param>
        /// <param name="outMsgs"></param>
        /// <returns></returns>
        private ErrorSeverity ValidateInputCurves(bool writeToTrace, out StringCollection outMsgs)
        {
            bool depthStepEqual = true;
            ErrorSeverity outLevel = ErrorSeverity.None;
            StringCollection errors = new StringCollection();
            StringCollection warnings = new StringCollection();
            StringCollection infos = new StringCollection();
            //
            // Validate single curves.
            //
            if (!zAccel.IpCurveExists)
            {
                errors.Add("Z acceleration curve must be provided.");
            }
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                if (!devi.IpCurveExists)
                {
                    errors.Add("Deviation curve must be specified on the tool.");
                }
            }
            //
            // determine curve resolution for cumulative time, as this must be considered when validating the time curve
            //
            if (elapsedT.IpCurveExists)
            {
                if ((shift != null) && shift.IpCurveExists)
                {
                    // determine based on shift curve
                    // high-res cumulative time curves may have a depth step equal to or less than shift curves
                    if (elapsedT.DepthStep_native <= shift.DepthStep_native)
                    {
                        elapsedT.Resolution = CurveResolution.High;
                    }
                    else
                    {
                        elapsedT.Resolution = CurveResolution.Low;
                    }
                }
                else if (zAccel.IpCurveExists)
                {
                    // determine based on z-accel curve
                    // high-res cumulative time curves may have a depth step equal to or less than z-accel curves
                    if (elapsedT.DepthStep_native <= zAccel.DepthStep_native)
                    {
                        elapsedT.Resolution = CurveResolution.High;
                    }
                    else
                    {
                        elapsedT.Resolution = CurveResolution.Low;
                    }
                }
            }
            //
            // Validate time information
            //
            if (elapsedT.IpCurveExists && deltaT.IpCurveExists)
            {
                //
                // Only one of time interval and cumulative time may be used.
                //
                errors.Add("Only one of Interval Time and Cumulative Time can be selected");
            }
            else if (deltaT.IpCurveExists)
            {
                // NOTE: both HighResolution and LowResolution curves are valid so long as they are provided as Time Intervals
                if (deltaT.HasValidUnits && deltaT.IsCumulative)
                {
                    errors.Add(string.Format("Curve '{0}' selected as the time interval curve appears to contain cumulative times.", deltaT.FullName));
                }
            }
            else if (elapsedT.IpCurveExists)
            {
                // Low-resolution cumulative time cannot give intervals, so surface velocity
                // becomes the source when it is available. Otherwise there is no usable source and
                // both errors are added.
                if (elapsedT.Resolution == CurveResolution.Low)
                {
                    if (surfaceV.IpCurveExists)
                    {
                        //
                        // Low resolution cumulative time cannot be used to calculate time intervals,
                        // so they will be estimated from surface velocity and depth.
                        //
                        warnings.Add("Time intervals cannot be calculated from cumulative time because it is a low resolution curve.");
                        warnings.Add("Time intervals will be estimated from depth and surface wireline velocity.");
                        deltaTSource = DeltaTSource.SurfaceV;
                    }
                    else
                    {
                        errors.Add("Time interval curve not provided and cumulative time is a low resolution curve.");
                        errors.Add("Either surface wireline velocity or high resolution cumulative time must be provided if a time interval curve is not available.");
                    }
                }
                else if (elapsedT.Resolution == CurveResolution.High)
                {
                    infos.Add("Time intervals will be calculated from cumulative time curve.");
                    deltaTSource = DeltaTSource.ElapsedT;
                }
                //
                // Check TimeType
                //
                if (elapsedT.TimeType == TimeType.Unknown)        
                {
                    StringBuilder msg = new StringBuilder("Unable to determine the Time Type of the Cumulative Time curve. ");
                    msg.Append("Please check that the curve is correct, ");
                    msg.Append("as this may result in an incorrect Depth Shift Curve.");
                    warnings.Add(msg.ToString());
                }
            }
            else if (surfaceV.IpCurveExists)
            {
                // With no time curve at all, intervals are estimated from the depth step and
                // surface velocity; this is a warning, not an error.
                warnings.Add("Neither time interval nor cumulative time curve is provided.");
                warnings.Add("Time intervals will be calculated from depth and surface wireline velocity.");
                deltaTSource = DeltaTSource.SurfaceV;
            }
            else
            {
                // User has supplied no time or wireline velocity information. We cannot do anything.
                errors.Add("Either time interval, high resolution cumulative time, or surface wireline velocity curve must be provided.");
            }
            // Check shift output curve
            if ((shift != null) && !shift.IpCurveExists)
            {
                // Only a shift output that does not exist yet is checked for a usable name and
                // curve set. An existing one is reported further down as about to be overwritten.
                ValidateShiftOutput(errors);
            }
            // Regularity is only checked when Z acceleration exists, because its curve set is
            // collected unconditionally. The result also gates the depth step comparison near the
            // end.
            if (zAccel.IpCurveExists)
            {
                depthStepEqual = ValidateCurveRegularity(errors);
            }
            //
            // Validate curve parameters
            //
            if (zAccel.IpCurveExists)
            {
                if (!zAccel.HasValidUnits)
                {
                    errors.Add(string.Format("Units '{0}' of curve '{1}' are not valid for Z acceleration.", zAccel.IpCurve.Units, zAccel.FullName));
                }
                if (!zAccel.HasValidDepthUnits)
                {
                    errors.Add(string.Format("Depth units '{0}' are not valid", zAccel.DepthCurve.Units));
                }
            }
            if (deltaT.IpCurveExists)
            {
                if (!deltaT.HasValidUnits)
                {
                    errors.Add(string.Format("Units '{0}' of curve '{1}' are not valid for time interval.", deltaT.IpCurve.Units, deltaT.FullName));
                }
            }
            if (elapsedT.IpCurveExists)
            {
                if (!elapsedT.HasValidUnits)
                {
                    errors.Add(string.Format("Units '{0}' of curve '{1}' are not valid for cumulative time.", elapsedT.IpCurve.Units, elapsedT.FullName));
                }
            }
            if (surfaceV.IpCurveExists)
            {
                if (!surfaceV.HasValidUnits)
                {
                    errors.Add(string.Format("Units '{0}' of curve '{1}' are not valid for surface wireline velocity.", surfaceV.IpCurve.Units, surfaceV.FullName));
                }
            }
            // Validate shift curve information
            if ((shift != null) && shift.IpCurveExists)
            {
                // Overwriting an existing shift curve is only a warning. SetupOutputCurves later
                // forces the curve's units to the depth units, as the second warning announces.
                warnings.Add(string.Format("The existing shift output curve '{0}' will be overwritten.", shift.FullName));
                if (shift.DepthUnits != shift.Units)
                {
                    warnings.Add(string.Format("The units '{0}' of the shift output curve will be changed to match the well depth units '{1}'.", shift.UnitSymbol, shift.DepthUnitSymbol));
                }
            }
            
            //
            // Check logging direction
            //
            if (LoggingDirection == LoggingDirection.Detect)
            {
                // Detect can only work from a valid cumulative time curve, because
                // GetLoggingDirection reads the direction from whether time increases or decreases
                // with depth.
                if (!elapsedT.IpCurveExists || !elapsedT.HasValidUnits)
                {
                    errors.Add("Detection of logging direction is only possible if a valid cumulative time curve is provided.");
                }
                else if (!elapsedT.IsCumulative)
                {
                    errors.Add(string.Format("The curve '{0}' appears to contain time interval values, not cumulative time values, and cannot be used for detecting logging direction.", elapsedT.FullName));
                }
            }
            // With a known direction, a non-cyclic cumulative curve must agree with it: in Downlog
            // time must not decrease with depth, and in Uplog it must not increase with depth.
            // Cyclic cumulative curves are not checked here.
            if (elapsedT.IpCurveExists && elapsedT.HasValidUnits && elapsedT.IsNonCyclicCumulative && LoggingDirection != LoggingDirection.Detect)
            {
                // Can only check consistency if logging direction and cumulative time are available
                if (LoggingDirection == LoggingDirection.Downlog)
                {
                    if (elapsedT.TimeDecreases)
                    {
                        errors.Add("Logging direction is Downlog but cumulative time increases up the well");
                    }
                }
                else if (LoggingDirection == LoggingDirection.Uplog)
                {
                    if (elapsedT.TimeIncreases)
                    {
                        errors.Add("Logging direction is Uplog but cumulative time increases down the well");
                    }
                }
            }
            // Validate inter-curve relationships - check depth steps match, if all curve sets are regular
            if (zAccel.IpCurveExists)
            {
                // Depth steps are compared only when ValidateCurveRegularity found no irregular
                // curve set.
                if (depthStepEqual)
                {
                    ValidateInputCurveSteps(errors, warnings);
                }
            }
            // different curves cannot be used for multiple roles
            CheckForDuplicateCurves(errors);
            // Only errors are traced at this point; warnings and information messages are traced
            // as they are merged below.
            if (writeToTrace)
            {
                foreach (string msg in errors)
                {
                    LogFatal(msg);
                }
            }
            // outMsgs is the errors collection itself, so the later Add calls append warnings and
            // information after the errors.
            outMsgs = errors;
            if (outMsgs.Count > 0)
            {
                outLevel = ErrorSeverity.Fatal;
            }
            if (warnings.Count > 0)
            {
                foreach (string msg in warnings)
                {
                    outMsgs.Add(msg);
                    if (writeToTrace)
                    {
                        LogWarning(msg);
                    }
                }
                if (outLevel == ErrorSeverity.None)
                {
                    outLevel = ErrorSeverity.Warning;
                }
            }
            if(infos.Count > 0)
            {
                foreach(string msg in infos)
                {
                    outMsgs.Add(msg);
                    if (writeToTrace)
                    {
                        LogWarning(msg);
                    }
                }
                if (outLevel == ErrorSeverity.None)
                {
                    outLevel = ErrorSeverity.Information;
                }
            }
            return outLevel;
        }

        /// <summary>
        /// Checks the validity of the specified shift output curve
        /// </summary>
        /// <param name="errors"></param>
        private void ValidateShiftOutput(StringCollection errors)
        {
            // Stops at the first failing check: a missing name, then a missing curve set. The
            // name's validity is only checked once the set exists.
            if (string.IsNullOrEmpty(shift.CurveName))
            {
                errors.Add("No name given for output shift curve.");
                return;
            }
            if (!shift.CurveSetExists)
            {
                errors.Add(string.Format("Output curve set for shift curve '{0}' is invalid or does not exist.", shift.FullName));
                return;
            }
            if (!shift.IsNameValid)
            {
                errors.Add(string.Format("Output shift curve name '{0}' is invalid.", shift.CurveName));
            }
        }

        /// <summary>
        /// CHeck each curve set is regular
        /// </summary>
        /// <param name="errors"></param>
        /// <returns>true if all curve sets are regular</returns>
        private bool ValidateCurveRegularity(StringCollection errors)
        {
            // Collects the curve sets of all bound roles, plus the deviation and Q accelerometer
            // sets in Gravity mode. A set that List.Contains already finds is not added again, so
            // a set shared by several roles is checked once. Z acceleration's set is added
            // unconditionally, which is why the caller only runs this when that curve exists.
            bool rtn = true;    // assume valid
            //
            // get list of curve sets
            //
            List<ICurveSet> curveSets = new List<ICurveSet>();
            curveSets.Add(zAccel.CurveSet);
            if (deltaT.CurveSetExists && !curveSets.Contains(deltaT.CurveSet)) curveSets.Add(deltaT.CurveSet);
            if (elapsedT.CurveSetExists && !curveSets.Contains(elapsedT.CurveSet)) curveSets.Add(elapsedT.CurveSet);
            if (surfaceV.CurveSetExists && !curveSets.Contains(surfaceV.CurveSet)) curveSets.Add(surfaceV.CurveSet);
            if ((shift != null) && shift.CurveSetExists && !curveSets.Contains(shift.CurveSet)) curveSets.Add(shift.CurveSet);
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                if (devi.CurveSetExists && !curveSets.Contains(devi.CurveSet)) curveSets.Add(devi.CurveSet);
                if (qAccel.CurveSetExists && !curveSets.Contains(qAccel.CurveSet)) curveSets.Add(qAccel.CurveSet);
            }
            //
            // check curve sets
            //
            foreach (ICurveSet curveSet in curveSets)
            {
                // Every irregular set is reported, not just the first, so all of them appear in
                // one pass.
                if (curveSet.IsIrregular)
                {
                    rtn = false;
                    errors.Add(string.Format("Depth correction requires regular curve sets. Curve set '{0}' is irregular.", curveSet.ShortName));
                }
            }
            return rtn;
        }

        /// <summary>
        /// Validates dimensions and step sizes of the input curves
        /// </summary>
        /// <param name="errors">list of errors</param>
        /// <param name="warnings">list of warnings</param>
        private void ValidateInputCurveSteps(StringCollection errors, StringCollection warnings)
        {
            // Every bound array curve must have an X dimension of 1, and a curve that does not is
            // an error. A depth step differing from Z acceleration's is only a warning. The two
            // flags record which curves differ, so the warnings list Z acceleration's step
            // followed by each differing curve's step.
            bool deltaTDepthStepChecked = false;
            bool shiftDepthStepChecked = false;
            //
            // Validate curve dimensions.
            //
            if (zAccel.XDimension != 1)
            {
                errors.Add(string.Format("Z acceleration array input curve '{0}' must have an X dimension of 1.", zAccel.FullName));
            }
            if (deltaT.IpCurveExists)
            {
                if (deltaT.XDimension != 1)
                {
                    errors.Add(string.Format("Time interval array input curve '{0}' must have an X dimension of 1.", deltaT.FullName));
                }
            }
            if(elapsedT.IpCurveExists)
            {
                if (elapsedT.XDimension != 1)
                {
                    errors.Add(string.Format("Cumulative time array input curve '{0}' must have an X dimension of 1.", elapsedT.FullName));
                }
            }
            if (surfaceV.IpCurveExists)
            {
                if (surfaceV.XDimension != 1)
                {
                    errors.Add(string.Format("Surface wireline velocity array input curve '{0}' must have an X dimension of 1.", surfaceV.FullName));
                }
            }
            if ((shift != null) && shift.IpCurveExists)
            {
                if (shift.XDimension != 1)
                {
                    errors.Add(string.Format("Shift array output curve '{0}' must have an X dimension of 1.", shift.FullName));
                }
            }
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                if (devi.IpCurveExists)
                {
                    if (devi.XDimension != 1)
                    {
                        errors.Add(string.Format("Deviation curve '{0}' must have an X dimension of 1.", devi.FullName));
                    }
                }
                if (qAccel.IpCurveExists)
                {
                    if (qAccel.XDimension != 1)
                    {
                        errors.Add(string.Format("Q Accelerometer curve '{0}' must have an X dimension of 1.", qAccel.FullName));
                    }
                }
            }
            //
            // Check relationships between curve steps
            // Warnings are produced if the depth steps differ from that of the Z acceleration curve.
            // 
            if (deltaT.IpCurveExists && deltaT.DepthStep_native != zAccel.DepthStep_native)
            {
                deltaTDepthStepChecked = true;
            }
            if ((shift != null) && shift.IpCurveExists && shift.DepthStep_native != zAccel.DepthStep_native)
            {
                shiftDepthStepChecked = true;
            }
            if (deltaTDepthStepChecked || shiftDepthStepChecked)
            {
                // The closing advice is added once, whichever of the two curves differs.
                warnings.Add(string.Format("Z acceleration curve '{0}' has a depth step of {1:G4} {2}.", zAccel.FullName, zAccel.DepthStep_native, zAccel.DepthUnits));
                if (deltaTDepthStepChecked)
                {
                    warnings.Add(string.Format("Time inteval curve '{0}' has a depth step of {1:G4} {2}.", deltaT.FullName, deltaT.DepthStep_native, deltaT.DepthUnits));
                }
                if (shiftDepthStepChecked)
                {
                    warnings.Add(string.Format("Shift curve '{0}' has a depth step of {1:G4} {2}.", shift.FullName, shift.DepthStep_native, shift.DepthUnits));
                }
                warnings.Add("Best results are obtained if Z acceleration, time interval and shift curves have the same effective depth step.");
            }
        }

        /// <summary>
        /// Checks whether the same curve is being used for multiple roles
        /// for example the cumulative time curve being specified as the time interval curve.
        /// </summary>
        /// <param name="errors"></param>
        private void CheckForDuplicateCurves(StringCollection errors)
        {
            // Roles are registered in a fixed order: Z acceleration, time interval, cumulative
            // time, surface velocity, shift. The first role to use a curve claims it, and each
            // later role using the same curve is reported against it. Deviation and Q
            // accelerometer are not part of this check.
            Dictionary<ICurve, Curve> curves = new Dictionary<ICurve, Curve>();
            CheckForDuplicateCurve(zAccel, curves, errors);
            CheckForDuplicateCurve(deltaT, curves, errors);
            CheckForDuplicateCurve(elapsedT, curves, errors);
            CheckForDuplicateCurve(surfaceV, curves, errors);
            if (shift != null)
            {
                CheckForDuplicateCurve(shift, curves, errors);
            }
        }

        /// <summary>
        /// Records the curve and reports an error if it has already been used for another role
        /// </summary>
        /// <param name="curve">Curve to check</param>
        /// <param name="curves">ICurve/Curve pairs used to record which curves have been seen and for which roles</param>
        /// <param name="errors">Collection of errors for this validation</param>
        private void CheckForDuplicateCurve(Curve curve, Dictionary<ICurve, Curve> curves, StringCollection errors)
        {
            // Unbound roles are skipped, so empty selections never collide. Example: one curve
            // chosen as both time interval and cumulative time yields "used for both 'Cumulative
            // logging time' and 'Time interval'".
            if (curve.IpCurveExists)
            {
                if (curves.ContainsKey(curve.IpCurve))
                {
                    Curve firstCurve = curves[curve.IpCurve];
                    errors.Add(string.Format("Curve '{0}' is used for both '{1}' and '{2}'.", curve.FullName, curve.Description, firstCurve.Description));
                }
                else
                {
                    curves.Add(curve.IpCurve, curve);
                }
            }
        }

        /// <summary>
        /// Logs curve data information, checks that the required curves have data and
        /// selects an available source for the time intervals.
        /// </summary>
        private void CheckAvailableCurvesData()
        {
            // Runs after validation, once the curves are bound, to check the actual data. It
            // throws when Z acceleration, or deviation in Gravity mode, has no valid values. It
            // then walks the time source down a fallback chain: interval curve, cumulative time
            // with high-resolution data, surface velocity, and finally Unavailable, which throws.
            // Each check sees the source set by the one before, so a fall from the interval curve
            // to cumulative time can fall again to surface velocity in the same call.
            LogCurveDataInfo(zAccel);
            if (deltaT.IpCurveExists)
            {
                LogCurveDataInfo(deltaT);
            }
            if (elapsedT.IpCurveExists)
            {
                LogCurveDataInfo(elapsedT);
            }
            if (surfaceV.IpCurveExists)
            {
                LogCurveDataInfo( surfaceV);
            }
            //
            // Validate data values
            //
            if (!zAccel.HasData)
            {
                throw new Exceptions.DepthCorrectException("Z acceleration curve has no valid data");
            }
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                if (!devi.HasData)
                {
                    throw new Exceptions.DepthCorrectException("Deviation curve has no valid data");
                }
                if (qAccel.IpCurveExists)
                {
                    LogCurveDataInfo(qAccel);
                }
            }
            if ((deltaTSource == DeltaTSource.DeltaT) && !deltaT.HasData)
            {
                LogWarning("Time interval curve '{0}' has no valid data.", deltaT.FullName);
                if (elapsedT.IpCurveExists)
                {
                    LogWarning("Time intervals will be calculated from cumulative time.");
                    deltaTSource = DeltaTSource.ElapsedT;
                }
                else if (surfaceV.IpCurveExists)
                {
                    LogWarning("Time intervals will be estimated from surface velocity and depth.");
                    deltaTSource = DeltaTSource.SurfaceV;
                }
                else
                {
                    deltaTSource = DeltaTSource.Unavailable;
                }
            }
            // Cumulative time is only usable when it has high-resolution data; otherwise surface
            // velocity is the last option.
            if ((deltaTSource == DeltaTSource.ElapsedT) && !elapsedT.HasHighResData)
            {
                LogWarning("Time interval curve {0}.", deltaT.NoDataReason);
                LogWarning("Cumulative time curve {0}.", elapsedT.NoHighResDataReason);
                if (surfaceV.IpCurveExists)
                {
                    LogWarning("Time intervals will be estimated from surface velocity and depth.");
                    deltaTSource = DeltaTSource.SurfaceV;
                }
                else
                {
                    deltaTSource = DeltaTSource.Unavailable;
                }
            }
            // A surface velocity source also needs actual data; without it no source is left.
            if ((deltaTSource == DeltaTSource.SurfaceV) && !surfaceV.HasData)
            {
                deltaTSource = DeltaTSource.Unavailable;
            }
            if (deltaTSource == DeltaTSource.Unavailable)
            {
                // Every possible source of delta t data is invalid or unavailable. The depth correction cannot be performed.
                LogFatal("Time interval curve {0} and there is no alternative source for time intervals.", deltaT.NoDataReason);
                LogFatal("Cumulative time curve {0}.", elapsedT.NoHighResDataReason);
                LogFatal("Surface velocity curve {0}.", surfaceV.NoDataReason);
                throw (new Exceptions.DepthCorrectException("No valid time interval data available."));
            }
            // A bound curve with no data that is not the time source is only reported, not treated
            // as fatal.
            if ((deltaTSource == DeltaTSource.DeltaT) && elapsedT.IpCurveExists && !elapsedT.HasData)
            {
                LogWarning("Cumulative time curve '{0}' has no valid data and will be ignored.", elapsedT.CurveName);
            }
            if ((deltaTSource != DeltaTSource.SurfaceV) && surfaceV.IpCurveExists && !surfaceV.HasData)
            {
                LogWarning("Surface velocity curve '{0}' has no valid data and will be ignored.", surfaceV.CurveName);
            }
        }

        /// <summary>
        /// Logs curve information to log window
        /// </summary>
        /// <param name="curve"></param>
        private void LogCurveDataInfo(Curve curve)
        {
            // Logs the curve's total and non-null value counts, showing how much usable data each
            // curve holds.
            Log("{0} has {1} values, {2} of which are non-null ", curve.Description, curve.ValueCount, curve.NonNullValueCount);
        }

        /// <summary>
        /// Main depth correction method, corrects the whole well
        /// </summary>
        public ICurve DepthCorrect(string zAccelName, string deltaTName, string elapsedTName, string surfaceVName, string deviName, string qAccelName, string shiftName)
        {
            // The two depths are ignored because wholeWell is true, so the whole output curve is
            // corrected.
            return DepthCorrect(zAccelName, deltaTName, elapsedTName, surfaceVName, deviName, qAccelName, shiftName, true, 0, 0);
        }
        /// <summary>
        /// Alternative depth correction method, optionally limited to a depth range.
        /// </summary>
        /// <param name="wholeWell"></param>
        /// <param name="topDepth_native"></param>
        /// <param name="bottomDepth_native"></param>
        /// <returns></returns>
        public ICurve DepthCorrect(string zAccelName, string deltaTName, string elapsedTName, string surfaceVName, string deviName, string qAccelName, string shiftName, bool wholeWell, double topDepth_native, double bottomDepth_native)
        {
            // Forwards to the private entry point. Whether QC curves are made comes from
            // CreateQCCurves.
            return DepthCorrect(zAccelName, deltaTName, elapsedTName, surfaceVName, deviName, qAccelName, shiftName, wholeWell, topDepth_native, bottomDepth_native, false);
        }
        /// <summary>
        /// The entry point for the depth correction code.
        /// </summary>
        /// <returns>The shift curve</returns>
        private ICurve DepthCorrect(string zAccelName, string deltaTName, string elapsedTName, string surfaceVName, string deviName, string qAccelName, string shiftName, bool wholeWell, double topDepth_native, double bottomDepth_native, bool interimCurves)
        {
            // Any exception from the steps below is logged as fatal and rethrown unchanged, so the
            // caller sees the original exception type.
            try
            {
                //
                // Log a startup message with the time
                //
                Log("");
                DateTime startTime = DateTime.Now;
                correctWholeWell = wholeWell;
                // Captured once so that SetupOutputCurves and WriteOutputCurves agree on whether
                // QC curves exist.
                createInterimCurves = CreateQCCurves;

                LogInfo("{0}: Depth correction of well '{1}' started.", startTime, well.DisplayName);

                // Regions from an earlier run are dropped, so the list describes only this run.
                depthCorrectedRegions.Clear();

                //
                // Get curve information
                //
                GetCurveInformation(zAccelName, deltaTName, elapsedTName, surfaceVName, deviName, qAccelName, shiftName);
                StringCollection errors;
                // Validation with tracing. A fatal result stops the run before the output curve
                // set or any curve is touched.
                if (ValidateInputCurves(true, out errors) == ErrorSeverity.Fatal)
                {
                    throw new Exceptions.DepthCorrectException("Input curves are not valid. See the message board for details.");
                }
                //
                // Update the output curve set depth range
                //
                if (!wholeWell)
                {
                    // For a partial range, the output set's depth range is updated before
                    // SetupOutputCurves. A newly created shift curve is therefore made on the
                    // updated set.
                    DataUtils.UpdateOutputCurveSet(shift.CurveSet, topDepth_native, bottomDepth_native);
                }
                //
                // Create output curves
                //
                SetupOutputCurves();
                //
                // Get the well depth information
                //
                GetDepthInfo();
                //
                // Log input data
                //
                LogInputData();
                //
                // Check available data
                //
                CheckAvailableCurvesData();
                //
                // Create data arrays.
                //
                CreateDataArrays();
                //
                // Calculate the downlog/uplog direction
                //
                GetLoggingDirection();
                //
                // Set up the gravity calibration settings
                //
                SetupBakerDLLInputs();
                //
                // Read the curve data into the data arrays
                //
                ExtractCurveData();
                //
                //  Validate the correction range.
                //
                string range;
                // By this point the curves are bound, the output curve and data arrays exist, the
                // direction is fixed and all data is in the arrays. The requested range is clamped
                // to the well limits before SetCorrectionRange turns it into indices, since that
                // method needs depth_m and the final direction.
                if (!wholeWell)
                {
                    correctionTopDepth_native = topDepth_native;
                    correctionBottomDepth_native = bottomDepth_native;
                    // Depths are compared with the small fixed tolerance of IsSmallerDepth, so a
                    // request a hair above the well top is not treated as outside it. Example: a
                    // well top of 1000.0 and a requested top of 999.5 give a correction top of
                    // 1000.0.
                    if (IsSmallerDepth(correctionTopDepth_native, wellTopDepth_native))
                    {
                        LogWarning("Specified correction top depth {0:G8} {1} is outside the well top depth {2:G8} {1}, using well top depth.", 
                            correctionTopDepth_native, shift.DepthUnitSymbol, wellTopDepth_native);
                        correctionTopDepth_native = wellTopDepth_native;
                    }
                    if (IsGreaterDepth(correctionBottomDepth_native, wellBottomDepth_native))
                    {
                        LogWarning("Specified correction bottom depth {0:G8} {1} is outside the well bottom depth {2:G8} {1}, using well bottom depth.",
                            correctionBottomDepth_native, shift.DepthUnitSymbol, wellBottomDepth_native);
                        correctionBottomDepth_native = wellBottomDepth_native;
                    }
                }
                // Converts the possibly clamped depths into correctionStartIdx and
                // correctionEndIdx. Sections are searched and outputs written only within that
                // index range.
                SetCorrectionRange();
                //
                // Find the logging sections.
                //
                GetLoggingSections();
                int sectionIdx;
                // Sections are processed independently; each reads and writes the shared arrays
                // only over its own index range. A failing check skips that section without
                // stopping the others.
                for (sectionIdx = 0; sectionIdx < sections.Count; sectionIdx++)
                {
                    // currentSection is the shared state through which each per-section method
                    // below finds its index limits and flags.
                    currentSection = sections[sectionIdx];

                    Log("");
                    Log("Processing logging section {0} {1}, height {2}, {3} points", sectionIdx, GetNativeDepthRangeStr(currentSection), shift.GetNativeDepthStr(currentSection.Height_m), currentSection.PointCount);
                    // The indent is undone in both branches. If an exception escapes, the catch
                    // block resets the indent level instead.
                    System.Diagnostics.Trace.Indent();
                    
                    // A section rejected here is left uncorrected, and its shift values keep the
                    // -999 null they were given in CreateDataArrays.
                    if (ValidateSectionDataValues())
                    {
                        // Suspect times are nulled before interpolation, so that short runs of
                        // them can be filled.
                        if (haveHighResDeltaT && surfaceV.IpCurveExists)
                        {
                            // Validate provided time intervals against surface velocity to detect noisy time data.
                            ValidateSectionTimeIntervals();
                        }
                        //
                        // Interpolate missing values
                        //
                        InterpolateSectionMissingValues();
                        // 
                        // Initialise valid points
                        //
                        if (GetValidSectionDataLimits())
                        {
                            //
                            // Estimate missing times from surface velocity
                            //
                            if (!currentSection.CalculateDeltaT)
                            {
                                // Gaps are only estimated when the section still uses supplied
                                // times; otherwise every interval is recalculated below.
                                FillSectionTimeGapsByEstimation();
                            }
                            // Runs before the estimate-all check because it may itself set
                            // CalculateDeltaT.
                            CheckSectionDataConsistency();
                            //
                            // Estimate all times if this is necessary due to noisy supplied times
                            // or unavailable times.
                            //
                            if(currentSection.CalculateDeltaT)
                            {
                                EstimateAllSectionTimes();
                            }
                            //
                            // Get Z Accel
                            //
                            if (CalibrationMode != CalibrationMode.Gravity)
                            {
                                // Gravity mode works on raw acceleration, so no zero-mean Z
                                // acceleration is derived.
                                GetSectionZAccel();
                            }
                            //
                            // Low-pass filter the time intervals.
                            //
                            if (haveHighResDeltaT &&_DeltaTSmoothFilter_pts.Value > 1)
                            {
                                // Smoothing comes after all estimation, so estimated and supplied
                                // intervals are filtered together.
                                LowPassFilter(deltaT_s, currentSection.FirstValidIdx, currentSection.LastValidIdx, _DeltaTSmoothFilter_pts.Value);
                            }
                            //
                            // Depth correct the section
                            //
                            if (FindSectionLoggingStart())
                            {
                                // Runs only when a non-quiescent start is found and at least the
                                // minimum point count remains after it.
                                DepthCorrectSection();
                            }
                        }

                        System.Diagnostics.Trace.Unindent();

                    }
                    else
                    {
                        System.Diagnostics.Trace.Unindent();

                        LogWarning("Section {0} {1} has invalid data, section has not been depth corrected.", sectionIdx, GetNativeDepthRangeStr(currentSection));
                    }
                }
                //
                // Write output curves
                //
                Log("");
                WriteOutputCurves();

                DateTime endTime = DateTime.Now;
                TimeSpan operationInterval = (endTime - startTime);
                LogInfo("{0}: Depth correction of well '{1}' completed in {2:F2}s", endTime, well.DisplayName, operationInterval.TotalSeconds);
            }
            catch (Exception ex)
            {
                // Debug and Trace share one indent level, so resetting it clears indents left open
                // by the step that threw.
                System.Diagnostics.Debug.IndentLevel = 0;
                LogFatal("Depth correction failed.");
                LogFatal(ex.Message);
                throw; // rethrow so the caller can deal with it
            }
            // Returns the bound shift curve, which may be the one SetupOutputCurves just created.
            return shift.IpCurve;
        }

        /// <summary>
        /// The well limits and depth step come from the shift curve, so the output curve's grid
        /// defines all indexing.
        /// </summary>
        private void GetDepthInfo()
        {
            // Set well limits.

            wellTopDepth_native = shift.TopDepth_native;
            wellTopDepth_m = shift.TopDepth_m;
            wellBottomDepth_native = shift.BottomDepth_native;
            wellBottomDepth_m = shift.BottomDepth_m;
            depthStep_m = shift.DepthStep_m;
            depthStep_native = shift.DepthStep_native;
            //
            // wellDepthInterval is the depth range of the output curve
            //
            wellDepthInterval_m = wellBottomDepth_m - wellTopDepth_m;
            wellDepthInterval_native = wellBottomDepth_native - wellTopDepth_native;
            //
            // Report it to the user
            //
            Log("{0} curve: {1} points between {2:G8} {3} and {4:G8} {3}, interval {5:G8} {3}",ShiftDescription, pointCount, wellTopDepth_native, shift.DepthUnitSymbol, wellBottomDepth_native, wellDepthInterval_native);
        }

        /// <summary>
        /// Echoes the parameters that apply to this run: the cycle count or the fixed window
        /// depending on AutoShiftCalibration, and the velocity window only in VelocityAndShift
        /// mode. Each input curve's details follow.
        /// </summary>
        void LogInputData()
        {
            //
            // Log input data
            //
            LogInfo(_AccelMeanFilter_pts.ToString());
            LogInfo(_AccelSmoothFilter_pts.ToString());
            LogInfo(_AccelZeroSnapLimit.ToString());
            LogInfo(_DeltaTSmoothFilter_pts.ToString());
            if (_AutoShiftCalibration)
            {
                LogInfo("Automatic shift calibration: true (default)");
            }
            else
            {
                LogInfo("Automatic shift calibration: false");
            }
            if (_AutoShiftCalibration)
            {
                LogInfo(_AutoShiftCalibrationCycles.ToString());
            }
            else
            {
                LogInfo(_ShiftCalibration_pts.ToString());
            }
            if (_CalibrationMode == CalibrationMode.Shift)
            {
                LogInfo("Calibration mode: {0} (default)", _CalibrationMode);
            }
            else
            {
                LogInfo("Calibration mode: {0}", _CalibrationMode);
            }
            if (_CalibrationMode == CalibrationMode.VelocityAndShift)
            {
                LogInfo(_VelocityCalibration_pts.ToString());
            }
            LogInfo(_ShiftSmoothFilter_pts.ToString());

            LogInfo("Logging direction specified as {0}", _LoggingDirection);

            LogCurveInfo(zAccel);
            LogCurveInfo(deltaT);
            LogCurveInfo(elapsedT);
            LogCurveInfo(surfaceV);
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                LogCurveInfo(devi);
            }
        }

        /// <summary>
        /// Shows "unknown" for the SI factor when the curve has no converter, instead of failing.
        /// </summary>
        private void LogCurveInfo(Curve curve)
        {
            if(!curve.IpCurveExists)
            {
                LogInfo("{0} curve: not provided", curve.Description);
            }
            else if (curve.IsArray)
            {
                LogInfo("{0} curve: '{1}', {2}x{3} array, units '{4}', depth step {5:G5} {6}, conversion to SI x {7}", 
                    curve.Description, curve.FullName, curve.XDimension, curve.ZDimension, curve.UnitSymbol, 
                    curve.DepthStep_native, curve.DepthUnitSymbol, ((curve.Converter == null) ? "unknown" : curve.Converter.ToSiFactor.ToString()));
            }
            else
            {
                LogInfo("{0} curve: '{1}', non-array, units '{2}', depth step {3:G5} {4}, conversion to SI x {5}",
                    curve.Description, curve.FullName, curve.UnitSymbol, curve.DepthStep_native, curve.DepthUnitSymbol, 
                    ((curve.Converter == null) ? "unknown" : curve.Converter.ToSiFactor.ToString()));
            }
        }

        /// <summary>
        /// Chosen over the Curve overload for deltaT and elapsedT because those fields are declared
        /// as TimeCurve, so the time type and multi-pass details are logged too.
        /// </summary>
        private void LogCurveInfo(TimeCurve curve)
        {
            if (!curve.IpCurveExists)
            {
                LogInfo("{0} curve: not provided", curve.Description);
            }
            else if (curve.IsArray)
            {
                LogInfo("{0} curve: '{1}', {2}x{3} array, multi-pass {4}, {5}, units '{6}', depth step {7:G5} {8}, conversion to SI x{9}",
                    curve.Description, curve.FullName, curve.XDimension, curve.ZDimension, curve.MultiPass, curve.TimeType, curve.UnitSymbol,
                    curve.DepthStep_native, curve.DepthUnitSymbol, ((curve.Converter == null) ? "unknown" : curve.Converter.ToSiFactor.ToString()));
            }
            else
            {
                LogInfo("{0} curve: '{1}', non-array, multi-pass {2}, {3}, units '{4}', depth step {5:G5} {6}, conversion to SI x{7}",
                    curve.Description, curve.FullName, curve.MultiPass, curve.TimeType, curve.UnitSymbol, curve.DepthStep_native, curve.DepthUnitSymbol, 
                    ((curve.Converter == null) ? "unknown" : curve.Converter.ToSiFactor.ToString()));
            }
        }

        /// <summary>
        /// Creates the shift curve (and optional QC curves) with the array size required by the well
        /// section that the depth correction is being applied to
        /// </summary>
        private void SetupOutputCurves()
        {
            int shiftArraySize;

            if (shift.IpCurveExists)
            {
                // Guarantee the units are set to match the DepthUnits
                if (shift.Units != shift.DepthUnits)
                {
                    // This assignment is the unit change that the validation warning announces.
                    shift.Units = shift.DepthUnits;
                }

                shiftArraySize = shift.ZDimension;
                LogCurveInfo(shift);
            }
            else
            {
                // create the shift curve
                shiftArraySize = Convert.ToInt32(shift.CurveSet.Spacing / zAccel.DepthStep_native);
                try
                {
                    shift = CreateCurve(shift.CurveSet, shift.CurveName, CurveType.Shift, UnitType.Length, zAccel.DepthUnits, 1, shiftArraySize, ShiftDescription);
                    Log("Creating {0} curve {1}...", ShiftDescription, shift.FullName);
                    //
                    // Echo back curve properties for logging
                    //
                    LogCurveInfo(shift);
                }
                catch
                {
                    LogFatal("Failed to create output curve(s).");
                    // Rethrown after logging, so DepthCorrect's handler also reports it and the
                    // caller receives the original exception.
                    throw;
                }
            }
            if(createInterimCurves)
            {
                smoothedAccel = FindOrCreateCurve(shift.CurveSet, SmoothedAccelName, CurveType.SmoothedAccel, UnitType.Acceleration, StandardUnit.MetresPerSecond2, 1, shiftArraySize, SmoothedAccelDescription);
                toolVelocity = FindOrCreateCurve(shift.CurveSet, ToolVelocityName, CurveType.ToolVelocity, UnitType.Velocity, StandardUnit.MetresPerSecond, 1, shiftArraySize, ToolVelocityDescription);
                rawShift = FindOrCreateCurve(shift.CurveSet, RawShiftName, CurveType.RawShift, UnitType.Length, StandardUnit.Metres, 1, shiftArraySize, RawShiftDescription);
                if (_AutoShiftCalibration)
                {
                    wavelength = FindOrCreateCurve(shift.CurveSet, WavelengthName, CurveType.Wavelength, UnitType.Length, StandardUnit.Metres, 1, shiftArraySize, WavelengthDescription);
                    autoCalShift = FindOrCreateCurve(shift.CurveSet, AutoCalShiftName, CurveType.AutoCalShift, UnitType.Length, StandardUnit.Metres, 1, shiftArraySize, AutoCalShiftDescription);
                }
                toolInfo = FindOrCreateCurve(shift.CurveSet, ToolInfoName, CurveType.Information, UnitType.Length, StandardUnit.Unknown, 1, shiftArraySize, ToolInfoDescription);
                //Used for converting the numerical flags to text explanations
                toolTextInfo = FindOrCreateCurve(shift.CurveSet, ToolInfoTextName, CurveType.InformationText, UnitType.Length, StandardUnit.Unknown, 1, shiftArraySize, ToolInfoTextDescription);
            }
        }

        /// <summary>
        /// Sets the first and last array indices of the main depth array to be corrected. 
        /// </summary>
        private void SetCorrectionRange()
        {
            // Whole-well runs use every index. Otherwise each depth becomes an index, the indices
            // are ordered so the start is the lower one, and the depths are snapped back to the
            // grid. Downlog counts down the well from depth_m[0], the top; Uplog counts up the
            // well from depth_m[0], the bottom. Example (Downlog, top 100.0 m, step 0.1 m): a
            // requested top of 100.04 m gives index 0 and snaps to 100.0 m.
            int topIdx, bottomIdx;
            if (correctWholeWell)
            {
                correctionStartIdx = 0;
                correctionEndIdx = pointCount - 1;
                LogInfo("Correcting whole well (idx {0} to {1})", correctionStartIdx, correctionEndIdx);
            }
            else
            {
                //
                // find indices of input depths in logging direction
                //
                correctionTopDepth_m = shift.DepthConverter.ToSi(correctionTopDepth_native);
                correctionBottomDepth_m = shift.DepthConverter.ToSi(correctionBottomDepth_native);
                topIdx = GetIdxForDepth(correctionTopDepth_m);
                bottomIdx = GetIdxForDepth(correctionBottomDepth_m);
                if (LoggingDirection == LoggingDirection.Downlog)
                {
                    correctionStartIdx = topIdx;
                    correctionEndIdx = bottomIdx;
                    correctionTopDepth_m = depth_m[0] + (topIdx * depthStep_m);
                    correctionBottomDepth_m = depth_m[0] + (bottomIdx * depthStep_m);
                }
                else
                {
                    correctionStartIdx = bottomIdx;
                    correctionEndIdx = topIdx;
                    correctionTopDepth_m = depth_m[0] - (topIdx * depthStep_m);
                    correctionBottomDepth_m = depth_m[0] - (bottomIdx * depthStep_m);
                }
                correctionTopDepth_native = shift.ConvertDepthFromSi(correctionTopDepth_m);
                // The snapped native depths are clamped to the well limits before SetCurveValues
                // uses them to position and bound its writes.
                if (correctionTopDepth_native < wellTopDepth_native)
                {
                    correctionTopDepth_native = wellTopDepth_native;
                }
                correctionBottomDepth_native = shift.ConvertDepthFromSi(correctionBottomDepth_m);
                if (correctionBottomDepth_native > wellBottomDepth_native)
                {
                    correctionBottomDepth_native = wellBottomDepth_native;
                }
                LogInfo("Correcting well between {0:G8} {1} and {2:G8} {1} (idx {3} to {4})", 
                    correctionTopDepth_native, shift.DepthUnitSymbol, correctionBottomDepth_native, correctionStartIdx, correctionEndIdx);
            }
        }

        /// <summary>
        /// The index counts from the well top in Downlog and from the well bottom in Uplog. Halves
        /// round away from zero, and the result is clamped to 0..pointCount-1. Example (Uplog,
        /// bottom 200.0 m, step 0.5 m): depth 198.75 m gives 2.5, rounded to 3.
        /// </summary>
        private int GetIdxForDepth(double depth_m)
        {
            int idx;
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                idx = Convert.ToInt32(Math.Round((depth_m - wellTopDepth_m) / depthStep_m, MidpointRounding.AwayFromZero));
            }
            else
            {
                idx = Convert.ToInt32(Math.Round((wellBottomDepth_m - depth_m) / depthStep_m, MidpointRounding.AwayFromZero));
            }
            if (idx < 0)
            {
                idx = 0;
            }
            else if (idx >= pointCount)
            {
                idx = pointCount - 1;
            }
            return idx;
        }
        /// <summary>
        /// Text information curves are created with string data; all others use the default numeric
        /// form. A 1x1 size makes a scalar curve and anything else an array curve. The unit symbol
        /// and description are set before wrapping.
        /// </summary>
        private Curve CreateCurve(ICurveSet curveSet, string name, CurveType cType, UnitType unitType, StandardUnit units, int xDimension, int zDimension, string description)
        {
            ICurve ipCurve;
            if (xDimension == 1 && zDimension == 1)
            {
                if (cType == CurveType.InformationText)
                {
                    ipCurve = curveSet.NewCurve(name,CurveDataType.Text,DataType.String);
                }
                else
                {
                    ipCurve = curveSet.NewCurve(name);
                }
            }
            else
            {
                if (cType == CurveType.InformationText)
                {
                    ipCurve = curveSet.NewArrayCurve(name, xDimension, zDimension, false, CurveDataType.Text,DataType.String);
                }
                else
                {
                    ipCurve = curveSet.NewArrayCurve(name, xDimension, zDimension, false);
                }
            }
            //
            // Set all new curve properties
            //
            ipCurve.Units = StandardUnitSymbol.GetSymbol(units);
            ipCurve.Description = description;

            return new Curve(cType, description, name, ipCurve, unitType);
        }
        /// <summary>
        /// An existing QC curve of the same name in the set is reused as found, keeping its units
        /// and dimensions; only missing curves are created.
        /// </summary>
        private Curve FindOrCreateCurve(ICurveSet curveSet, string name, CurveType cType, UnitType unitType, StandardUnit units, int xDimension, int zDimension, string description)
        {
            ICurve ipCurve;
            if (FindOutputCurve(Curve.GetFullCurveName(curveSet.ShortName, name), out ipCurve))
            {
                return new Curve(cType, description, name, ipCurve, unitType);
            }
            return CreateCurve(curveSet, name, cType, unitType, units, xDimension, zDimension, description);
        }
        /// <summary>
        /// Determine whether the data is taken whilst the tool is going down the well or whilst it is going up the well.
        /// Gravity calibration always works on downlog ordered data, the original direction is kept.
        /// </summary>
        private void GetLoggingDirection()
        {
            //
            // If we have a logging direction, skip the detection step.
            //
            if (LoggingDirection != LoggingDirection.Detect)
            {
                if (CalibrationMode == CalibrationMode.Gravity)
                {
                    _OriginalLoggingDirection = _LoggingDirection;
                    _LoggingDirection = LoggingDirection.Downlog;
                }
                return;
            }

            if (!elapsedT.HasData || !elapsedT.IsCumulative)
            {
                LogFatal("Logging direction cannot be detected.");
                if (!elapsedT.IpCurveExists)
                {
                    LogFatal("Cumulative time curve not provided.");
                }
                else
                {
                    LogFatal("Cumulative time curve is not actually cumulative.");
                }
                throw (new Exceptions.DepthCorrectException("Logging direction cannot be detected as cumulative time curve was not provided or did not contain suitable data"));
            }
            //
            // Get logging direction from cumulative time
            // 
            if (elapsedT.TimeIncreases)
            {
                _LoggingDirection = LoggingDirection.Downlog;
            }
            else if (elapsedT.TimeDecreases)
            {
                _LoggingDirection = LoggingDirection.Uplog;
            }
            else
            {
                throw (new Exceptions.DepthCorrectException("Logging direction cannot be detected as cumulative time direction cannot be determined"));
            }
            Log("Logging direction detected from cumulative time data is {0}", _LoggingDirection);

            if (CalibrationMode == CalibrationMode.Gravity)
            {
                _OriginalLoggingDirection = _LoggingDirection;
                _LoggingDirection = LoggingDirection.Downlog;
            }
        }

        /// <summary>
        /// pointCount comes from the shift curve, so every array matches the output grid. depth_m
        /// is filled with -999 and then copied into the other arrays as the null template;
        /// ExtractCurveData later overwrites depth_m itself. The deviation and Q accelerometer
        /// arrays exist only in Gravity mode, and the half-width array starts at zero.
        /// </summary>
        private void CreateDataArrays()
        {
            //
            // pointCount is the size of the output shift array...
            //
            pointCount = shift.ValueCount;
            rawAccel_mps2 = new double[pointCount];
            surfaceV_mps = new double[pointCount];
            meanAccel_mps2 = new double[pointCount];
            zAccel_mps2 = new double[pointCount];
            deltaT_s = new double[pointCount];
            elapsedT_s = new double[pointCount];
            elapsedT_native = new double[pointCount];
            depth_m = new double[pointCount];
            autoCalShift_m = new double[pointCount];
            shift_m = new double[pointCount];                           // calculated shifts before calibration correction
            calibratedShift_m = new double[pointCount];
            meanShift_m = new double[pointCount];                       // shift filtered with calibration width
            toolV_mps = new double[pointCount];
            toolD_m = new double[pointCount];
            toolFlag = new double[pointCount];
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                devi_degrees = new double[pointCount];
                qAccel_data = new double[pointCount];
            }
            for (int i = 0; i < pointCount; i++)
            {
                depth_m[i] = -999.0;
            }
            //
            // Initialise all the arrays to NULL
            //
            depth_m.CopyTo(rawAccel_mps2, 0);
            depth_m.CopyTo(surfaceV_mps, 0);
            depth_m.CopyTo(meanAccel_mps2, 0);
            depth_m.CopyTo(zAccel_mps2, 0);
            depth_m.CopyTo(deltaT_s, 0);
            depth_m.CopyTo(elapsedT_s, 0);
            depth_m.CopyTo(elapsedT_native, 0);
            depth_m.CopyTo(autoCalShift_m, 0);
            depth_m.CopyTo(shift_m, 0);
            depth_m.CopyTo(calibratedShift_m, 0);
            depth_m.CopyTo(meanShift_m, 0);
            depth_m.CopyTo(toolV_mps, 0);
            depth_m.CopyTo(toolD_m, 0);
            depth_m.CopyTo(toolFlag, 0);
            //
            // For automatic calibration
            //
            calibrationHalfWidths_pts = new int[pointCount];
        }

        /// <summary>
        /// Depths are read first because every other curve is resampled onto depth_m. Intervals
        /// come from the interval curve when it has data, and are replaced by differences of
        /// cumulative time when that is the chosen source; haveHighResDeltaT and deltaTSourceCurve
        /// record which was used. Cyclic correction runs before the differences are taken.
        /// Interval-type cumulative curves are summed only afterwards, because
        /// GetDeltaTFromElapsedT copies interval values as they are.
        /// </summary>
        private void ExtractCurveData()
        {
            //
            // Read the shift curve depths first, all other curves are read at these depths
            //
            GetCurveDepths_m(shift, ref depth_m);

            double[] curveValue_native;

            GetCurveValues(zAccel, out curveValue_native, ref rawAccel_mps2);

            if (CalibrationMode == CalibrationMode.Gravity)
            {
                // Deviation is converted to the catalogue's angle unit instead of SI, through the
                // conversion factor that GetCurveValues computes.
                GetCurveValues(devi, out curveValue_native, ref devi_degrees, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Angle));
                if (qAccel.IpCurveExists)
                {
                    GetCurveValues(qAccel, out curveValue_native, ref qAccel_data);
                }
            }

            double[] tempDeltaT_s;
            double[] tempElapsedT;
            if (deltaT.HasData)
            {
                GetCurveValues(deltaT, out tempDeltaT_s, ref deltaT_s);
                haveHighResDeltaT = true;
                deltaTSourceCurve = deltaT;
            }
            if (elapsedT.HasData)
            {
                GetCurveValues(elapsedT, out tempElapsedT, ref elapsedT_s);
                if (elapsedT.IsCyclicCumulative)
                {
                    // correct cyclic cumulative time
                    CorrectCyclicElapsedT(tempElapsedT);
                }
                    
                if (deltaTSource == DeltaTSource.ElapsedT)
                {
                    GetDeltaTFromElapsedT();
                    haveHighResDeltaT = true;
                    deltaTSourceCurve = elapsedT;
                }
                if (elapsedT.TimeType == TimeType.Interval)
                {
                    MakeElapsedTCumulative();
                }
            }
            if (surfaceV.HasData)
            {
                GetCurveValues(surfaceV, out curveValue_native, ref surfaceV_mps);
                // Later time estimates and validity checks expect surface velocity to be positive
                // in Downlog and negative in Uplog.
                CorrectSurfaceVSign(); 
            }
        }
        /// <summary>
        /// time_native is the native-unit array from GetCurveValues, in logging order, and
        /// rawtime_native refers to the same array, so Array.Reverse changes it in place. For
        /// Downlog the data is reversed before CorrectCyclicTime, and elapsedT_s is reversed back
        /// afterwards to return it to logging order. Failures are logged with the curve name and
        /// rethrown.
        /// </summary>
        private void CorrectCyclicElapsedT(double[] time_native)
        {
            try
            {
                double[] rawtime_native = time_native;

                if (_LoggingDirection == LoggingDirection.Downlog)
                {
                    Array.Reverse(rawtime_native);
                }
                elapsedT.CorrectCyclicTime(rawtime_native, ref elapsedT_s);
                if (_LoggingDirection == LoggingDirection.Downlog)
                {
                    Array.Reverse(elapsedT_s);
                }
            }
            catch (Exception ex)
            {
                LogFatal("Failed to correct cyclic cumulative time curve '{0}'.", elapsedT.FullName);
                LogFatal(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Gets Delta T from elapsed time
        /// </summary>
        private void GetDeltaTFromElapsedT()
        {
            // Interval-type cumulative curves are copied as they stand. Otherwise each interval is
            // the difference from the previous sample, and the first is null: elapsed 10.00,
            // 10.02, 10.05 gives -999, 0.02, 0.03. Where either sample is null, the entry is left
            // unchanged.
            Log("Calculating time intervals from elapsed time");
            if (elapsedT.TimeType == TimeType.Interval)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    deltaT_s[i] = elapsedT_s[i];
                }
                return;
            }
            deltaT_s[0] = -999;
            for (int i = 1; i < pointCount; i++)
            {
                if(!IsNullValue(elapsedT_s[i]) && !IsNullValue(elapsedT_s[i-1]))
                {
                    deltaT_s[i] = (elapsedT_s[i] - elapsedT_s[i - 1]);
                }
            }
        }

        /// <summary>
        /// Makes time cumulative
        /// </summary>
        private void MakeElapsedTCumulative()
        {
            // Builds a new array of running sums. Leading nulls stay null except the last one
            // before the first value, which becomes time zero. If the first value is at index 0,
            // index 0 becomes zero and summing starts at index 1. Example: -999, 0.02, 0.03, -999,
            // 0.01 gives 0, 0.02, 0.05, -999, 0.06, because nulls inside the data stay null
            // without resetting the total.
            Log("Converting elapsed time from interval to cumulative");
            double[] tempElapsedT_s = elapsedT_s;
            elapsedT_s = new double[pointCount];
            int i = 0;
            while(i < pointCount && IsNullValue(tempElapsedT_s[i]))
            {
                elapsedT_s[i] = -999;
                i++;
            }
            if (i == 0)
            {
                i++;
            }
            elapsedT_s[i - 1] = 0;
            double total = 0;
            for (; i < pointCount; i++)
            {
                if (IsNullValue(tempElapsedT_s[i]))
                {
                    elapsedT_s[i] = -999;
                }
                else
                {
                    total += tempElapsedT_s[i];
                    elapsedT_s[i] = total;
                }
            }
        }
        /// <summary>
        /// Reads the depths of the specified curve into the depth array in logging direction order.
        /// </summary>
        /// <param name="curve"></param>
        /// <param name="outDepth_m"></param>
        private void GetCurveDepths_m(Curve curve, ref double[] outDepth_m)
        {
            // Downlog fills depth_m from index 0 upward as the iterator advances. Uplog fills from
            // the last index downward, so index 0 ends up holding the last sample the iterator
            // visits. If the curve yields more samples than pointCount, the rest are ignored with
            // a warning.
            ICurveDataIterator curveData = well.GetCurveDataIterator();
            curveData.Add(curve.IpCurve);
            if (curve.IsZArray)
            {
                curveData.SetArrayReferenceCurve(curve.ArrayCurve);
            }
            else
            {
                curveData.SetReferenceCurveSet(curve.IpCurve);
            }
            int inputDepthIdx;
            int increment;
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                inputDepthIdx = 0;
                increment = 1;
            }
            else
            {
                inputDepthIdx = pointCount - 1;
                increment = -1;
            }
            curveData.MoveFirst();
            do
            {
                if (inputDepthIdx < 0 || inputDepthIdx >= pointCount)
                {
                    LogWarning("Inconsistent {0} curve data extent at depth {1:G8} {2}, data below this has been ignored.", curve.Description, curveData.Depth, shift.DepthUnitSymbol);
                    break;
                }
                outDepth_m[inputDepthIdx] = curve.GetDepth_si(curveData);
                inputDepthIdx += increment;
            } while (curveData.MoveNext());

            Log("Read {0} depths from {1} curve between {2}m and {3}m", pointCount, curve.Description, curve.TopDepth_m, curve.BottomDepth_m);
        }

        /// <summary>
        /// Reads curve values and interpolates them onto the depth array
        /// </summary>
        /// <param name="curve"></param>
        /// <param name="outValue_native"></param>
        /// <param name="outValue_si"></param>
        /// <param name="convertToUnit">Optional unit to convert to instead of SI</param>
        private void GetCurveValues(Curve curve, out double[] outValue_native, ref double[] outValue_si, Unit convertToUnit = null)
        {
            // Reads the curve into its own depth and value arrays in logging order, then resamples
            // them onto depth_m. An output depth matching a sample within tolerance takes that
            // sample's value. Otherwise the value is interpolated between that sample and the
            // next, placed one nominal depth step away. Output depths outside the curve's range
            // are null. Example (Downlog): 5 at 100.0 m and 7 at 100.2 m with a 0.2 m step give
            // 5.5 at 100.05 m.
            bool haveData;
            
            int validValues = 0;
            double curveDepth_m, nextOutputDepth_m;
            //
            // Initialise curve depths and values arrays (input curves)
            //
            double[] curveDepths_m = new double[curve.ValueCount];
            double[] curveValues_native = new double[curve.ValueCount];
            //
            // Initialise the curve arrays...
            //
            outValue_native = new double[pointCount];
            //
            // Use the curve data iterator
            //
            ICurveDataIterator curveData = well.GetCurveDataIterator();
            curveData.Add(curve.IpCurve);
            if (curve.IsZArray)
            {
                curveData.SetArrayReferenceCurve(curve.ArrayCurve);
            }
            else
            {
                curveData.SetReferenceCurveSet(curve.IpCurve);
            }
            int inputIdx;
            int inputIncrement;
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                inputIdx = 0;
                inputIncrement = 1;
            }
            else
            {
                inputIdx = curve.ValueCount - 1;
                inputIncrement = -1;
            }

            double conversionToUnit = 1.0;
            Unit curveUnit;
            // A target unit is only used when the curve's units parse as an angle and can convert
            // to it. The factor is the converted value of 1.0; otherwise it stays 1.0.
            if ((convertToUnit != null) && 
                (UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).TryUnitFromString(curve.IpCurve.Units, out curveUnit)) 
                && (curveUnit.CanConvert(convertToUnit)))
            {
                conversionToUnit = curveUnit.ToUnit(convertToUnit, 1.0);
            }

            curveData.MoveFirst();
            do
            {
                if (inputIdx < 0 || inputIdx >= curve.ValueCount)
                {
                    LogWarning("Inconsistent {0} curve data extent at depth {1:G8} {2}, data below this has been ignored.", curve.Description, curveData.Depth, curve.DepthUnitSymbol);
                    break;
                }
                curveDepths_m[inputIdx] = curve.GetDepth_si(curveData);
                curveValues_native[inputIdx] = curve.GetValue_nativeUnits(curveData);
                inputIdx += inputIncrement;
            } while (curveData.MoveNext());

            //
            // Fill the output arrays at the output depths
            // 
            int i;
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                i = 0;
                // Leading output depths above the curve are set to null, and the sample pointer
                // then restarts at the first sample.
                for (; i < pointCount && depth_m[i] < curve.TopDepth_m; i++)
                {
                    //
                    // Output depths above the curve - fill with nulls
                    //
                    outValue_native[i] = -999;
                    outValue_si[i] = -999;
                }
                inputIdx = 0;

                //
                // NOW START INTERPOLATION OF THE DATA
                //
                while (i < pointCount && depth_m[i] <= curve.BottomDepth_m && inputIdx < curveDepths_m.Length - 1)
                {
                    haveData = false;
                    while (!haveData && inputIdx < curveDepths_m.Length)
                    {
                        curveDepth_m = curveDepths_m[inputIdx];
                        nextOutputDepth_m = curveDepth_m + curve.DepthStep_m;
                        if (IsEqualDepth(curveDepth_m, depth_m[i]))
                        {
                            outValue_native[i] = curveValues_native[inputIdx];
                            validValues++;
                            haveData = true;
                        }
                        else if (nextOutputDepth_m > depth_m[i] && inputIdx < curveDepths_m.Length - 1)
                        {
                            outValue_native[i] = Interpolate(depth_m[i], curveDepth_m, curveValues_native[inputIdx], nextOutputDepth_m, curveValues_native[inputIdx + 1]);
                            validValues++;
                            haveData = true;
                        }
                        else
                        {
                            inputIdx++; // move down to the next curve value
                        }
                        if (haveData)
                        {
                            if (IsNullValue(outValue_native[i]))
                            {
                                outValue_si[i] = -999;
                            }
                            else if (convertToUnit != null)
                            {
                                // With a target unit the value is multiplied by the factor above.
                                // When the units could not be parsed, that factor is still 1.0 and
                                // the native value passes through.
                                outValue_si[i] = outValue_native[i] * conversionToUnit;
                            }
                            else
                            {
                                outValue_si[i] = curve.ConvertValueToSi(outValue_native[i]);
                            }
                        }
                    }
                    i++;
                }
                //
                // NOW PAD IN NULLLS FOR THE REST OF THE ARRAY
                //
                while (i < pointCount)
                {
                    // Output depths below the curve's bottom, or left over when the samples run
                    // out, are null.
                    outValue_native[i] = -999;
                    outValue_si[i] = -999;
                    i++;
                }
            }
            else
            {
                i = 0;
                // In Uplog both depth lists descend from the bottom, so leading outputs deeper
                // than the curve are null.
                for (; i < pointCount && depth_m[i] > curve.BottomDepth_m; i++)
                {
                    outValue_native[i] = -999;
                    outValue_si[i] = -999;
                }
                inputIdx = 0;

                //
                // NOW START INTERPOLATION OF THE DATA
                //
                while (i < pointCount && depth_m[i] >= curve.TopDepth_m && inputIdx < curveDepths_m.Length - 1)
                {
                    haveData = false;
                    while (!haveData && inputIdx < curveDepths_m.Length)
                    {
                        // Here the current sample is the deeper end, and the next sample is taken
                        // one nominal step shallower. Example: 4 at 200.0 m and 6 at 199.8 m give
                        // 5 at 199.9 m, interpolating between inputIdx + 1 and inputIdx.
                        nextOutputDepth_m = curveDepths_m[inputIdx];
                        curveDepth_m = nextOutputDepth_m - curve.DepthStep_m;
                        if (IsEqualDepth(nextOutputDepth_m, depth_m[i]))
                        {
                            outValue_native[i] = curveValues_native[inputIdx];
                            validValues++;
                            haveData = true;
                        }
                        else if (curveDepth_m < depth_m[i] && inputIdx < curveDepths_m.Length - 1)
                        {
                            outValue_native[i] = Interpolate(depth_m[i], curveDepth_m, curveValues_native[inputIdx + 1], nextOutputDepth_m, curveValues_native[inputIdx]);
                            validValues++;
                            haveData = true;
                        }
                        else
                        {
                            inputIdx++; // move to the next curve value
                        }
                        if (haveData)
                        {
                            if (IsNullValue(outValue_native[i]))
                            {
                                outValue_si[i] = -999;
                            }
                            else
                            {
                                outValue_si[i] = curve.ConvertValueToSi(outValue_native[i]);
                            }
                        }
                    }
                    i++;
                }
                //
                // NOW PAD IN NULLLS FOR THE REST OF THE ARRAY
                //
                while (i < pointCount)
                {
                    outValue_native[i] = -999;
                    outValue_si[i] = -999;
                    i++;
                }
            }
            Log("Read or interpolated {0} values from {1} curve between {2:G8}m and {3:G8}m", validValues, curve.Description, curve.TopDepth_m, curve.BottomDepth_m);
        }

        /// <summary>
        /// Linear interpolation by depth. A null at either end makes the result null instead of
        /// mixing -999 into it.
        /// </summary>
        private double Interpolate(double depth, double depth1, double value1, double depth2, double value2)
        {
            if (IsNullValue(value1) || IsNullValue(value2))
            {
                return -999;
            }
            return value1 + ((value2 - value1) * (depth - depth1) / (depth2 - depth1));
        }

        /// <summary>
        /// Flips the sign of the surface wireline velocity if it is inconsistent with the logging direction
        /// </summary>
        private void CorrectSurfaceVSign()
        {
            // The decision uses the curve's average native value. When that average has the wrong
            // sign (negative in Downlog or positive in Uplog), every non-null value is flipped
            // together.
            if ((_LoggingDirection == LoggingDirection.Downlog && surfaceV.AverageValue_native < 0) || (_LoggingDirection == LoggingDirection.Uplog && surfaceV.AverageValue_native > 0))
            {
                LogInfo("Sign of surface velocity data is inconsistent with specified logging direction.");
                LogInfo("Sign of surface velocity values will be flipped.");
                for (int i = 0; i < pointCount; i++)
                {
                    if(!IsNullValue(surfaceV_mps[i]))
                    {
                        surfaceV_mps[i] = - surfaceV_mps[i];
                    }
                }
            }
        }

        /// <summary>
        /// Sums the non-null intervals at idx - 1, idx and idx + 1, skipping positions outside the
        /// array. It reports a break when the sum exceeds SectionSearchDeltaT_s. Example: 0.01, 3.2
        /// and 0.01 sum to 3.22 s, above 3 s. A single long interval therefore marks its own point
        /// and both neighbours.
        /// </summary>
        private bool IsDeltaTDiscontinuity(int midIdx, out double outTime_s)
        {
            outTime_s = 0;
            // Sum the time intervals around the point
            for (int idx = midIdx - 1; idx <= midIdx + 1; idx++)
            {
                if ((idx >= 0) && (idx < pointCount) && !IsNullValue(deltaT_s[idx]))
                {
                    outTime_s += deltaT_s[idx];
                }
            }
            return (outTime_s > SectionSearchDeltaT_s);
        }

        /// <summary>
        /// A break is a step backwards in time or a jump larger than SectionSearchElapsedT_s. With
        /// a null previous value there is no break, so the first valid time never breaks.
        /// </summary>
        private bool IsElapsedTDiscontinuity(int idx, double lastElapsedTime_s, out double outTimeDiff_s)
        {
            outTimeDiff_s = 0;          
            if (!IsNullValue(elapsedT_s[idx]) && !IsNullValue(lastElapsedTime_s))
            {
                outTimeDiff_s = elapsedT_s[idx] - lastElapsedTime_s;
                return (outTimeDiff_s < 0) || (outTimeDiff_s > SectionSearchElapsedT_s);
            }
            return false;
        }

        /// <summary>
        /// A break is a change in magnitude of more than SectionSearchSurfaceV_mps from the
        /// previous non-null value. The first valid value never breaks.
        /// </summary>
        private bool IsSurfaceVDiscontinuity(int idx, double lastSurfaceV_mps, out double outVDiff_mps)
        {
            outVDiff_mps = 0;
            if (!IsNullValue(surfaceV_mps[idx])  && !IsNullValue(lastSurfaceV_mps))
            {
                outVDiff_mps = surfaceV_mps[idx] - lastSurfaceV_mps;
                return (Math.Abs(outVDiff_mps) > SectionSearchSurfaceV_mps);
            }
            return false;
        }

        /// <summary>
        /// Splits the correction range into logging sections at time and surface velocity discontinuities
        /// and determines whether drill pipe or wireline logging has been used.
        /// </summary>
        private void GetLoggingSections()
        {
            // Walks the correction range once. A section opens at the first point with no null and
            // no break, and closes at the next break, ending at the last point that had neither.
            // Nulls inside a section do not close it, but they are not counted as its last valid
            // point. Each break writes its code to toolFlag (10 interval, 20 cumulative, 30
            // velocity), and a later check overwrites an earlier one at the same point.
            // Afterwards, the number of sections 27 to 29 m high decides between drill pipe and
            // wireline.
            LoggingSection section = null;
            int lastValidIdx = correctionStartIdx;
            int up;
            int loggingSectionIndex;
            
            bool sectionBreakFound;
            bool inSection = false;
            double intervalSum, surfaceVDiff, timeDiff;
            
            // Starting from -999 means the first non-null time and velocity are compared against
            // nothing and cannot break.
            double lastSurfaceV = -999;
            double lastTime = -999;

            System.Diagnostics.Trace.Indent();
            for (int idx = correctionStartIdx; idx <= correctionEndIdx; idx++)
            {
                sectionBreakFound = false;               // Set if a discontinuity is found at this point
                bool isInvalid = false;                  // Flags NULL values in time or velocity.

                toolFlag[idx] = 0;
                //
                // Deal with Delta T discontinuities
                //
                if (deltaT.IpCurveExists)
                {
                    if (IsNullValue(deltaT_s[idx]))
                    {
                        isInvalid = true;
                    }
                    else
                    {
                        if (IsDeltaTDiscontinuity(idx, out intervalSum))
                        {
                            if (inSection)
                            {
                                Log("Time interval discontinuity at {0} [idx {1}] ({2}, limit is {3})",
                                    GetNativeDepthStr(idx), idx, deltaT.GetNativeValueStr(intervalSum), deltaT.GetNativeValueStr(SectionSearchDeltaT_s));
                            }
                            sectionBreakFound = true;
                            toolFlag[idx] = 10;
                        }
                    }
                }
                if (elapsedT.IpCurveExists)
                {
                    if (IsNullValue(elapsedT_s[idx]))
                    {
                        isInvalid = true;
                    }
                    else
                    {
                        if (IsElapsedTDiscontinuity(idx, lastTime, out timeDiff))
                        {
                            if (inSection)
                            {
                                Log("Cumulative time discontinuity at {0} [idx {1}] ({2}, limit is {3})",
                                    GetNativeDepthStr(idx), idx, elapsedT.GetNativeValueStr(timeDiff), elapsedT.GetNativeValueStr(SectionSearchElapsedT_s));
                            }
                            sectionBreakFound = true;
                            toolFlag[idx] = 20;
                        }
                        // The previous value is updated even at a break, so the next point is
                        // compared with the value after the jump.
                        lastTime = elapsedT_s[idx];
                    }
                }
                //
                // Deal with surface velocity discontinuities
                //
                if (CalibrationMode != CalibrationMode.Gravity)
                {
                    if (surfaceV.IpCurveExists)
                    {
                        if (IsNullValue(surfaceV_mps[idx]))
                        {
                            isInvalid = true;
                        }
                        else
                        {
                            if (IsSurfaceVDiscontinuity(idx, lastSurfaceV, out surfaceVDiff))
                            {
                                if (inSection)
                                {
                                    Log("Surface velocity discontinuity at {0} [idx {1}] ({2} magnitude limit is {3})",
                                        GetNativeDepthStr(idx), idx, surfaceV.GetNativeValueStr(surfaceVDiff), surfaceV.GetNativeValueStr(SectionSearchSurfaceV_mps));
                                }
                                sectionBreakFound = true;
                                toolFlag[idx] = 30;
                            }
                            lastSurfaceV = surfaceV_mps[idx];
                        }
                    }
                }
                //
                // Keep track of valid sections and deal with end of sections.
                //
                if (inSection)
                {
                    if (!isInvalid && !sectionBreakFound)
                    {
                        lastValidIdx = idx;
                    }
                    if (sectionBreakFound)
                    {
                        // If no valid point was seen since this section opened, lastValidIdx still
                        // holds an older index, and the end falls back to the start point.
                        // Example: a section opened at 500 with valid points to 640 and a break at
                        // 641 ends at 640, with 141 points and a height of 141 depth steps.
                        if (lastValidIdx >= section.StartIdx)
                        {
                            up = lastValidIdx;
                        }
                        else
                        {
                            up = section.StartIdx;
                        }
                        loggingSectionIndex = up - section.StartIdx + 1;
                        section.EndIdx = up;
                        section.PointCount = loggingSectionIndex;
                        section.Height_m = loggingSectionIndex * depthStep_m;
                        inSection = false;
                        Log("Logging section {0} ends at {1} [idx {2}], {3} points, height {4}", sections.Count, GetNativeDepthStr(up), up, section.PointCount, shift.GetNativeDepthStr(section.Height_m));
                        System.Diagnostics.Trace.Unindent();
                        sections.Add(section);
                    }
                }
                else if (!sectionBreakFound)  
                {
                    if (!isInvalid)
                    {
                        // The third argument is whether the time source is surface velocity.
                        section = new LoggingSection(sections.Count, idx, (deltaTSource == DeltaTSource.SurfaceV));
                        inSection = true;
                        Log("Logging section {0} starts at {1} [idx {2}]", sections.Count, GetNativeDepthStr(idx), idx);
                        System.Diagnostics.Trace.Indent();
                    }
                }
            }
            //
            // Close the final section at the end of the data
            //
            if (inSection)
            {
                // The last section, if still open, ends at its last valid point.
                section.EndIdx = lastValidIdx;
                section.PointCount = section.EndIdx - section.StartIdx + 1;
                section.Height_m = section.PointCount * depthStep_m;
                Log("Logging section {0} ends at end of data {1} [idx {2}], {3} points, height {4}", sections.Count, GetNativeDepthStr(section.EndIdx), section.EndIdx, section.PointCount, shift.GetNativeDepthStr(section.Height_m));
                System.Diagnostics.Trace.Unindent();
                sections.Add(section);
            }
            //
            // Now determine whether drill pipe or wireline logging has been used.
            //
            int sectionsOfStandLength = 0;

            for (int i = 0; i < sections.Count; i++)
            {
                if (sections[i].Height_m >= DrillStandMinLength_m && sections[i].Height_m <= DrillStandMaxLength_m)
                {
                    sectionsOfStandLength++;
                }
            }

            // At least two sections of stand length mean drill pipe logging; fewer are taken as
            // wireline.
            if (sectionsOfStandLength >= DrillPipeLoggingMinStands)
            {
                loggingMethod = LoggingMethod.DrillPipe;
            }
            else
            {
                loggingMethod = LoggingMethod.WireLine;
            }
            LogInfo("{0} logging section(s) detected.", sections.Count);
            LogInfo("Logging method: {0} ({1} sections are of stand length [{2} to {3}m]).", loggingMethod, sectionsOfStandLength, DrillStandMinLength_m, DrillStandMaxLength_m);
        }

        /// <summary>
        /// Fixed plausibility ranges in SI units from the class constants; a value on either bound
        /// is valid.
        /// </summary>
        private bool IsValidDepth(double d_m)
        {
            return (d_m >= MinValidDepth_m && d_m <= MaxValidDepth_m);
        }

        private bool IsValidDeltaT(double t_s)
        {
            return (t_s >= MinValidTimeInterval_s && t_s <= MaxValidTimeInterval_s);
        }

        private bool IsValidElapsedT(double t_s)
        {
            return (t_s >= MinValidElapsedTime_s && t_s <= MaxValidElapsedTime_s);
        }

        private bool IsValidZAccel(double a_mps2)
        {
            return (a_mps2 >= MinValidRawZAccel_mps2 && a_mps2 <= MaxValidRawZAccel_mps2);
        }

        /// <summary>
        /// Uplog velocities are negative after CorrectSurfaceVSign, so their negation is checked.
        /// For example, -0.3 m/s in Uplog passes the 0.0001 to 0.5 m/s range.
        /// </summary>
        private bool IsValidSurfaceVelocity(double v_mps)
        {
            if (LoggingDirection == LoggingDirection.Downlog)
            {
                return (v_mps >= MinValidSurfaceVelocity_mps && v_mps <= MaxValidSurfaceVelocity_mps);
            }
            else
            {
                return ((-v_mps) >= MinValidSurfaceVelocity_mps && (-v_mps) <= MaxValidSurfaceVelocity_mps);
            }
        }

        /// <summary>
        /// Validates the data values of the current section, nulling invalid values and checking the
        /// proportion of invalid values against the allowed limits.
        /// </summary>
        /// <returns>true if the section is valid</returns>
        private bool ValidateSectionDataValues()
        {
            double depthStep;
            bool isValidSection = true;             // Assume the section is valid until we discover otherwise.

            int badvIdx = 0;
            int badtimeIdx = 0;
            int badcTimeIdx = 0;
            int badzIdx = 0;
            double lastTime = -999;
            double percentBad;

            for (int idx = currentSection.StartIdx; idx <= currentSection.EndIdx; idx++)
            {
                if (!IsValidDepth(depth_m[idx]))
                {
                    LogWarning("Depth value {0} is invalid. Valid range: {1} to {2}.", GetNativeDepthStr(idx), shift.GetNativeDepthStr(MinValidDepth_m), shift.GetNativeDepthStr(MaxValidDepth_m));
                    isValidSection = false;
                }
                //
                // Validate the depth steps
                //
                if (idx > currentSection.StartIdx)
                {
                    if (LoggingDirection == LoggingDirection.Downlog)
                    {
                        depthStep = depth_m[idx] - depth_m[idx - 1];
                    }
                    else
                    {
                        depthStep = depth_m[idx - 1] - depth_m[idx];
                    }
                    // A step must lie between 0.001 and 0.1 m and within 10% of the average step.
                    // Example with an average of 0.01 m: a step of 0.0112 m is 12% off and
                    // invalid.
                    if (depthStep < MinValidDepthStep_m || depthStep > MaxValidDepthStep_m)
                    {
                        LogWarning("Depth step {0} from {1} to {2} is invalid. Must be between {3} and {4}.",
                            shift.GetNativeDepthStr(depthStep), GetNativeDepthStr(idx - 1), GetNativeDepthStr(idx), shift.GetNativeDepthStr(MinValidDepthStep_m), shift.GetNativeDepthStr(MaxValidDepthStep_m));
                        isValidSection = false;
                    }
                    else if ((Math.Abs((depthStep - depthStep_m) / depthStep_m) * OneHundredPercent) > MaxDepthStepDiscrepancy_pct)
                    {
                        LogWarning("Depth step {0} from {1} to {2} is invalid. Must be within {3}% of average step {4}.",
                            shift.GetNativeDepthStr(depthStep), GetNativeDepthStr(idx - 1), GetNativeDepthStr(idx), MaxDepthStepDiscrepancy_pct, shift.GetNativeDepthStr(depthStep_m));
                        isValidSection = false;
                    }
                }
                //
                // Validate time intervals by: (a) resetting invalid intervals to null for later interpolation
                // and (b) counting up the number of invalid time intervals.
                //
                if (haveHighResDeltaT)
                {
                    // These checks apply only to intervals taken from a curve; estimated intervals
                    // are computed later.
                    if(IsNullValue(deltaT_s[idx]))
                    {
                        badtimeIdx = badtimeIdx + 1;
                    }
                    else if(!IsValidDeltaT(deltaT_s[idx]))
                    {
                        LogInfo("Time interval {0} at {1} is invalid. Must be between {2} and {3}. Value nulled.", 
                            deltaTSourceCurve.GetNativeValueStr(deltaT_s[idx]), GetNativeDepthStr(idx), deltaTSourceCurve.GetNativeValueStr(MinValidTimeInterval_s), deltaTSourceCurve.GetNativeValueStr(MaxValidTimeInterval_s));
                        deltaT_s[idx] = -999;
                        toolFlag[idx] = 40;
                        badtimeIdx = badtimeIdx + 1;
                    }
                }
                //
                // Validate surface wireline velocity by: (a) resetting invalid values to null for later interpolation
                // and (b) counting up the number of invalid surface velocities.
                //
                if (surfaceV.IpCurveExists)
                {
                    if (IsNullValue(surfaceV_mps[idx]))
                    {
                        badvIdx = badvIdx + 1;
                    }
                    else if (!IsValidSurfaceVelocity(surfaceV_mps[idx]))
                    {
                        LogInfo("Surface velocity {0} at {1} is invalid. Must be between {2} and {3}. Value nulled.",
                            surfaceV.GetNativeValueStr(surfaceV_mps[idx]), GetNativeDepthStr(idx), surfaceV.GetNativeValueStr(MinValidSurfaceVelocity_mps), surfaceV.GetNativeValueStr(MaxValidSurfaceVelocity_mps));
                        surfaceV_mps[idx] = -999;
                        toolFlag[idx] = 50;       
                        badvIdx = badvIdx + 1;
                    }
                }
                //
                // Validate elapsed time by: (a) resetting invalid values to null
                // and (b) counting up the number of invalid values.
                //
                if (elapsedT.IpCurveExists)
                {
                    if (IsNullValue(elapsedT_s[idx]))
                    {
                        badcTimeIdx = badcTimeIdx + 1;
                    }
                    else
                    {
                        if (IsValidElapsedT(elapsedT_s[idx]))
                        {
                            // Cumulative time must strictly increase in logging order. A nulled
                            // value then becomes lastTime, so the next point is not compared.
                            // Example: 10, 11, 10.5, 12 nulls 10.5 and accepts 12 unchecked.
                            if (!IsNullValue(lastTime) && (elapsedT_s[idx] <= lastTime))
                            {
                                LogInfo("Cumulative time {0} at {1} is not greater than previous time {2}. Value nulled.",
                                    elapsedT.GetNativeValueStr(elapsedT_s[idx]), GetNativeDepthStr(idx), elapsedT.GetNativeValueStr(lastTime));
                                elapsedT_s[idx] = -999;
                                toolFlag[idx] = 60;
                                badcTimeIdx = badcTimeIdx + 1;
                            }
                            lastTime = elapsedT_s[idx];
                        }
                        else
                        {
                            LogInfo("Cumulative time {0} at {1} is invalid. Must be between {2} and {3}. Value nulled.",
                                elapsedT.GetNativeValueStr(elapsedT_s[idx]), GetNativeDepthStr(idx), elapsedT.GetNativeValueStr(MinValidElapsedTime_s), elapsedT.GetNativeValueStr(MaxValidElapsedTime_s));
                            elapsedT_s[idx] = -999;
                            badcTimeIdx = badcTimeIdx + 1;
                        }
                    }
                }
                //
                // Validate Z acceleration.
                //
                if (IsNullValue(rawAccel_mps2[idx]))
                {
                    badzIdx = badzIdx + 1;
                }
                else if(!IsValidZAccel(rawAccel_mps2[idx]))
                {
                    LogInfo("Z accel {0} at {1} is invalid. Must be between {2} and {3}. Value nulled.",
                        zAccel.GetNativeValueStr(rawAccel_mps2[idx]), GetNativeDepthStr(idx), zAccel.GetNativeValueStr(MinValidRawZAccel_mps2), zAccel.GetNativeValueStr(MaxValidRawZAccel_mps2));
                    rawAccel_mps2[idx] = -999;
                    badzIdx = badzIdx + 1;
                }
            }
            if (haveHighResDeltaT)
            {
                // Percentages use the section's full point count, so 18 bad of 300 is 6%.
                percentBad = (OneHundredPercent * badtimeIdx) / (currentSection.PointCount);
                if (percentBad > MaxSectionInvalidDeltaTValues_pct)
                {
                    LogInfo("Proportion of invalid time interval values ({0:F2}%) exceeds maximum allowed ({1}%).", percentBad, MaxSectionInvalidDeltaTValues_pct);
                    LogInfo("Time intervals will be calculated from depth and surface velocity.");
                    currentSection.CalculateDeltaT = true;
                }
                else if (badtimeIdx > 0)
                {
                    Log("{0}/{1} invalid time values ({2:F4}%)", badtimeIdx, currentSection.PointCount, percentBad);
                }
            }
            if (surfaceV.IpCurveExists)
            {

                percentBad = OneHundredPercent * badvIdx / (currentSection.PointCount);
                // When intervals will be calculated from surface velocity, velocity is held to the
                // 5% interval limit instead of its usual 50%.
                if (currentSection.CalculateDeltaT && percentBad > MaxSectionInvalidDeltaTValues_pct)
                {
                    LogInfo("Surface velocity is required to calculate time intervals.");
                    LogInfo("Proportion of invalid surface velocity values ({0:F2}%) exceeds maximum allowed ({1}%).", percentBad, MaxSectionInvalidDeltaTValues_pct);
                    isValidSection = false;
                }
                else if (!currentSection.CalculateDeltaT && percentBad > MaxSectionInvalidSurfaceVValues_pct)
                {
                    LogInfo("Proportion of invalid surface velocity values ({0:F2}%) exceeds maximum allowed ({1}%).", percentBad, MaxSectionInvalidSurfaceVValues_pct);
                    isValidSection = false;
                }
                else if (badvIdx > 0)
                {
                    Log("{0}/{1} invalid surface velocity values ({2:F4}%)", badvIdx, currentSection.PointCount, percentBad);
                }
            }
            if (elapsedT.IpCurveExists)
            {
                percentBad = OneHundredPercent * badcTimeIdx / (currentSection.PointCount);
                if (percentBad > MaxSectionInvalidElapsedTValues_pct)
                {
                    LogInfo("Proportion of invalid cumulative time values ({0:F2}%) exceeds maximum allowed ({1}%).", percentBad, MaxSectionInvalidElapsedTValues_pct);
                    isValidSection = false;
                }
                else if (badcTimeIdx > 0)
                {
                    Log("{0}/{1} invalid cumulative time values ({2:F4}%)", badcTimeIdx, currentSection.PointCount, percentBad);
                }
            }
            // Z acceleration is always required, and at most 5% of its values may be bad.
            percentBad = OneHundredPercent * badzIdx / (currentSection.PointCount);
            if (percentBad > MaxSectionInvalidZAccelValues_pct)
            {
                LogInfo("Proportion of invalid Z accel values ({0:F2}%) exceeds maximum allowed ({1}%).", percentBad, MaxSectionInvalidZAccelValues_pct);
                isValidSection = false;
            }
            else if (badzIdx > 0)
            {
                Log("{0}/{1} invalid Z accel values ({2:F4}%)", badzIdx, currentSection.PointCount, percentBad);
            }
            return isValidSection;
        }

        /// <summary>
        /// Validates the time intervals of the current section against the times expected from the
        /// surface velocity, nulling suspect times. If too many times are null or suspect, all times of
        /// the section will be calculated from depth and surface velocity.
        /// </summary>
        private void ValidateSectionTimeIntervals()
        {
            bool haveUnvalidatedTimes = false;
            double totV = 0;
            double aV, magExpectedInterval, aTime, ratio, badPercent;
            int version_idx, windowIdx, validVCount;
            double[] tempTime;
            int nullTimeCount = 0;

            if (currentSection.CalculateDeltaT)
            {
                Log("Time interval validation skipped as times will be calculated from surface velocity.");
                return;
            }
            Log("Validating time intervals. Window width {0} points, max time {1} x expected", TimeValidationWindowWidth, TimeValidationMaxMultiple);
            System.Diagnostics.Trace.Indent();
            
            for (int idx = currentSection.StartIdx; idx <= currentSection.EndIdx; idx++)
            {
                if(IsNullValue(deltaT_s[idx]))
                {
                    nullTimeCount++;
                }
            }
            int maxNullPointCount = Convert.ToInt32(((currentSection.PointCount * MaxNullTimeValues_pct) / OneHundredPercent));
            if (nullTimeCount > maxNullPointCount)
            {
                LogInfo("Number of null times exceeds limit ({0}, {1:F2}%).", maxNullPointCount, MaxNullTimeValues_pct);
                LogInfo("All time intervals within logging section {0} {1} will be calculated from depth and surface velocity.", currentSection.Index, GetNativeDepthRangeStr(currentSection));
                currentSection.CalculateDeltaT = true;
                return;
            }
            // Ratios are computed from this copy, and the check on deltaT_s stops a value nulled
            // by an earlier overlapping window from being counted again.
            tempTime = (double[])deltaT_s.Clone();
            int totalBadTime = nullTimeCount;
            
            // Run a moving window over the section, comparing each time with the time expected
            // from the average surface velocity in the window.
            for (version_idx = currentSection.StartIdx; version_idx <= currentSection.EndIdx - TimeValidationWindowWidth + 1 && !currentSection.CalculateDeltaT; version_idx++)
            {
                // Windows overlap, so each point can be tested by up to 241 windows. A section
                // shorter than the window gets no window, and none of its intervals is checked.
                // The outer loop also stops once CalculateDeltaT is set.
                totV = 0;
                validVCount = 0;
                for (windowIdx = 0; windowIdx < TimeValidationWindowWidth; windowIdx++)
                {
                    aV = surfaceV_mps[version_idx + windowIdx];
                    if (!IsNullValue(aV))
                    {
                        totV += aV;
                        validVCount++;
                    }
                }
                // Without any velocity in the window the expected interval is unknown. Those times
                // stay unchecked, and a message notes this at the end.
                if (validVCount == 0)
                {
                    haveUnvalidatedTimes = true;
                    continue;
                }
                aV = totV / validVCount;
                magExpectedInterval = depthStep_m / aV;
                if (LoggingDirection == LoggingDirection.Uplog)
                {
                    magExpectedInterval = -magExpectedInterval;
                }
                for (windowIdx = 0; windowIdx < TimeValidationWindowWidth; windowIdx++)
                {
                    aTime = tempTime[version_idx + windowIdx];
                    if (!IsNullValue(aTime))
                    {
                        ratio = aTime / magExpectedInterval;
                        if (ratio > TimeValidationMaxMultiple)
                        {
                            if (!IsNullValue(deltaT_s[version_idx + windowIdx]))
                            {
                                LogInfo("Time interval {0} at {1} is suspect ({2:F2} x expected time of {3}. Value nulled.", 
                                    deltaTSourceCurve.GetNativeValueStr(aTime), GetNativeDepthStr(version_idx + windowIdx), ratio, deltaTSourceCurve.GetNativeValueStr(magExpectedInterval));
                                deltaT_s[version_idx + windowIdx] = -999;
                                totalBadTime++;
                                if (totalBadTime > maxNullPointCount)
                                {
                                    LogInfo("Number of suspect times exceeds limit ({0}, {1:F2}%).", maxNullPointCount, MaxNullTimeValues_pct);
                                    LogInfo("All time intervals within logging section {0} {1} will be calculated from depth and surface velocity.", currentSection.Index, GetNativeDepthRangeStr(currentSection));
                                    currentSection.CalculateDeltaT = true;
                                    // The break only leaves the inner loop; the outer loop
                                    // condition then ends the scan because CalculateDeltaT is set.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            System.Diagnostics.Trace.Unindent();
            badPercent = OneHundredPercent * totalBadTime / currentSection.PointCount;
            if (!currentSection.CalculateDeltaT)
            {
                LogInfo("Logging section {0} {1} has {2} ({3:F4}%) null and invalid time values.", currentSection.Index, GetNativeDepthRangeStr(currentSection), totalBadTime, badPercent);
                LogInfo("{0} value(s) were nulled because the value was suspect.", totalBadTime - nullTimeCount);
                if (haveUnvalidatedTimes)
                {
                    LogInfo("Not all time values could be validated because insufficient surface velocity data was available.");
                }
            }
        }

        /// <summary>
        /// Compares the logged depth range with the depth calculated from surface velocity and time.
        /// If the discrepancy is too large, all times of the section will be estimated.
        /// </summary>
        private void CheckSectionDataConsistency()
        {
            double m = 0.0;
            double orient = 0.0;
            double cd;
            int numpts = 0;

            if (haveHighResDeltaT && surfaceV.IpCurveExists && !currentSection.CalculateDeltaT)
            {
                //
                // Depth from surface velocity and time
                //
                int cdsIdx;
                for (cdsIdx = currentSection.FirstValidIdx; cdsIdx <= currentSection.LastValidIdx; cdsIdx++)
                {
                    if (!IsNullValue(surfaceV_mps[cdsIdx]) && !IsNullValue(deltaT_s[cdsIdx]))
                    {
                        m += surfaceV_mps[cdsIdx] * deltaT_s[cdsIdx];
                        numpts++;
                    }
                }
                //
                // Calculate expected depth using the depth step
                //
                orient = numpts * depthStep_m;
                if (LoggingDirection == LoggingDirection.Uplog)
                {
                    m = -m;
                }
                //
                // Calculations and consistency check...
                //      
                cd = orient - m;
                double errorRatio = OneHundredPercent * Math.Abs(cd / orient);
                if (errorRatio > MaxDepthDiscrepancy_pct)
                {
                    LogInfo("Difference ({0:F2}%) between logged depth {1:f2}m and depth from surface velocity and time {2:F2}m is above limit ({3}%)", errorRatio, orient, m, MaxDepthDiscrepancy_pct);
                    LogInfo("All time intervals for section {0} {1} will be estimated from depth and surface velocity", currentSection.Index, GetNativeDepthRangeStr(currentSection));
                    currentSection.CalculateDeltaT = true;
                }
                else
                {
                    Log("Logged depth {0:F2}m, depth from surface velocity and time {1:F2}m ({2:F2}% difference)", orient, m, errorRatio);
                }
            }
        }
        
        /// <summary>
        /// The first and last points where every source in use has a value bound the section's
        /// processing range. Fewer than MinSectionProcessingPoints (120) between them, inclusive,
        /// rejects the section. ValidHeight_m is the depth difference taken in whichever order
        /// makes it positive for the direction.
        /// </summary>
        private bool GetValidSectionDataLimits()
        {
            bool haveFirst = false;
            int idx;
            for (idx = currentSection.StartIdx; idx <= currentSection.EndIdx; idx++)
            {
                if (AreAllDataPointsValid(idx))
                {
                    currentSection.FirstValidIdx = idx;
                    haveFirst = true;
                    break;
                }
            }
            if (!haveFirst)
            {
                LogInfo("Section {0} {1} has no points with all curves valid after data validation and interpolation.", currentSection.Index, GetNativeDepthRangeStr(currentSection));
                return false;
            }
            int revIdx;
            for (revIdx = currentSection.EndIdx; revIdx >= currentSection.StartIdx; revIdx--)
            {
                if (AreAllDataPointsValid(revIdx))
                {
                    currentSection.LastValidIdx = revIdx;
                    break;
                }
            }
            
            currentSection.ValidPointCount = currentSection.LastValidIdx - currentSection.FirstValidIdx + 1;
            if (currentSection.ValidPointCount < MinSectionProcessingPoints)
            {
                LogInfo("Section {0} {1} has insufficient points ({2}) after finding start of logging, minimum is {3}.", currentSection.Index, GetNativeDepthRangeStr(currentSection), currentSection.ValidPointCount, MinSectionProcessingPoints);
                return false;
            }
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                currentSection.ValidHeight_m = depth_m[currentSection.LastValidIdx] - depth_m[currentSection.FirstValidIdx];
                Log("Section {0} data range after validation and interpolation is {1} ({2} points) from {3} to {4}", currentSection.Index, shift.GetNativeDepthStr(currentSection.ValidHeight_m), currentSection.ValidPointCount, GetNativeDepthStr(currentSection.FirstValidIdx), GetNativeDepthStr(currentSection.LastValidIdx));
            }
            else
            {
                currentSection.ValidHeight_m = depth_m[currentSection.FirstValidIdx] - depth_m[currentSection.LastValidIdx];
                Log("Section {0} data range after validation and interpolation is {1} ({2} points) from {3} to {4}", currentSection.Index, shift.GetNativeDepthStr(currentSection.ValidHeight_m), currentSection.ValidPointCount, GetNativeDepthStr(currentSection.LastValidIdx), GetNativeDepthStr(currentSection.FirstValidIdx));
            }
            return true;
        }

        #region InterpolateSectionMissingValues
        /// <summary>
        /// Surface velocity is interpolated over runs of up to 1200 nulls, and its ends are
        /// flat-filled. Intervals (only when supplied) and raw acceleration are interpolated over
        /// runs of up to 5, with their ends left null.
        /// </summary>
        private void InterpolateSectionMissingValues()
        {
            if (surfaceV.IpCurveExists)
            {
                InterpolateSectionMissingValues(ref surfaceV_mps, CurveType.SurfaceV, MaxSurfaceVInterpolationPoints, true);
            }
            if (haveHighResDeltaT)
            {
                InterpolateSectionMissingValues(ref deltaT_s, CurveType.DeltaT, MaxTimeInterpolationPoints, false);
            }
            InterpolateSectionMissingValues(ref rawAccel_mps2, CurveType.ZAccel, MaxZAccelInterpolationPoints, false);           
        }
        /// <summary>
        /// interpolates missing values (ie. NULLS)
        /// </summary>
        /// <param name="values"></param>
        /// <param name="curveType"></param>
        /// <param name="maxNullCount">Maximum number of consecutive nulls to interpolate</param>
        /// <param name="flatLineStartAndEnd">Fill the start and end of the section with the first and last valid values</param>
        private void InterpolateSectionMissingValues(ref double[] values, CurveType curveType, int maxNullCount, bool flatLineStartAndEnd)
        {
            int nullStartIdx = 0;
            int nullEndIdx = 0;
            int firstValidIdx = 0;
            int lastValidIdx = 0;
            int idx, n ;
            bool haveFirst = false;
            bool haveNull, haveGap;
            //
            // Find the first valid value
            //
            for (idx = currentSection.StartIdx; idx <= currentSection.EndIdx; idx++)
            {
                if (!IsNullValue(values[idx]))
                {
                    firstValidIdx = idx;
                    haveFirst = true;
                    break;
                }
            }
            if (!haveFirst)
            {
                LogInfo("Cannot interpolate {0} between {1} and {2} as no valid values.", curveType, GetNativeDepthStr(currentSection.StartIdx), GetNativeDepthStr(currentSection.EndIdx));
                return;
            }
            //
            // Interpolate where required if valid.
            //
            for (idx = firstValidIdx; idx <= currentSection.EndIdx; )
            {
                haveNull = false;
                //
                // skip till first NULL
                //
                while (idx < currentSection.EndIdx && !haveNull)
                {
                    if (IsNullValue(values[idx]))
                    {
                        haveNull = true;
                        nullStartIdx = idx;
                    }
                    idx++;
                }
                if (!haveNull)
                {
                    break;
                }
                //
                // Now find the next valid value after the NULLs.
                //
                haveGap = false;
                while (idx <= currentSection.EndIdx && !haveGap)
                {
                    if (!IsNullValue(values[idx]))
                    {
                        haveGap = true;
                        nullEndIdx = idx - 1;
                    }
                    idx++;
                }
                if (!haveGap)
                {
                    // A null run reaching the end of the section has no right-hand value and is
                    // left as it is. The outer loop then ends because idx is past EndIdx.
                    continue;
                }
                // n is the inclusive length of the null run.
                n = nullEndIdx - nullStartIdx + 1;
                if (n <= maxNullCount)
                {
                    Interpolate(ref values, nullStartIdx, nullEndIdx);
                }
                else
                {
                    LogInfo("Too many null {0} values ({1}, max is {2}) to interpolate between {3} and {4}", curveType, n, maxNullCount, GetNativeDepthStr(nullEndIdx), GetNativeDepthStr(nullStartIdx)); 
                }
            }
            //
            // Fill the start and end of the section with constant values if required
            //
            if (flatLineStartAndEnd)
            {
                //
                // First fill the top of the array with the first valid measurement, if necessary
                //
                for (idx = firstValidIdx - 1; idx >= currentSection.StartIdx; idx--)
                {
                    values[idx] = values[firstValidIdx];
                }
                //
                // Now find the final valid value and fill the rest of the section with it.
                //
                lastValidIdx = currentSection.EndIdx;
                for (idx = currentSection.EndIdx; idx >= currentSection.StartIdx; idx--)
                {
                    if (!IsNullValue(values[idx]))
                    {
                        lastValidIdx = idx;
                        break;
                    }
                }
                for (idx = lastValidIdx + 1; idx <= currentSection.EndIdx; idx++)
                {
                    values[idx] = values[lastValidIdx];
                }
            }
        }
        #endregion

        /// <summary>
        /// Re-calculate all times of the section from depth and surface velocity
        /// </summary>
        private void EstimateAllSectionTimes()
        {
            // Passing false starts at FirstValidIdx + 1, because each interval needs the previous
            // depth. The second interval is then copied into the first.
            GetTimesFromSurfaceV(currentSection.FirstValidIdx, currentSection.LastValidIdx, false);
        }

        /// <summary>
        /// Finds gaps in time and estimates them from surface velocity
        /// </summary>
        private void FillSectionTimeGapsByEstimation()
        {
            // Finds each run of null intervals inside the valid range and estimates it from
            // surface velocity, using the depth just before the run as the first point's
            // reference. A run that reaches LastValidIdx without a later valid interval ends the
            // search and stays null.
            int startIdx = currentSection.FirstValidIdx;
            int gapStartIdx = -1;
            int gapEndIdx = -1;
            while (startIdx < currentSection.LastValidIdx)
            {
                //
                // Find a NULL section...
                //
                bool gap = false;
                while (startIdx < currentSection.LastValidIdx && !gap)
                {
                    if (IsNullValue(deltaT_s[startIdx]))
                    {
                        gap = true;
                        gapStartIdx = startIdx;
                    }
                    startIdx++;
                }
                if (!gap)
                {
                    break;
                }
                //
                // Find the end of the NULL region...
                //
                bool endGap = false;
                while (startIdx <= currentSection.LastValidIdx && !endGap)
                {
                    if (!IsNullValue(deltaT_s[startIdx]))
                    {
                        endGap = true;
                        gapEndIdx = startIdx - 1;
                    }
                    startIdx++;
                }
                if (!endGap)
                {
                    break;
                }
                GetTimesFromSurfaceV(gapStartIdx, gapEndIdx, true);
            }
        }

        /// <summary>
        /// estimate all times in range, using the point before the start if usePointBeforeStart is true
        /// </summary>
        /// <param name="startIdx"></param>
        /// <param name="endIdx"></param>
        /// <param name="usePointBeforeStart"></param>
        private void GetTimesFromSurfaceV(int startIdx, int endIdx, bool usePointBeforeStart)
        {
            // Each interval is the depth change from the previous point divided by surface
            // velocity: 0.01 m at 0.2 m/s gives 0.05 s. In Uplog the depth change and the velocity
            // are both negative, so the interval stays positive. Points with null velocity keep
            // their previous value.
            Log("Estimating time intervals from depth and surface velocity between {0} and {1}", GetNativeDepthStr(endIdx), GetNativeDepthStr(startIdx));
            if (!usePointBeforeStart)
            {
                startIdx++;
            }
            for (int idx = startIdx; idx <= endIdx; idx++)
            {
                if (!IsNullValue(surfaceV_mps[idx]))
                {
                    deltaT_s[idx] = (depth_m[idx] - depth_m[idx - 1]) / surfaceV_mps[idx];
                }
            }
            if (!usePointBeforeStart)
            {
                deltaT_s[startIdx - 1] = deltaT_s[startIdx];
            }
        }

        /// <summary>
        /// Linearly interpolates values over a run of nulls, using the valid values either side.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="nullStartIdx"></param>
        /// <param name="nullEndIdx"></param>
        private void Interpolate(ref double[] values, int nullStartIdx, int nullEndIdx)
        {
            // The neighbours at nullStartIdx - 1 and nullEndIdx + 1 are the valid values bounding
            // the run. The caller guarantees this by only passing runs found between valid values.
            double d0, dStep, v0, vStep;
            //
            // Work out steps...
            //
            d0 = depth_m[nullStartIdx - 1];
            dStep = depth_m[nullEndIdx + 1] - d0;

            v0 = values[nullStartIdx - 1];
            vStep = values[nullEndIdx + 1] - v0;
            //
            // Loop over the nulls...interpolating linearly
            //
            for (int idx = nullStartIdx; idx <= nullEndIdx; idx++)
            {
                values[idx] = v0 + vStep * (depth_m[idx] - d0) / dStep;
            }
        }

        /// <summary>
        /// Calculates the Z acceleration of the current section by removing the mean filtered raw acceleration,
        /// smoothing and snapping small values to zero.
        /// </summary>
        private void GetSectionZAccel()
        {
            //
            // Z accel mean filter
            //
            LowPassFilter(rawAccel_mps2, currentSection.FirstValidIdx, currentSection.LastValidIdx, _AccelMeanFilter_pts.Value, meanAccel_mps2);
            //
            // Z accel calibration
            //
            for (int idx = currentSection.FirstValidIdx; idx <= currentSection.LastValidIdx; idx++)
            {
                 zAccel_mps2[idx] = meanAccel_mps2[idx] - rawAccel_mps2[idx];
            }
            //
            // Z accel smoothing filter
            //
            if (_AccelSmoothFilter_pts.Value > 1)
            {
                LowPassFilter(zAccel_mps2, currentSection.FirstValidIdx, currentSection.LastValidIdx, _AccelSmoothFilter_pts.Value);
            }
            //
            // Snap to zero if within AccelZeroSnapLimit
            //
            double threshold_mps2 = zAccel.ConvertValueToSi(_AccelZeroSnapLimit.Value);
            // A limit of zero, the default, disables snapping.
            if (threshold_mps2 > 0)
            {
                for (int idx = currentSection.FirstValidIdx; idx <= currentSection.LastValidIdx; idx++)
                {
                    if (Math.Abs(zAccel_mps2[idx]) < threshold_mps2)
                    {
                        zAccel_mps2[idx] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Find where the logged data starts by examining zAccel to determine whether there is 
        /// non-quiescent behaviour i.e. magnitude above the quiescent zAccel value.
        /// </summary>
        private bool FindSectionLoggingStart()
        {
            if (CalibrationMode == CalibrationMode.Gravity)
            {
                return true;
            }
            int loggingStartIdx = -1;
            for (int idx = currentSection.FirstValidIdx; idx <= currentSection.LastValidIdx; idx++)
            {
                if (Math.Abs(zAccel_mps2[idx]) > QuiescentZAccelThreshold_mps2)
                {
                    loggingStartIdx = idx;
                    break;
                }
            }
            if (loggingStartIdx == -1)
            {
                LogInfo("Section {0} {1} has no Z acceleration values above the quiescent threshold ({2:F4}m/s2) and will not be depth corrected", currentSection.Index, GetNativeDepthRangeStr(currentSection), QuiescentZAccelThreshold_mps2);
                return false;
            }
            currentSection.FirstValidIdx = loggingStartIdx;
            currentSection.ValidPointCount = currentSection.LastValidIdx - currentSection.FirstValidIdx + 1;
            if (currentSection.ValidPointCount < MinSectionProcessingPoints)
            {
                LogInfo("Section {0} {1} has insufficient points after ignoring quiescent Z accelerations and will not be depth corrected", currentSection.Index, GetNativeDepthRangeStr(currentSection));
                return false;
            }
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                currentSection.ValidHeight_m = depth_m[currentSection.LastValidIdx] - depth_m[currentSection.FirstValidIdx];
                Log("Section {0} data range ignoring quiescent Z accelerations is {1} ({2} points) from {3} to {4}", currentSection.Index, shift.GetNativeDepthStr(currentSection.ValidHeight_m), currentSection.ValidPointCount, GetNativeDepthStr(currentSection.FirstValidIdx), GetNativeDepthStr(currentSection.LastValidIdx));
            }
            else
            {
                currentSection.ValidHeight_m = depth_m[currentSection.FirstValidIdx] - depth_m[currentSection.LastValidIdx];
                Log("Section {0} data range ignoring quiescent Z accelerations is {1} ({2} points) from {3} to {4}", currentSection.Index, shift.GetNativeDepthStr(currentSection.ValidHeight_m), currentSection.ValidPointCount, GetNativeDepthStr(currentSection.LastValidIdx), GetNativeDepthStr(currentSection.FirstValidIdx));
            }
            return true;
        }

        /// <summary>
        /// Perform the depth correction on the current section.
        /// The regions of the section that have valid data are found and each region is depth corrected.
        /// </summary>
        private void DepthCorrectSection()
        {
            bool valid, bad;
            int idx;

            int startIdx = -1;
            int endIdx = -1;
            idx = currentSection.FirstValidIdx;
            while (idx < currentSection.LastValidIdx)
            {
                //
                // Find the start of a range of valid data
                //
                valid = false;
                // The for increment moves idx one past the start point, so the end search begins
                // at startIdx + 1.
                for (; !valid && idx < currentSection.LastValidIdx; idx++)
                {
                    if(CalibrationMode == CalibrationMode.Gravity)
                    {
                        valid = !IsNullValue(rawAccel_mps2[idx]) && !IsNullValue(deltaT_s[idx]);
                    }
                    else
                    {
                        valid = !IsNullValue(zAccel_mps2[idx]) && !IsNullValue(deltaT_s[idx]);
                    }
                    if (CalibrationMode == CalibrationMode.VelocityAndShift)
                    {
                        valid = valid && !IsNullValue(surfaceV_mps[idx]);
                    }
                    if (valid)
                    {
                        startIdx = idx;
                    }
                }
                // No usable point was left, and the while condition then ends the loop.
                if (!valid)
                {
                    continue;
                }
                //
                // Find the end of the range of valid data
                //
                bad = false;
                for (; !bad && idx <= currentSection.LastValidIdx; idx++)
                {
                    if (CalibrationMode == CalibrationMode.Gravity)
                    {
                        bad = IsNullValue(rawAccel_mps2[idx]) || IsNullValue(deltaT_s[idx]);
                    }
                    else
                    {
                        bad = IsNullValue(zAccel_mps2[idx]) || IsNullValue(deltaT_s[idx]);
                    }
                    if (CalibrationMode == CalibrationMode.VelocityAndShift)
                    {
                        bad = bad || IsNullValue(surfaceV_mps[idx]);
                    }
                    if (bad)
                    {
                        endIdx = idx - 1;
                    }
                }
                if (bad)
                {
                    DepthCorrectRegion(startIdx, endIdx);
                }
                else if (idx > currentSection.LastValidIdx)
                {
                    DepthCorrectRegion(startIdx, currentSection.LastValidIdx);
                }
            }
        }

        #region depth correct one region of section
        /// <summary>
        /// Every region is recorded, even one too short to correct. Shifts are calculated, then
        /// copied unchanged in Gravity mode, or otherwise calibrated by subtracting a moving mean
        /// and optionally smoothed. A region where auto calibration finds too few maxima keeps the
        /// null initial values in calibratedShift_m.
        /// </summary>
        private void DepthCorrectRegion(int startIdx, int endIdx)
        {
            depthCorrectedRegions.Add(new Region(startIdx, endIdx));
            int regionPointCount = endIdx - startIdx + 1;

            ShiftMaxima[] maxima;

            if (regionPointCount < MinSectionProcessingPoints)
            {
                LogInfo("Section {0} region {1} has too few points ({2}, minimum is {3}) and will not be depth corrected", currentSection.Index, GetNativeDepthRangeStr(startIdx, endIdx), regionPointCount, MinSectionProcessingPoints);
                return;
            }
            Log("Depth correcting section {0} region {1}, {2} points", currentSection.Index, GetNativeDepthRangeStr(startIdx, endIdx), regionPointCount);
            try
            {
                // The try/finally keeps Trace indentation balanced even when a step throws.
                System.Diagnostics.Trace.Indent();
                Log("Calculating shifts");
                //
                // STEP 1 CALCULATE SHIFTS
                //
                CalculateShifts(startIdx, endIdx, _CalibrationMode, _VelocityCalibration_pts.Value, shift_m);

                if (_CalibrationMode == CalibrationMode.Gravity)
                {
                    for (int i = startIdx; i <= endIdx; i++)
                    {
                        calibratedShift_m[i] = shift_m[i];
                    }
                }
                else
                {
                    //
                    // STEP 2 CALIBRATE THE SHIFTS
                    //
                    if (_AutoShiftCalibration)
                    {
                        Log("Automatic shift calibration");
                        // When no peaks are found, only this region is left uncalibrated.
                        maxima = FindShiftMaxima(startIdx, endIdx);
                        // Maxima are kept across regions so that the wavelength QC curve can show
                        // them all.
                        allMaxima.AddRange(maxima);
                        if(GetCalibrationHalfWidths(startIdx, endIdx, maxima))
                        {
                            CalibrateShiftsVariableWindow(startIdx, endIdx);
                        }
                    }
                    else
                    {
                        Log("Fixed window shift calibration");
                        CalibrateShiftsFixedWindow(startIdx, endIdx);
                    }
                    //
                    // STEP 3 SMOOTH THE RESULTS WITH SMOOTH FILTER
                    //
                    if (_ShiftSmoothFilter_pts.Value > 1)
                    {
                        Log("Smoothing calibrated shifts");
                        LowPassFilter(calibratedShift_m, startIdx, endIdx, _ShiftSmoothFilter_pts.Value);
                    }
                }
            }
            finally
            {
                System.Diagnostics.Trace.Unindent();
            }
        }
        #endregion

        /// <summary>
        /// Only Gravity mode needs settings. The scale factor is standard gravity, 9.80665 m/s²,
        /// and the Q accelerometer flag follows whether that curve is bound. The direction code
        /// comes from the direction before Downlog was forced, and the spacing is the native depth
        /// step. Must run after GetLoggingDirection and GetDepthInfo, whose fields it reads.
        /// </summary>
        private void SetupBakerDLLInputs()
        {
            if (_CalibrationMode == CalibrationMode.Gravity)
            {
                BakerCalibrationSettings = new BakerAccelerometerSettings();
                BakerCalibrationSettings.GravityToDepthScaleFactor = 9.80665;
                if (!qAccel.IpCurveExists)
                {
                    BakerCalibrationSettings.NoQACurve = true;
                }
                else
                {
                    BakerCalibrationSettings.NoQACurve = false;
                }
                //
                // 0 = uplog, 1 = downlog, using the original logging direction
                //
                if (_OriginalLoggingDirection == LoggingDirection.Uplog)
                {
                    BakerCalibrationSettings.LoggingDirection = 0;
                }
                else
                {
                    BakerCalibrationSettings.LoggingDirection = 1;
                }
                BakerCalibrationSettings.Spacing = depthStep_native;
            }
            else
            {
                BakerCalibrationSettings = null;
            }
        }

        /// <summary>
        /// NumberLevels is endIdx - startIdx, and each array holds one more element, so the
        /// inclusive range is passed. Values are passed as floats, intervals in milliseconds, and
        /// the Q accelerometer array only when that curve exists. The routine returns depths, and
        /// each shift is the returned depth minus the input depth: 1500.12 m against 1500.00 m
        /// gives 0.12 m. When the call returns false, the shifts are left unchanged.
        /// </summary>
        private void CalculateShiftUsingBakerDll(int startIdx, int endIdx,  double[] toolShift_m) 
        {
            BakerCalibrationSettings.NumberLevels = endIdx - startIdx;
            BakerCalibrationSettings.TopDepth = depth_m[startIdx];
            //
            // Fill input data arrays, call the DLL and convert the output depths to shifts
            //
            double[] dllShift_m;
            float[] rawAccel = new float[BakerCalibrationSettings.NumberLevels + 1];
            float[] deltaT = new float[BakerCalibrationSettings.NumberLevels + 1];
            float[] qa = null;
            if(!BakerCalibrationSettings.NoQACurve)
            {
                //
                // Only assign the array if a qAccel curve exists
                //
                qa = new float[BakerCalibrationSettings.NumberLevels + 1];
            }
            float[] deviation = new float[BakerCalibrationSettings.NumberLevels + 1];
            float[] depth = new float[BakerCalibrationSettings.NumberLevels + 1];

            for (int idx = 0; idx <= BakerCalibrationSettings.NumberLevels; idx++)
            {
                rawAccel[idx] = (float)rawAccel_mps2[startIdx + idx];
                deltaT[idx] = (float)deltaT_s[startIdx + idx] * 1000.0f;// milliseconds
                depth[idx] = (float)depth_m[startIdx + idx];
                deviation[idx] = (float)devi_degrees[startIdx + idx];
                if(qa != null)
                {
                    qa[idx] = (float)qAccel_data[startIdx + idx];
                }
            }
            if (BakerAccelerometerHelper.CallBakerAccelerometerDll(BakerCalibrationSettings, rawAccel, deltaT, deviation, qa, depth, out dllShift_m))
            {
                for (int idx = 0; idx <= BakerCalibrationSettings.NumberLevels; idx++)
                {
                    if (IsNullValue(dllShift_m[idx]))
                    {
                        toolShift_m[startIdx + idx] = -999;
                    }
                    else
                    {
                        toolShift_m[startIdx + idx] = dllShift_m[idx] - depth[idx];
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the shifts of a region by integrating the Z acceleration to tool velocity and displacement
        /// and subtracting the logged depth change. Gravity calibration uses the external accelerometer DLL.
        /// </summary>
        private void CalculateShifts(int startIdx, int endIdx, CalibrationMode calMode, int velCalWidth_pts, double[] toolShift_m)
        {
            // Gravity mode delegates to the external routine. Otherwise velocity accumulates from
            // zero at the region start as v[i] = v[i-1] + a[i]·dt[i], is optionally calibrated,
            // and is integrated to displacement with the trapezoid rule. The shift is displacement
            // minus the logged depth change since the region start. Example: with dt 0.05 s and
            // velocities 0 then 0.01 m/s, displacement grows by (0 + 0.01) × 0.05 / 2 = 0.00025 m.
            // toolV_mps and toolD_m are overwritten over the range.
            if (calMode == CalibrationMode.Gravity)
            {
                CalculateShiftUsingBakerDll(startIdx, endIdx, toolShift_m);
                return;
            }

            //
            // Integrate acceleration to tool velocity
            //
            toolV_mps[startIdx] = 0.0;
            for (int i = startIdx + 1; i <= endIdx; i++)
            {
                toolV_mps[i] = toolV_mps[i - 1] + zAccel_mps2[i] * deltaT_s[i];
            }

            //
            // Calibrate the velocity if required
            //
            if (calMode == CalibrationMode.VelocityAndShift)
            {
                CalibrateVelocity(startIdx, endIdx, velCalWidth_pts, ref toolV_mps);
            }
            //
            // Integrate velocity to displacement using trapezoidal integration
            //
            toolD_m[startIdx] = 0;
            for (int i = startIdx + 1; i <= endIdx; i++)
            {
                //
                // The shift is the difference between the tool displacement and the logged depth change
                //
                toolD_m[i] = toolD_m[i - 1] + (((toolV_mps[i] + toolV_mps[i - 1]) * deltaT_s[i]) / 2.0);
                toolShift_m[i] = toolD_m[i] - (depth_m[i] - depth_m[startIdx]);
            }
        }

        /// <summary>
        /// Calibrates the velocity by subtracting its mean filtered value
        /// </summary>
        private void CalibrateVelocity(int startIdx, int endIdx, int filterWidth_pts, ref double[] velocity)
        {
            // Points outside the range are copied unchanged. Inside it, the velocity minus its
            // mean over filterWidth_pts points is stored, which removes the slowly varying part
            // before displacement is integrated. The ref parameter then points the caller's
            // variable (toolV_mps for the main pass) at the new array.
            double[] lowPassFilterResult = new double[pointCount];
            double[] calibratedVelocity = new double[pointCount];
            for (int i = 0; i < pointCount; i++)
            {
                calibratedVelocity[i] = velocity[i];
            }
            //
            // Mean filter the velocity
            //
            LowPassFilter(velocity, startIdx, endIdx, filterWidth_pts, lowPassFilterResult);
            //
            // Subtract the mean filtered velocity from the original velocity
            //
            for (int i = startIdx; i <= endIdx; i++)
            {
                calibratedVelocity[i] = velocity[i] - lowPassFilterResult[i];
            }
            velocity = calibratedVelocity;
        }
        /// <summary>
        /// Calibrates the shifts by subtracting their mean filtered value using a fixed window width
        /// </summary>
        /// <param name="startIdx"></param>
        /// <param name="endIdx"></param>
        private void CalibrateShiftsFixedWindow(int startIdx, int endIdx)
        {
            //
            // Mean Filter the Shift with the Calibration Window
            //
            LowPassFilter(shift_m, startIdx, endIdx, _ShiftCalibration_pts.Value, meanShift_m);
            //
            // Calibrate the shifts
            //
            for (int i = startIdx; i <= endIdx; i++)
            {
                calibratedShift_m[i] = shift_m[i] - meanShift_m[i];
            }
        }

        /// <summary>
        /// Calibrates the shifts by subtracting their mean filtered value using the automatic calibration window widths
        /// </summary>
        /// <param name="startIdx"></param>
        /// <param name="endIdx"></param>
        private void CalibrateShiftsVariableWindow(int startIdx, int endIdx)
        {
            //
            // Mean Filter the Shift with the automatic calibration half widths
            //
            LowPassFilter(shift_m, startIdx, endIdx, calibrationHalfWidths_pts, meanShift_m);
            //
            // Calibrate the depth corrected shifts
            //
            for (int i = startIdx; i <= endIdx; i++)
            {
                if (IsNullValue(meanShift_m[i]))
                {
                    calibratedShift_m[i] = -999;
                }
                else
                {
                    calibratedShift_m[i] = shift_m[i] - meanShift_m[i];
                }
            }
        }

        /// <summary>
        /// Writes the detection shifts into autoCalShift_m, which the auto-calibration QC curve
        /// later shows, and returns the maxima as an array. When none is found it returns an empty
        /// array with a warning, and GetCalibrationHalfWidths then declines the region.
        /// </summary>
        private ShiftMaxima[] FindShiftMaxima(int startIdx, int endIdx)
        {
            GetMaximaDetectionShifts(startIdx, endIdx, autoCalShift_m);
            List<ShiftMaxima> data = FindShiftMaxima(autoCalShift_m, startIdx, endIdx);
            if (data.Count == 0)
            {
                LogWarning("No max peaks found in section {0} data {1}.", currentSection.Index, GetNativeDepthRangeStr(startIdx, endIdx));
                return new ShiftMaxima[0];
            }
            ShiftMaxima[] maxima = new ShiftMaxima[data.Count];
            data.CopyTo(maxima);
            return maxima;
        }

        /// <summary>
        /// Calculates the smoothed, velocity calibrated shifts used for detecting the shift maxima.
        /// </summary>
        /// <param name="smoothShift">Output smoothed shifts</param>
        private void GetMaximaDetectionShifts(int startIdx, int endIdx, double[] smoothShift)
        {
            double[] primitiveShift = new double[pointCount];
            double[] primitiveShiftFilterd = new double[pointCount];
            double[] secondaryShift = new double[pointCount];

            CalculateShifts(startIdx, endIdx, CalibrationMode.VelocityAndShift, PeakDetectVelCalFilterWidth_pts, primitiveShift);
            LowPassFilter(primitiveShift, startIdx, endIdx, PeakDetectMeanFilterWidth_pts, primitiveShiftFilterd);

            for (int i = startIdx; i <= endIdx; i++)
            {
                secondaryShift[i] = primitiveShift[i] - primitiveShiftFilterd[i];
            }
            LowPassFilter(secondaryShift, startIdx, endIdx, PeakDetectShiftSmoothFilterWidth_pts, smoothShift);
        }

        /// <summary>
        /// Finds the maxima of the shifts from the sign changes of the smoothed shift gradient,
        /// ignoring maxima that are too close to the previous one.
        /// </summary>
        /// <param name="shifts">Smoothed shifts</param>
        /// <param name="startIdx"></param>
        /// <param name="endIdx"></param>
        /// <returns>List of maxima</returns>
        private List<ShiftMaxima> FindShiftMaxima(double[] shifts, int startIdx, int endIdx)
        {
            double[] velocity = new double[pointCount];
            double[] smoothVelocity = new double[pointCount];
            double[] previousVelocity = new double[pointCount];
            double[] nextVelocity = new double[pointCount];
            List<ShiftMaxima> data = new List<ShiftMaxima>();
            int firstIdx, lastIdx, lastNonZeroIdx;
            double lastNonZeroValue;
            double refDepth, currentDepth, wavelength_m;
            bool firstMaximum = true;
            bool foundMax = false;
            bool foundMin = false;

            //
            // Shift gradient
            //
            for (int i = startIdx + 1; i <= endIdx; i++)
            {
                velocity[i] = (shifts[i] - shifts[i - 1]) / depthStep_m;
            }
            LowPassFilter(velocity, startIdx, endIdx, peakDetectVelocitySmoothFilterWidth_pts, smoothVelocity);
            // Minimum separation in points: with a 0.005 m step the ratio is about 5.08, which
            // rounds to 5.
            int minValidWavelengthIdx = Convert.ToInt32(Math.Round(peakDetectMinValidWavelength_m / depthStep_m, MidpointRounding.AwayFromZero)); // idx diff corresponding to min valid separation
            //
            // Find the first non-zero gradient
            //
            firstIdx = startIdx;
            for (int i = startIdx; i <= endIdx; i++)
            {
                if (smoothVelocity[i] != 0)
                {
                    firstIdx = i;
                    break;
                }
            }
            //
            // Record the previous non-zero gradient within the minimum wavelength
            //
            lastNonZeroValue = smoothVelocity[firstIdx];
            lastNonZeroIdx = firstIdx;
            for (int i = firstIdx + 1; i <= endIdx; i++)
            {
                // Points farther than the minimum wavelength from the last non-zero gradient keep
                // 0, so they cannot qualify as maxima or minima.
                if (i - lastNonZeroIdx <= minValidWavelengthIdx)
                {
                    previousVelocity[i] = lastNonZeroValue;
                }
                if (smoothVelocity[i] != 0)
                {
                    lastNonZeroValue = smoothVelocity[i];
                    lastNonZeroIdx = i;
                }
            }
            //
            // Find the last non-zero gradient
            //
            lastIdx = endIdx;
            for (int i = endIdx; i >= firstIdx; i--)
            {
                if (smoothVelocity[i] != 0)
                {
                    lastIdx = i;
                    break;
                }
            }
            //
            // Record the next non-zero gradient within the minimum wavelength
            //
            lastNonZeroValue = smoothVelocity[lastIdx];
            lastNonZeroIdx = lastIdx;
            for (int i = lastIdx - 1; i >= firstIdx; i--)
            {
                if (lastNonZeroIdx - i <= minValidWavelengthIdx)
                {
                    nextVelocity[i] = lastNonZeroValue;
                }
                if (smoothVelocity[i] != 0)
                {
                    lastNonZeroValue = smoothVelocity[i];
                    lastNonZeroIdx = i;
                }
            }
            //
            // Find the maxima, alternating with minima
            //
            refDepth = depth_m[startIdx];
            for (int idx = firstIdx + 1; idx <= lastIdx; idx++)
            {
                // Candidates are points where the gradient is zero or has changed sign from the
                // previous non-zero gradient.
                if ((smoothVelocity[idx] == 0) || ((previousVelocity[idx] < 0) && (smoothVelocity[idx] > 0)) || ((previousVelocity[idx] > 0) && (smoothVelocity[idx] < 0)))
                {
                    currentDepth = depth_m[idx];
                    if ((previousVelocity[idx] > 0) && (nextVelocity[idx] < 0))
                    {
                        // foundMax blocks a second maximum until a minimum has been seen, so
                        // maxima and minima alternate.
                        if (!foundMax)
                        {
                            if (firstMaximum)
                            {
                                // The first maximum only provides the reference depth
                                firstMaximum = false;
                                refDepth = currentDepth;
                            }
                            else
                            {
                                wavelength_m = Math.Abs(refDepth - currentDepth);
                                // A rejected maximum does not move refDepth, so the next one is
                                // measured from the last accepted maximum.
                                if (wavelength_m <= peakDetectMinValidWavelength_m)
                                {
                                    Log("Maxima at {0} is too close to previous (wavelength {1:F5}m) ignored", GetNativeDepthStr(idx), wavelength_m);
                                }
                                else
                                {
                                    data.Add(new ShiftMaxima(idx, depth_m[idx], wavelength_m, _LoggingDirection));
                                    refDepth = currentDepth;
                                }
                            }
                            foundMax = true;
                            foundMin = false;
                        }
                    }
                    else if ((previousVelocity[idx] < 0) && (nextVelocity[idx] > 0) && !foundMin)
                    {
                        foundMin = true;
                        foundMax = false;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Calculates the automatic calibration half widths from the wavelengths of the shift maxima,
        /// so that each calibration window covers the specified number of cycles.
        /// </summary>
        /// <returns>false if there are insufficient maxima</returns>
        private bool GetCalibrationHalfWidths(int rangeStartIdx, int rangeEndIdx, ShiftMaxima[] maxima)
        {
            double fract, cycleFraction, cyclesDone, rawHalfWidth, totalWavelength;
            int sectionPointCount = rangeEndIdx - rangeStartIdx + 1;
            double[] rawHalfWidths = new double[sectionPointCount];
            double[] halfWidths = new double[sectionPointCount];
            ShiftMaxima refMax;
            int midMaximaIdx;
            //
            // Half the number of calibration cycles, rounded to the cycle resolution
            //
            double halfCyclesOverall = Round(_AutoShiftCalibrationCycles.Value / 2d, AutoShiftCalibrationCycleResolution);
            int aroundHalfCyclesBelow = Convert.ToInt32(Math.Ceiling(halfCyclesOverall));
            int idx, hcBelowIdx, hcAboveIdx;
            if(2 * aroundHalfCyclesBelow >= maxima.Length)
            {
                Log("Insufficient shift peaks for calibration in section {0} data {1}, section will not be depth corrected", currentSection.Index, GetNativeDepthRangeStr(rangeStartIdx, rangeEndIdx));
                return false;
            }
            midMaximaIdx = aroundHalfCyclesBelow - 1;
            refMax = maxima[midMaximaIdx];
            int firstCalcIdx = refMax.Idx;
            int lastCalcIdx = maxima[maxima.Length - aroundHalfCyclesBelow - 1].Idx - 1;
            // refMax is the first maximum at or beyond the point, and it advances as the point
            // passes each maximum's index.
            for (int count = firstCalcIdx; count <= lastCalcIdx; count++)
            {
                if (count > refMax.Idx)
                {
                    midMaximaIdx++;
                    refMax = maxima[midMaximaIdx];
                }

                // find the fraction of the way through the current wavelength that the shift point is
                fract = Math.Abs((depth_m[count] - refMax.PreviousDepth_m) / refMax.WavelengthBefore_m);

                // find the range of maxima covering the required number of cycles
                hcBelowIdx = midMaximaIdx + Convert.ToInt32(Math.Floor(fract - halfCyclesOverall));
                // The range is clamped to the available maxima. Near the ends this can leave fewer
                // cycles, which the check below catches.
                if (hcBelowIdx < 0)
                {
                    hcBelowIdx = 0;
                }

                hcAboveIdx = midMaximaIdx + Convert.ToInt32(Math.Ceiling(fract + halfCyclesOverall - 1.0));
                if (hcAboveIdx >= maxima.Length)
                {
                    hcAboveIdx = maxima.Length - 1;
                }

                // Worked example with half cycles 2 and fract 0.25, a quarter of the way from the
                // previous maximum to refMax. The range runs from mid + floor(-1.75) = mid - 2 to
                // mid + ceil(1.25) = mid + 2. The first maximum weighs Fract(2.75) = 0.75, the
                // last Fract(2.25) = 0.25 and the three between 1 each. cyclesDone is therefore 4,
                // and totalWavelength covers four cycles.
                totalWavelength = 0;
                cyclesDone = 0;
                for (int j = hcBelowIdx; j <= hcAboveIdx; j++)
                {
                    if (j == hcBelowIdx) // first maximum may contribute a partial cycle
                    {
                        cycleFraction = Fract(1 + halfCyclesOverall - fract);
                    } 
                    else if (j == hcAboveIdx) // last maximum may contribute a partial cycle
                    {
                        cycleFraction = Fract(halfCyclesOverall + fract);
                    }
                    else // other maxima contribute whole wavelengths
                    { 
                        cycleFraction = 1.0;
                    }
                    // An end fraction of exactly zero is counted as a whole cycle.
                    if (cycleFraction == 0)
                    {
                        cycleFraction = 1;
                    }
                    cyclesDone += cycleFraction;
                    totalWavelength += (cycleFraction * maxima[j].WavelengthBefore_m);
                }
                rawHalfWidths[count - rangeStartIdx] = totalWavelength;
                // A point whose summed cycles differ from the requested count by more than 0.01
                // gets a null width. That null survives the smoothing, becomes -1 in
                // calibrationHalfWidths_pts and gives a null calibrated shift.
                if (Math.Abs(_AutoShiftCalibrationCycles.Value - cyclesDone) * OneHundredPercent > 1.0)
                {
                    rawHalfWidths[count - rangeStartIdx] = -999;
                    LogWarning("Incorrect auto-calibration cycle count for idx {0}. Expected {1} but was {2}. Calibration width nulled", count, _AutoShiftCalibrationCycles.Value, cyclesDone);
                }
            }
            // pad with constant values
            for (idx = rangeStartIdx; idx < firstCalcIdx; idx++)
            {
                // Points before the first and after the last computed point copy the nearest
                // computed width.
                rawHalfWidths[idx - rangeStartIdx] = rawHalfWidths[firstCalcIdx - rangeStartIdx];
            }
            for (idx = lastCalcIdx + 1; idx <= rangeEndIdx; idx++)
            {
                rawHalfWidths[idx - rangeStartIdx] = rawHalfWidths[lastCalcIdx - rangeStartIdx];
            }
            // low pass filter
            LowPassFilter(rawHalfWidths, 0, sectionPointCount - 1, autoCalibrationSmoothWidth_pts, halfWidths);
            //
            // Limit the widths and convert them to integral half widths in points
            // 
            for (idx = 0; idx < sectionPointCount; idx++)
            {
                rawHalfWidth = halfWidths[idx];
                if (IsNullValue(rawHalfWidth))
                {
                    calibrationHalfWidths_pts[rangeStartIdx + idx] = -1;
                }
                else
                {
                    if (rawHalfWidth < autoCalibrationMinWindowWidth_m)
                    {
                        rawHalfWidth = autoCalibrationMinWindowWidth_m;
                    }
                    else if (rawHalfWidth > autoCalibrationMaxWindowWidth_m)
                    {
                        rawHalfWidth = autoCalibrationMaxWindowWidth_m;
                    }
                    // The width in metres spans the whole window, so halving it and dividing by
                    // the step gives the half width in points: 0.6 m at a 0.01 m step gives 30.
                    calibrationHalfWidths_pts[rangeStartIdx + idx] = Convert.ToInt32(Math.Round(rawHalfWidth / (2 * depthStep_m), MidpointRounding.AwayFromZero));
                }
            }
            return true;
        }
        /// <summary>
        /// Fractional part with the sign of the input: 2.75 gives 0.75, and -0.25 gives -0.25.
        /// </summary>
        private double Fract(double value)
        {
            return value - Math.Truncate(value);
        }

        /// <summary>
        /// Keeps the integer part and rounds the fraction to 1/resolution, with halves away from
        /// zero: Round(1.125, 100) gives 1.13.
        /// </summary>
        private double Round(double value, int resolution)
        {
            double intPart = Math.Truncate(value);
            double fracPart = value - intPart;
            return intPart + (Math.Round(fracPart * resolution, MidpointRounding.AwayFromZero) / resolution);
        }

        /// <summary>
        /// Writes the shift curve and, if required, the QC curves.
        /// </summary>
        private void WriteOutputCurves()
        {
            // The shift curve always receives calibratedShift_m. QC curves get the intermediate
            // arrays only when createInterimCurves is set, and the wavelength and auto-calibration
            // curves only with automatic calibration.
            SetCurveValues(shift,calibratedShift_m);
            if(createInterimCurves)
            {
                SetCurveValues(smoothedAccel, zAccel_mps2);
                SetCurveValues(toolVelocity, toolV_mps); 
                SetCurveValues(rawShift, shift_m);
                if (_AutoShiftCalibration)
                {
                    SetCurveValues(autoCalShift, autoCalShift_m);
                    SetCurveValues(wavelength, CreateWavelengthArray());
                }
                SetTextCurveValues(toolInfo, toolTextInfo, toolFlag);
            }
        }

        /// <summary>
        /// Refuses arrays whose length differs from the curve's value count. The written range is
        /// nulled first, so points that no region corrected end up null. The iterator moves top to
        /// bottom while the arrays are in logging order, so Downlog writes from correctionStartIdx
        /// upward and Uplog from correctionEndIdx downward. A partial range starts at the
        /// correction top depth and stops past the bottom depth, and leaving the index range
        /// throws.
        /// </summary>
        private void SetCurveValues(Curve curve, double[] values_si)
        {
            if (curve.ValueCount != values_si.Length)
            {
                LogFatal("'{0}' output curve is of unexpected size.", curve.FullName);
                throw(new Exceptions.DepthCorrectException("{0} output curve '{1}' size is unexpected", curve.Description, curve.FullName));
            }
            //
            // Null the output range of the curve first
            //
            if (correctWholeWell)
            {
                curve.NullCurve();
            }
            else
            {
                curve.NullCurve(correctionTopDepth_native, correctionBottomDepth_native);
            }
            ICurveDataIterator curveData = well.GetCurveDataIterator();
            curveData.Add(curve.IpCurve);
            if (curve.IsZArray)
            {
                curveData.SetArrayReferenceCurve(curve.ArrayCurve);
            }
            else
            {
                curveData.SetReferenceCurveSet(curve.IpCurve);
            }
            int depthIdx;
            int increment;
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                depthIdx = correctionStartIdx;
                increment = 1;
            }
            else
            {
                depthIdx = correctionEndIdx;
                increment = -1;
            }
            if (correctWholeWell)
            {
                curveData.MoveFirst();
            }
            else
            {
                if (!curveData.MoveToDepth(correctionTopDepth_native, false, true))
                {
                    LogFatal("Failed to move to correction top depth {0:G8} {1}", correctionTopDepth_native, shift.DepthUnitSymbol);
                    throw(new Exceptions.DepthCorrectException("Could not move to curve depth {0:G8} {1}", correctionTopDepth_native, shift.DepthUnitSymbol));
                }
            }
            // The sample the iterator is positioned on is written first, then MoveNext advances.
            for (bool more = true; more && (correctWholeWell || (curveData.Depth <= correctionBottomDepth_native)); more = curveData.MoveNext())
            {
                if (depthIdx < correctionStartIdx || depthIdx > correctionEndIdx)
                {
                    LogFatal("Inconsistent {0} curve data extent at depth {1}.", curve.Description, GetNativeDepthStr(depthIdx));
                    throw(new Exceptions.DepthCorrectException("Inconcistent {0} curve data extent at depth {1}.", curve.Description, GetNativeDepthStr(depthIdx)));
                }
                curve.SetValue_si(curveData, values_si[depthIdx]);
                depthIdx += increment;
            }

            Log("Wrote {0} values to {1} curve", pointCount, curve.Description);
        }

        #region SetTextCurveValues
        /// <summary>
        /// Walks the depths exactly as SetCurveValues does, writing the numeric event code and its
        /// text into the same sample. Only the numeric curve's size is checked.
        /// </summary>
        private void SetTextCurveValues(Curve curve, Curve textCurve, double[] values)
        {
            if (curve.ValueCount != values.Length)
            {
                LogFatal("'{0}' output curve is of unexpected size.", curve.FullName);
                throw (new Exceptions.DepthCorrectException("{0} output curve '{1}' size is unexpected", curve.Description, curve.FullName));
            }

            //
            // Null the output range of the curves first
            //
            if (correctWholeWell)
            {
                curve.NullCurve();
                textCurve.NullCurve();
            }
            else
            {
                curve.NullCurve(correctionTopDepth_native, correctionBottomDepth_native);
                textCurve.NullCurve(correctionTopDepth_native, correctionBottomDepth_native);
            }
            ICurveDataIterator curveData = well.GetCurveDataIterator();
            curveData.Add(curve.IpCurve);
            curveData.Add(textCurve.IpCurve);
            
            if (curve.IsZArray)
            {
                curveData.SetArrayReferenceCurve(curve.ArrayCurve);
            }
            else
            {
                curveData.SetReferenceCurveSet(curve.IpCurve);
            }
            int depthIdx;
            int increment;
            if (_LoggingDirection == LoggingDirection.Downlog)
            {
                depthIdx = correctionStartIdx;
                increment = 1;
            }
            else
            {
                depthIdx = correctionEndIdx;
                increment = -1;
            }
            if (correctWholeWell)
            {
                curveData.MoveFirst();
            }
            else
            {
                if (!curveData.MoveToDepth(correctionTopDepth_native, false, true))
                {
                    LogFatal("Failed to move to correction top depth {0:G8} {1}", correctionTopDepth_native, shift.DepthUnitSymbol);
                    throw (new Exceptions.DepthCorrectException("Could not move to curve depth {0:G8} {1}", correctionTopDepth_native, shift.DepthUnitSymbol));
                }
            }
            for (bool more = true; more && (correctWholeWell || (curveData.Depth <= correctionBottomDepth_native)); more = curveData.MoveNext())
            {
                if (depthIdx < correctionStartIdx || depthIdx > correctionEndIdx)
                {
                    LogFatal("Inconsistent {0} curve data extent at depth {1}.", curve.Description, GetNativeDepthStr(depthIdx));
                    throw (new Exceptions.DepthCorrectException("Inconcistent {0} curve data extent at depth {1}.", curve.Description, GetNativeDepthStr(depthIdx)));
                }
                
                string output = "";
                //Assign curve value and associated text 
                if (values[depthIdx] > 0)
                {
                    // Codes of zero or less get empty text, including 0 for no event and -999 for
                    // points never visited.
                    output = ConvertToString(values[depthIdx]);
                }
                if (curve.IsZArray)
                {
                    curveData.ArrayValueByCurve[curve.IpCurve, 1, 1] = values[depthIdx];
                    curveData.ArrayValueByCurveAsString[textCurve.IpCurve, 1, 1] = output;
                }
                else
                {
                    curveData.ValueByCurve[curve.IpCurve] = values[depthIdx];
                    curveData.ValueByCurveAsString[textCurve.IpCurve] = output;
                }
                
                depthIdx += increment;
            }

            Log("Wrote {0} values to {1} curve", pointCount, curve.Description);
        }

        #endregion
        
        /// <summary>
        /// Maps the codes set in GetLoggingSections (10, 20, 30) and ValidateSectionDataValues (40,
        /// 50, 60); any other value gives an empty string.
        /// </summary>
        private string ConvertToString(double value)
        {
            string output = "";

            if (value == 10) 
            {
                output = "Interval Time was Discontinous";
            }
            else if (value == 20) 
            {
                output = "Cumlative Time was Discontinous";
            }
            else if (value == 30) 
            {
                output = "Surface Velocity was Discontinous";
            }
            else if (value == 40)
            {
                output = "Time Interval was Invalid";
            }
            else if (value == 50) 
            {
                output = "Surface Velocity was Invalid";
            }
            else if (value == 60) 
            {
                output = "Cumulative Time was Invalid";
            }
            return output;
        }

        /// <summary>
        /// Creates an array holding the wavelength of each detected maximum at its depth, null elsewhere.
        /// </summary>
        private double[] CreateWavelengthArray()
        {
            // Null everywhere except at each maximum from all regions. GetIdxForDepth finds its
            // index from the stored depth, and that index holds the wavelength to the previous
            // accepted maximum.
            double[] wavelengths = new double[pointCount];
            for (int idx = 0; idx < pointCount; idx++)
            {
                wavelengths[idx] = -999;
            }
            foreach(ShiftMaxima shiftMaxima in allMaxima)
            {
                int idx = GetIdxForDepth(shiftMaxima.Depth_m);
                wavelengths[idx] = shiftMaxima.WavelengthBefore_m;
            }
            return wavelengths;
        }

        #region static methods
        public static bool IsNullValue(double value)
        {
            // Exact comparison with the -999 marker; other negative values and NaN count as data.
            return (value == -999);
        }

        public static bool IsEqualDepth(double depth1, double depth2)
        {
            // Depths within 0.0001 of each other are equal, and the smaller and greater tests
            // require at least that margin.
            return Math.Abs(depth1 - depth2) < DepthComparisonTolerance_m;
        }

        public static bool IsSmallerDepth(double depth1, double depth2)
        {
            return depth1 < depth2 - DepthComparisonTolerance_m;
        }

        public static bool IsGreaterDepth(double depth1, double depth2)
        {
            return depth1 > depth2 + DepthComparisonTolerance_m;
        }
        #endregion
    }
}
