/*
 * Builds one-way and two-way time-depth curves for a well from a sonic or velocity log and a
 * true-vertical-depth curve, and writes them into existing curve sets. GenerateTimeCurve first
 * checks that the two input curves share their depth sampling. It then converts both curves to SI
 * units and builds calibration points from either a replacement velocity or checkshot pairs.
 * GetOneWayCurveFromCalibrationPoints averages the sonic by TVD, integrates it, maps the times
 * back to measured depth, fills gaps and calibrates. SaveCurves writes the result once for each
 * requested output, doubling the times for two-way output, and publishes a TimeCurveCreatedEvent
 * for each curve written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Logic.Integration;
using FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation.Specifications;
using ICurve = FENVITEC.IP.API.ICurve;
using IWell = FENVITEC.IP.API.IWell;

namespace FENVITEC.IP.SyntheticSeismic.Logic.CalculationManagers
{
    /// <summary>
    /// Holds the user's parameters and one integrator and interpolator, created per instance; the
    /// only public entry point that writes to the well is GenerateTimeCurve.
    /// </summary>
    public class TimeCurveGenerationManager
    {
        /// <summary>
        /// Curve type string given to every curve created by SaveCurves, so both one-way and
        /// two-way outputs are typed as time curves.
        /// </summary>
        private const string defaultCurveSetName = "default";
        private const string timeCurveType = "Time";
        private const string oneWayTimeDescription = "One-way time curve";
        private const string twoWayTimeDescription = "Two-way time curve";

        /// <summary>
        /// Read by nearly every method; it is set once in the constructor and never replaced.
        /// </summary>
        private GenerateTimeCurveParameters parameters;

        /// <summary>
        /// Passed into SonicCalibration, which performs the depth integration of slowness into
        /// one-way time.
        /// </summary>
        private IIntegrator integrator;
        
        /// <summary>
        /// Used by the closures returned from GetDepthReferenceToWellDepthInMetresConverter to map
        /// depth-reference values onto well depth.
        /// </summary>
        private ICurveValueInterpolator curveInterpolator;

        /// <summary>
        /// Constructor for GenerateTimeCurveManager.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"> parameters is null</exception>
        public TimeCurveGenerationManager(GenerateTimeCurveParameters parameters)
        {
            // Rejecting null here means the rest of the class can dereference parameters without
            // checks.
            if (parameters == null)
            {
                throw new ArgumentNullException("GenerateTimeCurveParameters is null");
            }
            this.parameters = parameters;

            // Linear integration is fixed here; the integrator is not configurable through the
            // parameters.
            integrator = new LinearIntegrator();
            curveInterpolator = new CurveValueInterpolator();
        }

        /// <summary>
        /// Generates the two-way, and optionally the one-way, time curves
        /// </summary>
        /// <param name="well">The well to save the curves to</param>
        public void GenerateTimeCurve(IWell well)
        {
            // The nullable curve numbers are read with .Value, so an unset number throws
            // InvalidOperationException before any validation message is produced.
            ICurve sonicCurve = well.FindCurveByNumber(parameters.InputSonicOrVelocityCurveNo.Value);
            ICurve tvdCurve = well.FindCurveByNumber(parameters.TvdDepthCurveNo.Value);

            var sonicMinValueSpec = new MinimumAcceptedSonicValueSecPerMetreSpecification();

            // Sampling check: the depth curves must have the same number of samples and the same
            // minimum. For two regular sets this is the whole test; irregular sets also get a
            // sample-by-sample comparison below.
            if (sonicCurve.CurveSet.DepthCurve.NumberOfValues == tvdCurve.CurveSet.DepthCurve.NumberOfValues &&
                sonicCurve.CurveSet.DepthCurve.Statistics.Minimum == tvdCurve.CurveSet.DepthCurve.Statistics.Minimum)
            {
                // Irregular sets can share count and minimum yet differ in between, so each depth
                // is compared exactly as a double.
                if (sonicCurve.CurveSet.IsIrregular && tvdCurve.CurveSet.IsIrregular)
                {
                    // Curve values are indexed from 0.
                    for (int i = 0; i < sonicCurve.CurveSet.DepthCurve.NumberOfValues; i++)
                    {
                        if (sonicCurve.CurveSet.DepthCurve.Value(i) != tvdCurve.CurveSet.DepthCurve.Value(i))
                        {
                            throw new Exception(
                                String.Format(
                                    "Unable to convert depths. Curves '{0}' and '{1}' do not have the same depths values.",
                                    sonicCurve.DisplayName, tvdCurve.DisplayName));
                        }
                    }
                }
                else if (tvdCurve.CurveSet.IsIrregular || sonicCurve.CurveSet.IsIrregular)
                {
                    // A regular set and an irregular set are never accepted together, even when
                    // their count and minimum agree.
                    throw new Exception(
                        String.Format(
                            "Unable to convert depths. Curve '{0}' or '{1}' belongs to an irregular curve set.",
                            sonicCurve.DisplayName, tvdCurve.DisplayName));
                }
            }
            else
            {
                // Reached when the sample counts or the minimum depths differ.
                throw new Exception(
                    String.Format(
                        "Unable to convert depths. Curves '{0}' and '{1}' do not have the same step and depths.",
                        sonicCurve.DisplayName, tvdCurve.DisplayName));
            }

            // The converter turns the user's sonic or velocity units into seconds per metre; the
            // helper's name suggests it may fail on unsupported units.
            Func<double, double> convertToSecPerM = LogicHelper.TryGetConverterToSecPerM(parameters.InputSonicOrVelocityCurveUnits);

            // Keyed by measured depth in metres. Samples that fail the minimum-slowness
            // specification are dropped entirely, so their depths are missing here and later
            // become no-data after the join by TVD. ToDictionary throws if two samples share a
            // depth.
            var sonicInSecondsPerMetre =
                LogicHelper.GetXYPairsFromCurveWithDepthsInMetres(sonicCurve)
                    .Select(xy => new { depth = xy.X, sonic = convertToSecPerM(xy.Y) })
                    .Where(pair => sonicMinValueSpec.IsSatisfiedBy(pair.sonic))
                    .ToDictionary(pair => pair.depth, pair => pair.sonic);

            // A single multiplier, so only the TVD values are scaled; the keys are already metres
            // from the helper.
            var toMetresConversion = GetDepthToMetresConverter(tvdCurve.Units);

            // Maps measured depth in metres to TVD in metres; this dictionary drives both the
            // averaging by TVD and the mapping back to measured depth.
            var tvdCurveForIntegration =
                LogicHelper.GetXYPairsFromCurveWithDepthsInMetres(tvdCurve)
                    .ToDictionary(xy => xy.X, xy => xy.Y * toMetresConversion);

            // The calibration source is either one replacement-velocity point or the checkshot
            // list, both in metres and one-way seconds, usually with a zero-time point first.
            var calibrationPoints = parameters.ShouldCalibrateWithReplacementVelocity
                                        ? GetCalibrationPointsFromReplacementVelocity(well)
                                        : GetCalibrationPointsFromCheckshot(well);

            // The direction sign is +1 when the TVD curve's depths increase and -1 otherwise;
            // SonicCalibration uses it to orient the integration.
            var oneWayCurveDepthTimePairs = GetOneWayCurveFromCalibrationPoints(sonicInSecondsPerMetre,
                                                                                tvdCurveForIntegration,
                                                                                calibrationPoints,
                                                                                tvdCurve.DepthCurveValueOrder ==
                                                                                DepthCurveValueOrder.Increasing
                                                                                    ? 1
                                                                                    : -1);

            // All outputs are written from the same one-way pairs; the two-way curve is derived
            // during the save rather than computed separately.
            SaveCurves(well, oneWayCurveDepthTimePairs);
        }

        /// <summary>
        /// Obtains the unit converter to seconds for the given time unit
        /// </summary>
        /// <param name="timeUnit">The time unit</param>
        /// <returns>A multiplier converter</returns>
        private double GetTimeToSecondsConverter(string timeUnit)
        {
            // Returns a multiplier rather than a function: the number of seconds in one of the
            // given unit, found by converting the value 1.
            var timeCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.TIME);
            Unit secondsUnit = timeCategory.GetUnit(UnitCatalogue.UnitTypes.SECOND);
            Unit userTimeUnit = timeCategory.GetUnitFromString(timeUnit);
            return userTimeUnit.ToUnit(secondsUnit, 1);
        }

        /// <summary>
        /// Same approach for depth: converting 1 of the user's unit to metres gives the factor that
        /// GenerateTimeCurve multiplies TVD values by.
        /// </summary>
        private double GetDepthToMetresConverter(string depthUnit)
        {
            UnitCategory depthCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.DEPTH);
            Unit metresUnit = depthCategory.GetUnit(UnitCatalogue.UnitTypes.METRE);
            Unit userDepthUnit = depthCategory.GetUnitFromString(depthUnit);
            return userDepthUnit.ToUnit(metresUnit, 1);
        }

        /// <summary>
        /// Saves the curves to the well. This method will automatically create the outputs the user requests.
        /// </summary>
        /// <param name="well">The well to save the curves to</param>
        /// <param name="oneWayCurveDepthTimePairs">The set of depth time pairs to use to construct the curve</param>
        private void SaveCurves(IWell well, DepthTimePair[] oneWayCurveDepthTimePairs)
        {
            // Each output is optional and is controlled only by whether its curve name is empty; a
            // named output whose curve set is missing aborts the save with an exception.
            if (!String.IsNullOrEmpty(parameters.OutputOneWayTimeCurveName))
            {
                var owtSet = well.FindCurveSet(parameters.OwtOutputCurveSet);
                if (owtSet == null)
                {
                    throw new Exception(string.Format("Output curve set '{0}' does not exist",
                        parameters.OwtOutputCurveSet));
                }
                // Reuses an existing curve of that name in the set if there is one; otherwise a
                // new curve is created with the output time units.
                var owtCurve = CurveUtils.FindOrCreateCurve(owtSet, parameters.OutputOneWayTimeCurveName,
                    parameters.OutputTimeUnits, oneWayTimeDescription, timeCurveType);
                SaveCurve(well, owtCurve, oneWayCurveDepthTimePairs, true);
            }

            // Checked after the one-way output, so if the two-way set is missing the one-way curve
            // has already been written and its event published.
            if (!String.IsNullOrEmpty(parameters.OutputTwoWayTimeCurveName))
            {
                var twtSet = well.FindCurveSet(parameters.TwtOutputCurveSet);
                if (twtSet == null)
                {
                    throw new Exception(string.Format("Output curve set '{0}' does not exist",
                        parameters.TwtOutputCurveSet));
                }
                var twtCurve = CurveUtils.FindOrCreateCurve(twtSet, parameters.OutputTwoWayTimeCurveName,
                    parameters.OutputTimeUnits, twoWayTimeDescription, timeCurveType);
                // Passing false makes SaveCurve double every one-way time.
                SaveCurve(well, twtCurve, oneWayCurveDepthTimePairs, false);
            }
        }

        /// <summary>
        /// Save one time curve (OWT or TWT) to the well.
        /// </summary>
        /// <param name="well">The well to save the curves to</param>
        /// <param name="outputCurve">The curve to save - either one-way or two-way time.</param>
        /// <param name="oneWayCurveDepthTimePairs">The set of one-way depth time pairs from which to compute a two-way time curve</param>
        /// <param name="isOneWayTime">If true, save onw-way time; otherwise save two-way time.</param>
        private void SaveCurve(IWell well, ICurve outputCurve, DepthTimePair[] oneWayCurveDepthTimePairs,
                               bool isOneWayTime)
        {
            // The output curve's own set supplies the depth sampling that values are written
            // against, which may differ from the input sampling.
            var outputCurveSet = outputCurve.CurveSet;
            var outputWithTimeCurveData = well.GetCurveDataIterator();
            var outputDepthCurve = outputCurveSet.DepthCurve;
            var unused = LogicHelper.GetDepthIndices(outputDepthCurve)
                .Select(index => LogicHelper.GetCurveValue(outputDepthCurve, index))
                .ToArray();
            // The calibrated times are in seconds and are converted to the user's output time
            // units below.
            Unit seconds = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.TIME).GetUnit(UnitCatalogue.UnitTypes.SECOND);
            Unit outputTimeUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.TIME).GetUnitFromString(parameters.OutputTimeUnits);
            // Depths produced by the calibration are in metres and must be converted back into the
            // output depth curve's units before the iterator can seek them.
            var convertToOutputDepthUnits = LogicHelper.GetLengthConverterFromMetres(outputDepthCurve.Units);
            // Each one-way pair becomes an (output depth, output time) point. The null sentinel is
            // passed through unconverted so that it still matches LogicHelper.IPNullValue in the
            // test below.
            var oneWayQueryPoints = oneWayCurveDepthTimePairs.Select(depthTime => new XYPair(convertToOutputDepthUnits(depthTime.DepthInMetres), depthTime.OneWayTimeInSeconds == LogicHelper.IPNullValue ? depthTime.OneWayTimeInSeconds : seconds.ToUnit(outputTimeUnits, depthTime.OneWayTimeInSeconds))).ToArray();
            // The iterator must be tied to the output set and told about the output curve before
            // MoveToDepth and set_ValueByCurve can address it.
            outputWithTimeCurveData.SetReferenceCurveSet(outputCurveSet);
            outputWithTimeCurveData.Add(outputCurve);
            float outputCurveValue;
            foreach (var oneWayQueryPoint in oneWayQueryPoints)
            {
                // No-data points are skipped, which leaves the existing values of the output curve
                // at those depths unchanged.
                if (oneWayQueryPoint.Y != LogicHelper.IPNullValue)
                {
                    // The factor is 1 for one-way and 2 for two-way: a one-way time of 0.35 s in
                    // seconds output becomes 0.7 for the two-way curve. The helper then produces
                    // the float actually stored.
                    outputCurveValue = LogicHelper.GetValidOutputCurveValue(oneWayQueryPoint.Y * (isOneWayTime ? 1 : 2));
                    // Points at depths the iterator cannot move to are skipped silently instead of
                    // raising an error.
                    if (outputWithTimeCurveData.MoveToDepth(oneWayQueryPoint.X, true, true))
                    {
                        outputWithTimeCurveData.set_ValueByCurve(outputCurve, outputCurveValue);
                    }
                }
            }

            {
                // The right display scale comes from the largest scaled time, rounded up by
                // GetUpperBound with argument 2.
                double maxValue = oneWayQueryPoints.Max(pair => pair.Y * (isOneWayTime ? 1 : 2));
                outputCurve.RScale = LogicHelper.GetUpperBound(maxValue, 2);
                var outputCurveEventArgs = new CurveEventArgs(outputCurve);
                // Publishing through the shared service container lets other components react to
                // each curve written; it happens once per saved output.
                ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TimeCurveCreatedEvent>().Publish(outputCurveEventArgs);
            }
        }

		/// <summary>
		/// Does the necessary conversions to convert the displacement provided as
        /// a replacement velocity value and depth into one-way time with respect
        /// to the depth curve and log.
		/// </summary>
		/// <param name="well">The well object to obtain resources from.</param>
		/// <returns>An one-way time equivalent of the displacement.</returns>
        private DepthTimePair[] GetCalibrationPointsFromReplacementVelocity(IWell well)
        {
            // The nullable parameters are read with .Value, so a missing depth reference curve
            // number or value throws here.
            int depthRefCurveNo = parameters.ReplacementVelocityDepthReferenceCurveNo.Value;

            Func<double, double> convertToMetres = LogicHelper.GetLengthConverterToMetres(well.DepthCurveUnits);
            // Depth in metres, taken from the well's depth units; this value drives the time
            // calculation.
            double replacementVelocityDepthInMetres = convertToMetres(parameters.ReplacementVelocityDepthReferenceValue.Value);

            // false: no extra first point is added to the interpolation table for the
            // replacement-velocity case.
            Func<double, double> depthReferenceToMeasuredDepthConverter = GetDepthReferenceToWellDepthInMetresConverter(well, depthRefCurveNo, false);
            // The same raw reference value is mapped through the depth-reference curve to give the
            // depth at which the calibration point is placed.
            double replacementVelocityMeasuredDepthInMetres = depthReferenceToMeasuredDepthConverter(parameters.ReplacementVelocityDepthReferenceValue.Value);

            // convert to metres per second
            UnitCategory velocityCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.VELOCITY);
            var metresPerSecond = velocityCategory.GetUnit(UnitCatalogue.UnitTypes.METRE_PER_SECOND);
            UnitCategory category = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.VELOCITY);
            Unit replacementVelocityUnit = category.GetUnitFromString(parameters.ReplacementVelocityUnits);
            double replacementVelocityInMetresPerSecond = replacementVelocityUnit.ToUnit(metresPerSecond, parameters.ReplacementVelocityValue.Value);

            // The sign follows the depth-reference curve's value order, so a decreasing reference
            // flips the depth before the elevation is subtracted.
            int depthRefCurveMultiplier = well.FindCurveByNumber(depthRefCurveNo).DepthCurveValueOrder == DepthCurveValueOrder.Increasing ? 1 : -1;
            double elevationInMetres = convertToMetres(well.ElevationAbovePermanentDatum);
            // The one-way time is the depth below the permanent-datum elevation divided by
            // velocity. Example: depth 500 m, increasing order, elevation 100 m, velocity 2000 m/s
            // gives (500 − 100) / 2000 = 0.2 s.
            double oneWayTime = ((replacementVelocityDepthInMetres * depthRefCurveMultiplier) - elevationInMetres) / replacementVelocityInMetresPerSecond;

            // generate calibration data
            var calibrationPoints = new List<DepthTimePair>
            {
                new DepthTimePair(replacementVelocityMeasuredDepthInMetres, oneWayTime)
            };
            // Here the zero-time point is always offered at the front, unlike the checkshot path;
            // it is still skipped if the reference curve is not a Depth curve.
            InsertZeroTimeCalibrationPoint(well, depthRefCurveNo, calibrationPoints);

            return calibrationPoints.ToArray();
        }

		/// <summary>
		/// Gets the calibration points from checkshots and for the given depth and sonic curves.
		/// </summary>
		/// <param name="well">The well object to obtain resources from.</param>
		/// <returns>DepthTimeCalibrationPoint[] containing time calibration pairs in metres and unitless vertical time doaining units respectively.</returns>
        private DepthTimePair[] GetCalibrationPointsFromCheckshot(IWell well)
        {
            // Both the depth conversion and the zero-point insertion work against this reference
            // curve.
            int depthRefCurveNo = parameters.CheckshotDepthReferenceCurveNo.Value;
            ICurve depthRefCurve = well.FindCurveByNumber(depthRefCurveNo);

            // Converting 1 gives a multiplier from checkshot depth units into the reference
            // curve's units, which is applied to every pair below.
            double depthToDepthCurveUnits = LogicHelper.ConvertDepthToDepthCurveUnits(1, parameters.CheckshotDepthUnits,
                                                                                  depthRefCurve);
            // true: the interpolation table may gain a leading point at zero or at the elevation,
            // so shallow checkshot depths can still be mapped.
            Func<double, double> depthRefToWellDepthConverter = GetDepthReferenceToWellDepthInMetresConverter(well,
                                                                                                              depthRefCurveNo,
                                                                                                              true);

            UnitCategory timeCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.TIME);
            Unit seconds = timeCategory.GetUnit(UnitCatalogue.UnitTypes.SECOND);
		    Unit checkshotTimeUnits = timeCategory.GetUnitFromString(parameters.CheckshotTimeUnits);
            // Two-way checkshot times are halved: 400 ms two-way becomes 0.4 s × 0.5 = 0.2 s
            // one-way.
            double scaleFactor = parameters.IsCheckshotInTwoWayTime ? 0.5 : 1;
            var calibrationPoints = new List<DepthTimePair>();

            // Points keep the order of parameters.CheckshotPairs; nothing here sorts them by depth
            // or time.
            calibrationPoints = parameters.CheckshotPairs.Select(
                pair =>
                    new DepthTimePair(
                        depthRefToWellDepthConverter(pair.Depth*depthToDepthCurveUnits),
                        checkshotTimeUnits.ToUnit(seconds, pair.Time)*scaleFactor)).ToList();

            // check for enough calibration points to continue
            if (NotEnoughUsableCheckshotPoints(calibrationPoints))
            {
                throw new Exception("Not enough calibration points to continue.");
            }

            // insert a 0.0 time calibration point if necessary
            if (calibrationPoints.First().OneWayTimeInSeconds != 0.0)
            {
                // Only the first point in list order is tested, so a zero-time point elsewhere in
                // the list does not prevent the insertion.
                InsertZeroTimeCalibrationPoint(well, depthRefCurveNo, calibrationPoints);
            }

            return calibrationPoints.ToArray();
        }

        /// <summary>
        /// Unusable means either no checkshots at all or a single checkshot at time zero, which is
        /// no better than the zero-time point that may be added anyway.
        /// </summary>
        private static bool NotEnoughUsableCheckshotPoints(List<DepthTimePair> checkshots)
        {
            return (checkshots.Count == 0) || ((checkshots.Count == 1) && (checkshots.First().OneWayTimeInSeconds == 0.0));
        }

        /// <summary>
        /// Treats the reference curve as measured depth when it is the depth curve of its own set,
        /// comparing by ID.
        /// </summary>
        private bool CheckshotReferenceDepthCurveIsMeasuredDepth(ICurve depthRefCurve)
        {
            return depthRefCurve.ID == depthRefCurve.CurveSet.DepthCurve.ID;
        }

        /// <summary>
        /// Mutates the caller's list by adding the point at index 0. If the curve is missing or its
        /// type is not "depth" (compared case-insensitively), it only traces a warning and leaves
        /// the list unchanged.
        /// </summary>
        private void InsertZeroTimeCalibrationPoint(IWell well, int depthRefCurveNo,
                                                    List<DepthTimePair> calibrationPoints)
        {
            ICurve depthRefCurve = well.FindCurveByNumber(depthRefCurveNo);
            // The null check comes first, so CurveType is never read on a missing curve.
            if ((depthRefCurve == null) || (depthRefCurve.CurveType.ToLower() != "depth"))
            {
                Trace.TraceWarning("checkshot reference depth curve not found, or is not a Depth curve");
                return;
            }
            // The point goes at the front because it represents the shallowest, zero-time end of
            // the calibration.
            calibrationPoints.Insert(0, GetZeroTimeCalibrationPointInMetres(well, depthRefCurve));
        }
        
        /// <summary>
        /// Starts as (0, 0). For a measured-depth reference, the zero time is placed at the well's
        /// elevation above permanent datum, converted to metres.
        /// </summary>
        private DepthTimePair GetZeroTimeCalibrationPointInMetres(IWell well, ICurve depthReferenceCurve)
        {
            var result = new DepthTimePair(0, 0);
            // Other reference curves, such as TVD-type ones, keep zero time at zero depth.
            if (IsMeasuredDepthCurve(depthReferenceCurve))
            {
                Func<double, double> converter = LogicHelper.GetLengthConverterToMetres(well.DepthCurveUnits);
                double depthInMetres = converter(well.ElevationAbovePermanentDatum);
                result = new DepthTimePair(depthInMetres, 0);
            }
            return result;
        }
        
        /// <summary>
        /// A curve counts as measured depth when its first value equals its top depth exactly, as
        /// doubles.
        /// </summary>
        private bool IsMeasuredDepthCurve(ICurve depthReferenceCurve)
        {
            return depthReferenceCurve.TopDepth == depthReferenceCurve.Value(0);
        }        
        
        /// <summary>
        /// Pipeline: average the sonic by TVD, integrate over TVD, map times back to measured
        /// depth, interpolate no-data gaps, then shift or fit the result to the calibration points.
        /// </summary>
        private DepthTimePair[] GetOneWayCurveFromCalibrationPoints(Dictionary<double, double> sonicInSecondsPerMetre,
                                                                    Dictionary<double, double> tvdCurveForIntegration,
                                                                    DepthTimePair[] calibrationPoints, int depthDirection)
        {
            var converter = new SonicCalibration(integrator, depthDirection);

            // The result holds only TVDs whose measured depth has both a TVD value and an accepted
            // sonic sample.
            Dictionary<double, double> sonicDataByTrueVerticalDepth = GetSonicDataByTrueVerticalDepth(
                sonicInSecondsPerMetre, tvdCurveForIntegration);
            // Integration happens in TVD because vertical traveltime depends on vertical, not
            // along-hole, distance.
            DepthTimePair[] integratedSonicDataInTvdDepths = converter.IntegrateSonic(sonicDataByTrueVerticalDepth);
            // In the code below, when the depth has the special value -999, the one-way time is also made -999 to indicate "no data"
            DepthTimePair[] integratedSonicDataInMeasuredDepths = GetIntegratedSonicDataByMeasuredDepth(
                tvdCurveForIntegration, integratedSonicDataInTvdDepths);

            var oneWayTimeData = integratedSonicDataInMeasuredDepths.Select(
                data => new XYPair(data.DepthInMetres, data.OneWayTimeInSeconds)).ToArray();

            // Interior no-data runs are filled by interpolation. EndFillAction.None leaves leading
            // and trailing no-data values as they are, so SaveCurve still skips them.
            LogicHelper.FillGaps(oneWayTimeData, LogicHelper.Interpolate, LogicHelper.EndFillAction.None, LogicHelper.EndFillAction.None);

            // The calibration itself is done by SonicCalibration; this method only prepares the
            // integrated curve for it.
            return converter.CalibrateSonicWithKnownPoints(
                oneWayTimeData.Select(pair => new DepthTimePair(pair.X, pair.Y)).ToArray(),
                calibrationPoints);
        }

        /// <summary>
        /// Builds a table of (reference value, well depth in metres) by swapping the helper's
        /// (depth, value) pairs, then returns a closure that interpolates a reference depth into
        /// well depth.
        /// </summary>
        private Func<double,double> GetDepthReferenceToWellDepthInMetresConverter(IWell well, int depthRefCurveNumber, bool insertFirstDepthRefPoint)
        {
            ICurve depthRefCurve = well.FindCurveByNumber(depthRefCurveNumber);
            // The helper yields X as well depth in metres and Y as the curve value; the swap makes
            // the reference value the lookup key.
            var wellDepthAndDepthRefValues =
                LogicHelper.GetXYPairsFromCurveWithDepthsInMetres(depthRefCurve)
                    .Select(
                        xy =>
                        new XYPair(xy.Y, xy.X))
                    .ToList();

            // Min() on an empty table throws, so this branch needs the reference curve to have at
            // least one sample.
            if (insertFirstDepthRefPoint)
            {
                // add the 0.0 depth reference value for MD CT or below, if necessary
                var missingPoint = new XYPair(0, 0);
                if (IsMeasuredDepthCurve(depthRefCurve))
                {
                    Func<double, double> converter = LogicHelper.GetLengthConverterToMetres(well.DepthCurveUnits);
                    double depthInMetres = converter(well.ElevationAbovePermanentDatum);
                    // The inserted point maps the raw elevation (X) to that elevation in metres
                    // (Y), matching the zero-time depth from GetZeroTimeCalibrationPointInMetres.
                    missingPoint = new XYPair(well.ElevationAbovePermanentDatum, depthInMetres);
                }
                // The point is added only when it lies above the shallowest reference value, so
                // existing data is never overridden.
                if (missingPoint.X < wellDepthAndDepthRefValues.Select(pair => pair.X).Min())
                {
                    wellDepthAndDepthRefValues.Insert(0, missingPoint);
                }
            }

            // The table is copied to an array on every call, and a single query point is
            // interpolated each time.
            return depthInDepthRefInMetres => curveInterpolator.Interpolate(wellDepthAndDepthRefValues.ToArray(), new[] { depthInDepthRefInMetres })[0];
        }

        /// <summary>
        /// Same converter as above, but first requires the reference curve to share the given
        /// curve's depth curve.
        /// </summary>
        private Func<double, double> GetDepthReferenceToCurveDepthInMetresConverter(ICurve curve, int depthRefCurveNumber)
        {
            ICurve depthRefCurve = curve.CurveSet.Well.FindCurveByNumber(depthRefCurveNumber);
            ICurve depthCurve = curve.CurveSet.DepthCurve;
            // The comparison is by depth-curve ID, so curves from different sets are accepted if
            // they share one depth curve.
            if (depthRefCurve.CurveSet.DepthCurve.ID != depthCurve.ID)
            {
                throw new Exception(String.Format("Unable to convert depths. Curves '{0}' and '{1}' do not have the same depth curve.", curve.DisplayName, depthRefCurve.DisplayName));
            }

            // false: no extra first point, as in the replacement-velocity path.
            Func<double, double> converter = GetDepthReferenceToWellDepthInMetresConverter(curve.CurveSet.Well, depthRefCurveNumber, false);
            return converter;
        }

        /// <summary>
        /// Returns an array of DepthTimeCalibrationPoint representing the one-way integrated sonic values
        /// but resampled with respect to measured depth rather than true vertical depth.
        ///
        /// </summary>
        /// <param name="tvdCurveForIntegration">Dictionary of tvd vs measured depth.</param>
        /// <param name="integratedSonicDataByTvd">Array of DepthTimeCalibrationPoint, which is the integrated sonic as a function of tvd.</param>
        /// <returns>Array of DepthTimeCalibrationPoint where depth values are in measured depth and time values are in OWT seconds.</returns>

        public static DepthTimePair[] GetIntegratedSonicDataByMeasuredDepth(
            Dictionary<double, double> tvdCurveForIntegration, DepthTimePair[] integratedSonicDataByTvd)
        {
            // For each MD→TVD entry, the integrated pairs whose depth exactly equals that TVD are
            // found. A miss yields a no-data pair, so the output has at least one row per MD.
            // Example: MD 1000 with TVD 980 and integrated (980, 0.45 s) gives (1000, 0.45); a TVD
            // absent from the integration gives (1000, null sentinel). Several matches would give
            // several rows for that MD.
            var intergratedSonicDataByMeasuredDepth = tvdCurveForIntegration.SelectMany(tvdValue =>
                    integratedSonicDataByTvd.Where(
                        pair => pair.DepthInMetres == tvdValue.Value)
                        .DefaultIfEmpty(
                            // standing for 'no data'
                            new DepthTimePair(LogicHelper.IPNullValue, LogicHelper.IPNullValue)), // get the one-way time value for the TVD value
                (tvdValue, pair) =>
                new DepthTimePair(
                    tvdValue.Key,
                    pair.DepthInMetres == LogicHelper.IPNullValue ? LogicHelper.IPNullValue : pair.OneWayTimeInSeconds)).ToArray();

            return intergratedSonicDataByMeasuredDepth;
        }
    

        /// <summary>
        /// Creates aligned sonic data index by true vertical depth.
        /// </summary>

        public static Dictionary<double, double> GetSonicDataByTrueVerticalDepth(
            Dictionary<double, double> sonicInSecondsPerMetre, Dictionary<double, double> tvdCurveForIntegration)

        {
            // The inner join on measured depth drops depths missing from either dictionary, such
            // as sonic samples rejected by the minimum-slowness specification.
            var triplets = from tvdValue in tvdCurveForIntegration
                           join sonicValue in sonicInSecondsPerMetre
                               on tvdValue.Key equals sonicValue.Key
                           select new {TvdKey = tvdValue.Value, SonicValue = sonicValue.Value};

            // Measured depths that map to the same TVD are merged by averaging their slowness: TVD
            // 980 reached from two MDs with 0.0003 and 0.0005 s/m gives 0.0004 s/m.
            var groupedRoundedTriplets = from trip in triplets
                group trip by trip.TvdKey
                into sonicGrp
                select new {Key = sonicGrp.Key, Value = sonicGrp.Average(value => value.SonicValue)};

            // Grouping makes each TVD unique, so ToDictionary cannot hit a duplicate key.
            return groupedRoundedTriplets.ToDictionary(value => value.Key, value => value.Value);
        }
    }
}
