using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Logic.Integration;
using FENVITEC.IP.SyntheticSeismic.Logic.Interpolation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace FENVITEC.IP.SyntheticSeismic.Logic.CalculationManagers
{
    public class SonicCalibration
    {
        private const double NullValue = -999.0;  // DT_NULL

        private IIntegrator integrator;
        private int depthDirection = 0;  // defined as 1 for increasing depth values or -1 for decreasing depth values

        public SonicCalibration()
        {
        }

        public SonicCalibration(IIntegrator integrator, int depthDirection)
        {
            if (integrator == null)
                throw new ArgumentNullException("integrator cannot be null");

            if (Math.Abs(depthDirection) != 1)
                throw new ArgumentException("Depth direction must be either 1 or -1");

            this.integrator = integrator;
            this.depthDirection = depthDirection;
        }

        // Given a dictionary of depth (M) vs Sonic (Dt) data sorted by depth ascending (low TVD to high TVD) with respect to DepthDirection
        // return an array of DepthTimePair representing the integrated Dt in seconds.
        public DepthTimePair[] IntegrateSonic(Dictionary<double, double> sonicDataInSecondsPerMetreAtDepthInMetresTvd)
        {
            // With the default constructor depthDirection is 0, so every key collapses to 0 and
            // the lookup below finds no matching depth.
            double lowestDepthMagnitude = sonicDataInSecondsPerMetreAtDepthInMetresTvd.Keys.Min(key => key * depthDirection);
            // The start time is the lowest depth magnitude times the first slowness, as if that
            // slowness held from depth zero: 1000 m at 0.0004 s/m starts at 0.4 s.
            double startTime = lowestDepthMagnitude * sonicDataInSecondsPerMetreAtDepthInMetresTvd[lowestDepthMagnitude * depthDirection];

            // Depths are multiplied by depthDirection so the integrator always sees increasing
            // values, then multiplied back so callers get depths in their own sign.
            return integrator.Integrate(sonicDataInSecondsPerMetreAtDepthInMetresTvd.ToDictionary(pair => pair.Key * depthDirection, pair => pair.Value),
                    startTime).Select(pair => new DepthTimePair(pair.Key * depthDirection, pair.Value)).ToArray();
        }

        // Given a sonic data set and a set of wellhead table points (measured and TWT picks) map sonic data with respect to wellhead table points
        public DepthTimePair[] CalibrateSonicWithKnownPoints(DepthTimePair[] integratedSonicAtDepthInMetres, DepthTimePair[] calibrationPoints)
        {
            if (integratedSonicAtDepthInMetres == null || integratedSonicAtDepthInMetres.Length < 2)
                throw new ArgumentNullException("sonic data cannot be null and requires at least two data points");

            if (calibrationPoints == null || calibrationPoints.Length == 0)
                throw new ArgumentNullException("Calibration data cannot be null or have no data points");

            // Half the first sample spacing is the tolerance for matching checkshots to samples; a
            // 0.1524 m log gives 0.0762 m. The log is assumed evenly sampled.
            double halfStep = (integratedSonicAtDepthInMetres[1].DepthInMetres - integratedSonicAtDepthInMetres[0].DepthInMetres) / 2;

            double correctionAtLastSonicNull = 0;
            double correctionAtLastNull = 0;
            double correctionAtFirstSonic = 0;
            double correctionAfterLastSonic = 0;
            DepthTimePair lastSonicNull;
            DepthTimePair firstGoodValue;
            DepthTimePair deepestSonic;
            DepthTimePair firstSonicPostNull;
            bool checkShotPastSonic;
            double lastGoodValueTime;
            try
            {
                // CALCULATE CORRECTIONS AT SONIC POINTS OF INTEREST
                // Retrieve the last sonic null point before the first good sonic value and derive the top corrections from the calibration points provided
                firstGoodValue = integratedSonicAtDepthInMetres.First(pair => pair.OneWayTimeInSeconds != NullValue);
                // If no null lies above the first good value, LastOrDefault returns a default
                // pair, and its depth then takes part in the checks below.
                lastSonicNull = integratedSonicAtDepthInMetres.LastOrDefault(pair => pair.DepthInMetres < firstGoodValue.DepthInMetres && pair.OneWayTimeInSeconds == NullValue);
                GetSonicTopCorrection(calibrationPoints, firstGoodValue.DepthInMetres, firstGoodValue.OneWayTimeInSeconds, lastSonicNull.DepthInMetres, halfStep,
                    out correctionAtFirstSonic, out correctionAtLastSonicNull);

                // Retrieve the last sonic points and the last null point derived from the calibration points provided
                DepthTimePair lastCheckShot = calibrationPoints.Last();

                deepestSonic = integratedSonicAtDepthInMetres.Last(pair => pair.OneWayTimeInSeconds != NullValue);
                // This is the first sample below the deepest good sonic; if there is none the
                // default pair is used.
                firstSonicPostNull = integratedSonicAtDepthInMetres.FirstOrDefault(pair => pair.DepthInMetres > deepestSonic.DepthInMetres);

                // See if the check shot went deeper than the sonic
                checkShotPastSonic = Math.Abs(lastCheckShot.DepthInMetres) > Math.Abs(deepestSonic.DepthInMetres);
                // Cap off at the last shot depth (if it was deeper than the sonic) or the last sonic depth
                lastGoodValueTime = checkShotPastSonic ? lastCheckShot.DepthInMetres : deepestSonic.DepthInMetres;

                if (checkShotPastSonic)
                {
                    // Calculate the Correction Values at the Deepest Sonic and First Sonic Post Null
                    GetSonicBottomCorrection(calibrationPoints, deepestSonic.DepthInMetres, deepestSonic.OneWayTimeInSeconds, firstSonicPostNull.DepthInMetres,
                        out correctionAtLastNull, out correctionAfterLastSonic);
                }
            }
            catch (InvalidOperationException ex)
            {
                // Any empty sequence from First, Last or the checkshot lookups surfaces here as a
                // single message about insufficient or out-of-range checkshots.
                throw new InvalidOperationException("Insufficient Check Shot data was specified, or none of the specified data was within the range of the Sonic data.", ex);
            }

            // APPLY CORRECTION CURVE
            // Create the correction curve data (which uses the corrections calculated earlier)
            // Fill in this correction curve data until the maximum depth
            var correctionDataList = new List<XYPair>();
            bool firstValue = true;
            foreach (DepthTimePair sonicPair in integratedSonicAtDepthInMetres)
            {
                // A checkshot within half a sample step of this depth counts as a match; if
                // several match, the first in array order wins, and none yields a NullValue pair.
                DepthTimePair calibrationPair = calibrationPoints.Where(point => LogicHelper.AreRoughlyEqual(sonicPair.DepthInMetres, point.DepthInMetres, halfStep)).DefaultIfEmpty(new DepthTimePair(NullValue, NullValue)).First();
                double calibrationValue;

                // The shallowest sample gets a correction, interpolated from the checkshots when
                // none is close, so gap filling has a top anchor; above every checkshot it stays null.
                if (firstValue)
                {
                    if (calibrationPair.DepthInMetres != NullValue)
                        calibrationValue = calibrationPair.OneWayTimeInSeconds - (sonicPair.OneWayTimeInSeconds == NullValue ? 0 : sonicPair.OneWayTimeInSeconds);
                    else
                    {
                        double topTime = GetTimeAtTopDepth(calibrationPoints, sonicPair.DepthInMetres);
                        calibrationValue = topTime == NullValue ? NullValue : topTime - (sonicPair.OneWayTimeInSeconds == NullValue ? 0 : sonicPair.OneWayTimeInSeconds);
                    }

                    firstValue = false;
                }
                else if (sonicPair.DepthInMetres == lastSonicNull.DepthInMetres)
                    calibrationValue = correctionAtLastSonicNull;
                else if (sonicPair.DepthInMetres == firstGoodValue.DepthInMetres)
                    calibrationValue = correctionAtFirstSonic;
                else if (sonicPair.DepthInMetres == deepestSonic.DepthInMetres && checkShotPastSonic != false)
                    calibrationValue = correctionAtLastNull;
                else if (sonicPair.DepthInMetres == firstSonicPostNull.DepthInMetres && checkShotPastSonic != false)
                    calibrationValue = correctionAfterLastSonic;
                else if (calibrationPair.DepthInMetres != NullValue)
                    calibrationValue = calibrationPair.OneWayTimeInSeconds - (sonicPair.OneWayTimeInSeconds == NullValue ? 0 : sonicPair.OneWayTimeInSeconds);
                else
                    calibrationValue = NullValue;
                
                correctionDataList.Add(new XYPair(sonicPair.DepthInMetres, calibrationValue));
            }
            
            XYPair[] correctionData = correctionDataList.ToArray();
            LogicHelper.FillGaps(correctionData, LogicHelper.Interpolate, LogicHelper.EndFillAction.None,
                LogicHelper.EndFillAction.Repeat);

            // Apply corrections to the integrated sonic (time) which is with respect to depth
            DepthTimePair[] syntheticSonicTimeVsMetresTvd = ApplyCorrectionsCurveToDepthTimePairs(
                integratedSonicAtDepthInMetres, correctionData, lastGoodValueTime);

            return syntheticSonicTimeVsMetresTvd;
        }

        // Get time based on check shot data at the specified depth by interpolating if necessary.
        protected double GetTimeAtTopDepth(DepthTimePair[] calibrationPoints, double topDepthInMetres)
        {
            // GET NEAREST CHECK SHOT POINT TO THE SONIC AND INTERPOLATE ABOVE THIS POINT

            DepthTimePair[] depthTimes = calibrationPoints.OrderBy(point => point.DepthInMetres).Select(pair => pair).ToArray();

            // The first checkshot deeper than the target bounds the interval from below; the last
            // shallower one bounds it from above.
            XYPair endPoint = depthTimes.Where(points => points.DepthInMetres > topDepthInMetres).Select(points => new XYPair(points.DepthInMetres, points.OneWayTimeInSeconds)).DefaultIfEmpty(new XYPair(NullValue, NullValue)).First();
            XYPair startPoint;

            if (endPoint.X != NullValue)
            {
                startPoint = depthTimes.Where(points => points.DepthInMetres < topDepthInMetres).Select(points => new XYPair(points.DepthInMetres, points.OneWayTimeInSeconds)).DefaultIfEmpty(new XYPair(NullValue, NullValue)).Last();

                // A target above every checkshot cannot be bracketed and returns NullValue rather
                // than extrapolating upward.
                if (startPoint.X == NullValue)
                    return NullValue;
            }
            else
            {
                try
                {
                    // When no checkshot lies deeper, the two deepest shallower ones are used and
                    // the line through them is extended down to the target.
                    endPoint = depthTimes.Where(points => points.DepthInMetres < topDepthInMetres).Select(points => new XYPair(points.DepthInMetres, points.OneWayTimeInSeconds)).Last();
                    startPoint = depthTimes.Where(points => points.DepthInMetres < endPoint.X).Select(points => new XYPair(points.DepthInMetres, points.OneWayTimeInSeconds)).Last();
                }
                catch (Exception)
                {
                    throw new Exception("Not enough calibration points to continue.");
                }
            }

            return LogicHelper.Interpolate(startPoint, endPoint, topDepthInMetres);
        }

        // Get time based on the depth indicated for calibrations to be used on the head of the sonic curve
        private static void GetSonicTopCorrection(DepthTimePair[] coarseAccurateData, double firstGoodDepth,
            double firstGoodTime, double lastNullDepth, double depthTolerance, out double correctionAtFirst,
            out double correctionAtLastNull)
        {
            // Only checkshots shallower than the first good depth by more than the tolerance count
            // as the upper point; if none exists the default pair is used.
            DepthTimePair interpPoint1 = coarseAccurateData.LastOrDefault(pair => pair.DepthInMetres < firstGoodDepth - depthTolerance);
            DepthTimePair interpPoint2 = coarseAccurateData.Where(pair => pair.DepthInMetres > interpPoint1.DepthInMetres).DefaultIfEmpty(new DepthTimePair(NullValue, NullValue)).First();

            // Without a deeper checkshot the pair shifts up one, so the two deepest checkshots are
            // extended downward.
            if (interpPoint2.OneWayTimeInSeconds == NullValue)
            {
                interpPoint2 = interpPoint1;
                interpPoint1 = coarseAccurateData.LastOrDefault(pair => pair.DepthInMetres < interpPoint2.DepthInMetres);
            }

            correctionAtFirst = (InterpolationHelper.Interpolate(interpPoint1.DepthInMetres, interpPoint2.DepthInMetres, interpPoint1.OneWayTimeInSeconds, interpPoint2.OneWayTimeInSeconds, firstGoodDepth)) - firstGoodTime;
            // Null samples carry no integrated time, so the correction at the last null equals the
            // interpolated checkshot time itself.
            correctionAtLastNull = (InterpolationHelper.Interpolate(interpPoint1.DepthInMetres, interpPoint2.DepthInMetres, interpPoint1.OneWayTimeInSeconds, interpPoint2.OneWayTimeInSeconds, lastNullDepth)) - 0;
        }

        // Get time based on the depth indicated for calibrations to be used on the tail of the sonic curve
        private static void GetSonicBottomCorrection(DepthTimePair[] coarseAccurateData, double deepestSonicDepth,
            double deepestSonicTime, double deepestSonicPlusStepDepth, out double correctionAtEndOfSonic,
            out double correctionAfterEndOfSonic)
        {
            // Both points must bracket the deepest sonic; Last and First throw when none is found,
            // and the caller catches that.
            DepthTimePair interpPoint1 = coarseAccurateData.Last(pair => pair.DepthInMetres < deepestSonicDepth);
            DepthTimePair interpPoint2 = coarseAccurateData.First(pair => pair.DepthInMetres > deepestSonicDepth);

            correctionAtEndOfSonic = (InterpolationHelper.Interpolate(interpPoint1.DepthInMetres, interpPoint2.DepthInMetres, interpPoint1.OneWayTimeInSeconds, interpPoint2.OneWayTimeInSeconds, deepestSonicDepth)) - deepestSonicTime;
            // As at the top, the sample after the sonic has no time, so this value is the full
            // checkshot time rather than a difference.
            correctionAfterEndOfSonic = (InterpolationHelper.Interpolate(interpPoint1.DepthInMetres, interpPoint2.DepthInMetres, interpPoint1.OneWayTimeInSeconds, interpPoint2.OneWayTimeInSeconds, deepestSonicPlusStepDepth));
        }

        // Applies a correction to integrated sonic data where there is a binary operation between depth and time data 
        private DepthTimePair[] ApplyCorrectionsCurveToDepthTimePairs(DepthTimePair[] fineInaccurateData, XYPair[] correctionData, double lastGoodDepth)
        {
            // The join matches on exact depth, so it relies on correctionData having been built
            // from these same depths; a null sonic time counts as zero.
            XYPair[] calibratedSyncVsTvd = fineInaccurateData.Join(correctionData, depthTimePair => depthTimePair.DepthInMetres, correctionPair => correctionPair.X,
                (depthTimePair, correctionPair) => new XYPair(depthTimePair.DepthInMetres,
                    correctionPair.Y == NullValue || depthTimePair.DepthInMetres > lastGoodDepth ? NullValue : correctionPair.Y + (depthTimePair.OneWayTimeInSeconds == NullValue ? 0 : depthTimePair.OneWayTimeInSeconds))).ToArray();

            // Use the last usable sonic to extrapolate the rest of the values, or limit the calibrated sonic by the depth of the sonic curve
            if (lastGoodDepth < fineInaccurateData.Last().DepthInMetres)
            {
                LogicHelper.FillGaps(calibratedSyncVsTvd, LogicHelper.Interpolate, LogicHelper.EndFillAction.None, LogicHelper.EndFillAction.Extrapolate);
            }
            
            return calibratedSyncVsTvd.Select(pair => new DepthTimePair(pair.X, pair.Y)).ToArray();
        }

        private IEnumerable<DepthTimePair> GetDepthTimeFromXY(IEnumerable<XYPair> pairs)
        {
            return pairs.Select(pair => new DepthTimePair(pair.X, pair.Y));
        }
        
        private IEnumerable<XYPair> GetXYFromDepthTime(IEnumerable<DepthTimePair> pairs)
        {
            return pairs.Select(pair => new XYPair(pair.DepthInMetres, pair.OneWayTimeInSeconds));
        }

        // DEBUG
        [Conditional("DEBUG")]
        private void SavePairsAsCurveForDebug(XYPair[] pairs, string curveName, string units)
        {
            var api = new FenleVexAPI();
            var databaseFactory = api.GetService<IDatabaseFactory>();
            IDatabase db = databaseFactory.GetConnectedDatabase();
            if (db.ActiveWell != null)
            {
                ICurveSet curveSet = CurveUtils.FindOrCreateCurveSet(db.ActiveWell, "DEBUG");

                LogicHelper.SaveXYPairAsICurve(pairs, curveSet, curveName, "m", units, db.ActiveWell);
            }
        }

        // DEBUG
        [Conditional("DEBUG")]
        private void SavePairsAsCurveByDepthForDebug(XYPair[] pairs, string curveName, string units)
        {
            var api = new FenleVexAPI();
            var databaseFactory = api.GetService<IDatabaseFactory>();
            IDatabase db = databaseFactory.GetConnectedDatabase();
            if (db.ActiveWell != null)
            {
                ICurveSet curveSet = CurveUtils.FindOrCreateCurveSet(db.ActiveWell, "DEBUG");

                LogicHelper.SaveXYPairAsICurveByDepth(pairs, curveSet, curveName, units, db.ActiveWell);
            }
        }
    }
}
