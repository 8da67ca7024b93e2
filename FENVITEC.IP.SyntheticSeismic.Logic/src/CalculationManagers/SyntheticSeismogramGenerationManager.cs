/*
 * Generates synthetic seismograms for a well. For each scenario it reads density, compressional
 * and shear curves and converts them to kg/m3 and m/sec over depths in metres. It can then apply
 * Backus averaging over windows sized from the P velocity. The curves are moved into two-way time
 * with the well's time-depth curve, turned into one reflectivity series per incidence angle,
 * convolved with a wavelet and moved back to depth. The time interpolator, wavelet and angle list
 * are built once per Calculate call and shared by every scenario. The save methods then write
 * gathers, reflectivity, angle stacks and the pre-processed input curves into the scenario's
 * output curve set, each walking that set's depth rows with a data iterator.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;
using FENVITEC.IP.SyntheticSeismic.Data.CustomExceptions;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.TimeDomainCurves;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Wavelets;
using FENVITEC.IP.SyntheticSeismic.Logic.Convolution;
using FENVITEC.IP.SyntheticSeismic.Logic.Interpolation;
using FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves;
using FENVITEC.IP.SyntheticSeismic.Logic.Wavelets;
using FENVITEC.IP.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using CurveUtils = FENVITEC.IP.Core.Utils.CurveUtils;

namespace FENVITEC.IP.SyntheticSeismic.Logic.CalculationManagers
{
    public class SyntheticSeismogramGenerationManager
    {
        //one-dimensional ICurves retrieved from ICurveDataIterators return an array containing one item representing the curve's y value at that index.
        private const int oneDimensionalArrayCurveYValue = 1;
        /// <summary>
        /// Numerator for turning sonic slowness in us/m into velocity in m/sec, e.g. 1e6 / 400 us/m
        /// = 2500 m/sec.
        /// </summary>
        private const float microsecondsPerSecond = 1e6f;
        /// <summary>
        /// Target unit string for the density converter, so every density sample entering the
        /// calculation is in kg/m3.
        /// </summary>
        public const string kgPerM3 = "kg/m3";
        /// <summary>
        /// Target unit string for sonic slowness before it is inverted into velocity.
        /// </summary>
        public const string usPerM = "us/m";
        public const string metreUnit = "m";
        public const string gPerM3ByKmPerSec = "g/cm3.km/sec";

        /*These constants were originally non int values, but since they will always be combined
         * in their constant form the result should always be rounded to a whole integer.
         * We decided that the most accurate way of performing the calculation is to use these
         * constants as intergers*/
        private const int backusFrequencyMultiple = 4;
        /// <summary>
        /// Combined with backusFrequencyMultiple, the aperture divisor is 4 · peak frequency · 2 ·
        /// depth step; CalculateFilterApertures traces a worked case.
        /// </summary>
        private const int backusDepthMultiple = 2;

        /// <summary>
        /// The calculation always works on exactly three curves in a fixed order (density, P, S),
        /// so regulated results are checked against this count.
        /// </summary>
        private const int inputCurveCount = 3;
        private const string unitMetresPerSec = "m/sec";
        private const string unitKgPerM3 = "Kg/m3";

        /// <summary>
        /// Unit that Backus acoustic impedance is converted to before saving; its symbol also
        /// labels the saved AI curve.
        /// </summary>
        private static Unit acousticImpedanceOutUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Rock).GetUnit(UnitCatalogue.UnitTypes.AcousticImpedance_g_over_cm3_by_km_per_sec);

        /// <summary>
        /// Names of the curves written into each output set; the *_out names hold the converted
        /// inputs and the *_bks names hold Backus results.
        /// </summary>
        public static string pVelCurveName = "Vp_out";
        public static string sVelCurveName = "Vs_out";
        public static string densityCurveName = "RHO_out";
        public static string pVelAvgCurveName = "Vp_bks";
        public static string sVelAvgCurveName = "Vs_bks";
        public static string densityAvgCurveName = "RHO_bks";
        public static string vpvsRatioAvgCurveName = "VpVs_bks";
        public static string aiAvgCurveName = "AI_bks";
        /// <summary>
        /// Supplies unit converters for density and sonic slowness, which take and return float
        /// values.
        /// </summary>
        private FENVITEC.IP.Services.Interfaces.UnitConversion.IUserConfigurableUnitService unitService;
        /// <summary>
        /// One interpolator shared by the time-domain converter and by every save method, which use
        /// it to resample depth-domain results onto the output set's depth rows.
        /// </summary>
        private ICurveValueInterpolator curveInterpolator;

        public SyntheticSeismogramGenerationManager()
        {
            // Resolves the unit service from the global service container, so a container must be
            // set up before this manager is constructed.
            unitService = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<FENVITEC.IP.Services.Interfaces.UnitConversion.IUserConfigurableUnitService>();
            curveInterpolator = new CurveValueInterpolator();
        }

        /// <summary>
        /// Runs the whole workflow for every scenario in parameters and writes results into the
        /// well; any missing curve or an irregular depth step stops the run with an exception,
        /// leaving earlier scenarios already saved.
        /// </summary>
        public void Calculate(SyntheticSeismogramParameters parameters, IWell well)
        {
            double timeInterval = 0;
            ICurve timeCurve = well.FindCurveByNumber(parameters.TimeCurveNumber);
            if (timeCurve == null)
            {
                throw new ArgumentNullException("A Time Depth Curve is required.");
            }

            // Built once from the time curve in seconds, always as two-way time, and reused for
            // every scenario.
            ITwoWayInterpolator timeDomainInterpolator = GetTimeDomainInterpolatorInSeconds(timeCurve, parameters.TimeCurveUnits, parameters.IsSonicTwoWayTime);

            WaveletGenerator waveletGenerator = new WaveletGenerator(parameters.WaveletParameters);

            Wavelet wavelet = null;

            // With Backus averaging the wavelet takes its own default sampling; without it the
            // wavelet is sampled at the time curve's mean step in milliseconds.
            if (parameters.IsUsingBackusAveraging)
            {
                wavelet = waveletGenerator.GenerateWavelet();
            }
            else
            {
                // Mean time step over the whole time curve. Example: times from 0.5 s to 1.5 s
                // over 501 samples give 1.0 / 500 = 0.002 s, passed on as 2 after the *1000 below.
                timeInterval = (timeDomainInterpolator.MaxY - timeDomainInterpolator.MinY) / (timeCurve.GetXYPairsFromCurveWithDepthsInMetres().Count() - 1);
                wavelet = waveletGenerator.GenerateWavelet(timeInterval * 1000);
            }

            ConvertCurvesToTimeDomain toTimeDomainConverter = new ConvertCurvesToTimeDomain(timeDomainInterpolator, curveInterpolator);

            // Materialised once so every scenario uses the same angles in the same order;
            // SaveScenarioData selects synthetics by their index in this array.
            AngleData[] angleData = GetAngleDataValues(parameters.MinIncidenceInDegrees, parameters.MaxIncidenceInDegrees, parameters.IncidenceStepInDegrees).ToArray();

            foreach (var scenario in parameters.ScenarioParameters)
            {
                ICurve densityCurve = well.FindCurveByNumber(scenario.DensityCurveNumber);
                ICurve pCurve = well.FindCurveByNumber(scenario.PCurveNumber);
                ICurve sCurve = well.FindCurveByNumber(scenario.SCurveNumber);

                if (densityCurve == null)
                {
                    throw new ArgumentNullException("A Density Curve is required.");
                }
                if (pCurve == null)
                {
                    throw new ArgumentNullException("A Compressional Curve is required.");
                }
                if (sCurve == null)
                {
                    throw new ArgumentNullException("A Shear Curve is required.");
                }

                // The order density, P, S fixes the meaning of regulatedCurves[0], [1] and [2]
                // used below.
                ICurve[] iCurves = new ICurve[] { densityCurve, pCurve, sCurve };

                // Later steps index the three curves sample by sample together, so the checks
                // below require exactly three results of equal length.
                XYPair[][] regulatedCurves = iCurves.RegulateCurvesWithDepthsInMetres(well);

                if (regulatedCurves.Length != inputCurveCount)
                {
                    throw new Exception(string.Format("Expected {0} curves to be returned", inputCurveCount));
                }
                for(int i = 1; i < inputCurveCount; i++)
                {
                    if (regulatedCurves[i].Length != regulatedCurves[i-1].Length)
                    {
                        throw new Exception("Expected all regulated curves to have the same length");
                    }
                }

                XYPair[] acousticImpedanceData = null;
                XYPair[] vpvsRatioData = null;
                XYPair[] densityCurveKgPerM3Data = null;
                XYPair[] pVelData = null;
                XYPair[] sVelData = null;
                XYPair[] pVelAverageData;
                XYPair[] sVelAverageData;
                XYPair[] densityAverageData;

                // Backus path: convert, size windows from P velocity, average density, compute P
                // and S coefficients, then derive averaged velocities, AI and Vp/Vs. Averaged
                // density must exist before the velocities because they divide the coefficients by
                // it.
                if (parameters.IsUsingBackusAveraging)
                {
                    densityCurveKgPerM3Data = GetDensityCurveInKgPerM3DepthInMetres(regulatedCurves[0], scenario.DensityCurveUnits);
                    pVelData = ConvertPSCurveToVelocityMPerSecDepthInMetres(regulatedCurves[1], scenario.PCurveType, scenario.PCurveUnits, densityCurveKgPerM3Data);
                    sVelData = ConvertPSCurveToVelocityMPerSecDepthInMetres(regulatedCurves[2], scenario.SCurveType, scenario.SCurveUnits, densityCurveKgPerM3Data);

                    var curveSet = pCurve.CurveSet;
                    double depthStepInMetres = 0;

                    // The depth step comes from the P curve's curve set and is converted to
                    // metres, because apertures count samples of a fixed step.
                    if (!curveSet.IsIrregular)
                    {
                        double spacingInDepthUnits = curveSet.Spacing;
                        ICurve depthCurve = curveSet.DepthCurve;
                        depthStepInMetres = spacingInDepthUnits.ConvertValueToMetres(depthCurve.Units);
                    }
                    else
                    {
                        throw new Exception("Curves with irregular steps are not supported.");
                    }
                    // Apertures are taken from P velocity only, so S velocity and density are
                    // averaged over the same per-sample windows as P.
                    int[] apertures = CalculateFilterApertures(pVelData, parameters.BackusMaximumFrequencyInHz, depthStepInMetres);

                    densityAverageData = CalculateBackusAveragedDensityCurve(densityCurveKgPerM3Data, apertures);
                    double[] averagedPcoefficients = CalculateCoefficients(pVelData, densityCurveKgPerM3Data, apertures);
                    double[] averagedScoefficients = CalculateCoefficients(sVelData, densityCurveKgPerM3Data, apertures);

                    //Backus P/S Velocity Curves (v_bks)
                    pVelAverageData = CalculateBackusAveragedVelocityCurve(pVelData, densityAverageData, averagedPcoefficients);
                    sVelAverageData = CalculateBackusAveragedVelocityCurve(sVelData, densityAverageData, averagedScoefficients);

                    //Backus AI Curve 
                    acousticImpedanceData = CalculateAcousticImpedanceCurve(pVelAverageData, densityAverageData);
                    vpvsRatioData = CalculateVPVSRatioCurve(pVelAverageData, sVelAverageData);
                }
                else
                {
                    // Without Backus averaging the converted curves go straight to the time domain
                    // under the "average" variable names, keeping the code below shared by both
                    // paths.
                    densityAverageData = GetDensityCurveInKgPerM3DepthInMetres(regulatedCurves[0], scenario.DensityCurveUnits);
                    pVelAverageData = ConvertPSCurveToVelocityMPerSecDepthInMetres(regulatedCurves[1], scenario.PCurveType, scenario.PCurveUnits, densityAverageData);
                    sVelAverageData = ConvertPSCurveToVelocityMPerSecDepthInMetres(regulatedCurves[2], scenario.SCurveType, scenario.SCurveUnits, densityAverageData);
                }

                // Curves are resampled at the wavelet's sample rate so reflectivity and wavelet
                // share one time step; the GetValue indices 0, 1, 2 below follow the P, S, density
                // order passed here.
                ITimeDomainCurveCollection timeDomainCurves = toTimeDomainConverter.ToTimeDomain(wavelet.SampleRateInSeconds, pVelAverageData, sVelAverageData, densityAverageData);

                // One RockProperties per time sample, built from the P, S and density values at
                // that time index.
                RockProperties[] rockProperties = timeDomainCurves.GetIndices().Select(timeIndex =>
                {

                    return new RockProperties(
                    timeDomainCurves.GetValue(0, timeIndex),
                    timeDomainCurves.GetValue(1, timeIndex),
                    timeDomainCurves.GetValue(2, timeIndex));
                }
                ).ToArray();

                IConvolvable[] reflectivitySeries;

                // A ConvolvableDataException here is reported as too coarse a sampling rate, with
                // too few time intervals for the calculation.
                try
                {
                    reflectivitySeries = ReflectivityGenerator.GenerateReflectivitySeries(angleData, minIndexOfOutputConvolvable: 0, propertiesAtIndices: rockProperties);
                }
                catch (ConvolvableDataException)
                {
                    throw new Exception("Coarse Sampling Rate meaning there are not enough Time Intervals to carry out the calculation.");
                }

                // Each angle's reflectivity series is convolved with the same wavelet
                // independently, spread over parallel workers.
                IConvolvable[] syntheticDataConvolvable = reflectivitySeries.AsParallel().Select(series => ConvolutionCalculator.Convolve(series, wavelet.ConvolvableData)).ToArray();

                // Reflectivity and synthetics go back to depth with the same top time and
                // increment as the forward conversion, so they line up with the input depths.
                XYPair[][] depthDomainCurves = toTimeDomainConverter.ToDepthDomain(timeDomainCurves.TopTimeInSeconds, timeDomainCurves.TimeIncrementInSeconds, reflectivitySeries);
                XYPair[][] synthetics = toTimeDomainConverter.ToDepthDomain(timeDomainCurves.TopTimeInSeconds, timeDomainCurves.TimeIncrementInSeconds, syntheticDataConvolvable);

                // The depth span of the regulated density curve bounds the rows written in the
                // output set; rows outside it are left untouched.
                double minDepthWithData = regulatedCurves[0].Select(pair => pair.X).Min();
                double maxDepthWithData = regulatedCurves[0].Select(pair => pair.X).Max();

                ICurveSet outputCurveSet = SaveScenarioData(scenario, angleData, depthDomainCurves, synthetics, parameters.OutputStacks, minDepthWithData, maxDepthWithData, well);

                // Backus runs save both the converted inputs and their averages plus AI and Vp/Vs;
                // otherwise only the converted inputs are saved, as the *_out curves.
                if (parameters.IsUsingBackusAveraging)
                {
                    SavePreProcessedInputCurves(outputCurveSet, pVelData, sVelData, densityCurveKgPerM3Data, pVelAverageData, sVelAverageData, densityAverageData, well);
                    SaveAdditionalOutputCurves(outputCurveSet, acousticImpedanceData, vpvsRatioData, well);
                }
                else
                {
                    SavePreProcessedInputCurves(outputCurveSet, pVelAverageData, sVelAverageData, densityAverageData, null, null, null, well);
                }
            }
        }

        /// <summary>
        /// FilterAperture calculation, Normalised Indeces calculation required for averaging.
        /// </summary>
        /// <param name="inputLog"></param>
        /// <returns></returns>
        private int[] CalculateFilterApertures(XYPair[] inputLog, int peakFrequencyInHz, double depthStepInMetres)
        {
            // Example: 3000 m/sec at 60 Hz with a 0.5 m step gives 3000 / 240 / 1.0 = 12.5,
            // rounded away from zero to 13, so the window spans samples i-13 to i+13.
            double resolutionNumerator = backusFrequencyMultiple * peakFrequencyInHz;
            double apertureNumerator = backusDepthMultiple * depthStepInMetres;

            // Each sample gets its own half-width in samples from its own velocity, so faster rock
            // is averaged over wider windows. A negative velocity gives a negative aperture, which
            // leaves the window empty downstream.
            return inputLog.Select(pair => (int)Math.Round(pair.Y / resolutionNumerator / apertureNumerator, MidpointRounding.AwayFromZero)).ToArray();
        }

        /// <summary>
        /// Backus Coefficient calculation, required for averaging.
        /// </summary>
        /// <param name="curve">i.e., psVelCurve</param>
        /// <param name="apertures">Filter Apertures calculated at -- CalculateFilterApertures(..)</param>
        /// <returns></returns>
        private double[] CalculateCoefficients(XYPair[] curve, XYPair[] densityCurve, int[] apertures)
        {
            // The count is limited to the shortest of the three inputs, and windows are clipped to
            // that range, so no index passes the end of any array.
            int numElements = Math.Min(curve.Length, densityCurve.Length);

            if (apertures.Length < numElements)
            {
                numElements = apertures.Length;
            }

            double[] coefficients = new double[numElements];
            for (int i = 0; i < numElements; i++)
            {
                int aperture = apertures[i];

                // Windows are clipped at both ends, so samples near the top or bottom average over
                // fewer samples instead of reading outside the array.
                int startIndex = i - aperture < 0 ? 0 : i - aperture;
                int endIndex = (i + aperture) > (numElements - 1) ? numElements - 1 : i + aperture;

                double sum = 0;

                for (int n = startIndex; n <= endIndex; n++)
                {
                    double psValue = curve[n].Y;
                    double densityValue = densityCurve[n].Y;

                    // Accumulates the reciprocal of density times velocity squared, the modulus
                    // form that Backus averaging averages harmonically.
                    sum += (1 / (densityValue * psValue * psValue));
                }
                // The coefficient is the harmonic mean of the moduli in the window. Example: two
                // samples of 2000 kg/m3 at 2000 m/sec give 8e9 each; sum of reciprocals 2.5e-10; 1
                // / (2.5e-10 / 2) = 8e9. An empty window leaves the sum at 0 and gives NaN.
                if (sum != 0)
                {
                    int temp = (endIndex - startIndex) + 1;
                    coefficients[i] = 1 / (sum / temp);
                }
                else
                {
                    coefficients[i] = double.NaN;
                }
            }

            return coefficients;
        }

        /// <summary>
        /// Arithmetic mean of density over each sample's aperture window, clipped at the ends like
        /// the coefficients; a zero sum, including an empty window, gives NaN at that depth.
        /// </summary>
        private XYPair[] CalculateBackusAveragedDensityCurve(XYPair[] densityCurve, int[] apertures)
        {
            int numElements = Math.Min(densityCurve.Length, apertures.Length);

            XYPair[] averagedCurve = new XYPair[numElements];

            for (int i = 0; i < numElements; i++)
            {
                int aperture = apertures[i];

                int startIndex = i - aperture < 0 ? 0 : i - aperture;
                int endIndex = (i + aperture) > (numElements - 1) ? numElements - 1 : i + aperture;

                double sum = 0;

                for (int n = startIndex; n <= endIndex; n++)
                {
                    sum += densityCurve[n].Y;
                }
                if (sum != 0)
                {
                    int temp = (endIndex - startIndex) + 1;
                    averagedCurve[i] = new XYPair(densityCurve[i].X, sum / temp);
                }
                else
                {
                    averagedCurve[i] = new XYPair(densityCurve[i].X, double.NaN);
                }
            }

            return averagedCurve;
        }

        /// <summary>
        /// Averaged velocity is the square root of coefficient over averaged density at the same
        /// index. Continuing the 8e9 example with 2000 kg/m3 gives sqrt(4e6) = 2000 m/sec. Depths
        /// come from psCurve, which is at least as long as the coefficients it produced.
        /// </summary>
        private XYPair[] CalculateBackusAveragedVelocityCurve(XYPair[] psCurve, XYPair[] backusDensity, double[] coefficients)
        {
            int numElements = Math.Min(coefficients.Length, backusDensity.Count());

            XYPair[] vs = new XYPair[numElements];
            for (int i = 0; i < numElements; i++)
            {
                double coeff = coefficients[i];
                double ps = backusDensity[i].Y;

                vs[i] = new XYPair(psCurve[i].X, Math.Sqrt(coeff / ps));
            }

            return vs;
        }

        /// <summary>
        /// Multiplies P velocity by density sample by sample, treats the product as a value in the
        /// unit catalogue's base unit and converts it to the AI output unit.
        /// </summary>
        private XYPair[] CalculateAcousticImpedanceCurve(XYPair[] vpCurve, XYPair[] densityCurve)
        {
            int iterationUpperBound = Math.Min(vpCurve.Length, densityCurve.Length);

            XYPair[] acousticImpedance = new XYPair[iterationUpperBound];

            for (int i = 0; i < iterationUpperBound; i++)
            {
                acousticImpedance[i] = new XYPair(vpCurve[i].X, acousticImpedanceOutUnits.FromBase(vpCurve[i].Y * densityCurve[i].Y));
            }

            return acousticImpedance;
        }

        /// <summary>
        /// Divides Vp by Vs at each shared index; under double arithmetic a zero Vs sample gives an
        /// infinite or NaN ratio rather than an exception.
        /// </summary>
        private XYPair[] CalculateVPVSRatioCurve(XYPair[] vpCurve, XYPair[] vsCurve)
        {
            int iterationUpperBound = Math.Min(vpCurve.Length, vsCurve.Length);

            XYPair[] vpvsRatio = new XYPair[iterationUpperBound];

            for (int i = 0; i < iterationUpperBound; i++)
            {
                vpvsRatio[i] = new XYPair(vpCurve[i].X, vpCurve[i].Y / vsCurve[i].Y);
            }

            return vpvsRatio;
        }

        /// <summary>
        /// Converts density from the scenario's unit to kg/m3, keeping depths; values pass through
        /// float for the converter, so they come back with single precision.
        /// </summary>
        private XYPair[] GetDensityCurveInKgPerM3DepthInMetres(XYPair[] densityCurve, string units)
        {
            /*Density should always be in kg/m3*/
            FENVITEC.IP.Services.Interfaces.UnitConversion.IUnitConverter densityConverter = unitService.GetConverter(AppConstants.Units.ConversionMeasurement.Density, units, kgPerM3);

            return densityCurve.Select(pair => new XYPair(pair.X, (double)densityConverter.Convert((float)pair.Y))).ToArray();
        }

        /// <summary>
        /// Writes one scenario's results into the curve set named by the scenario, creating it if
        /// needed, and returns that set for the extra curves saved afterwards. The gather is always
        /// saved, reflectivity only when requested, then one averaged curve per active stack.
        /// </summary>
        private ICurveSet SaveScenarioData(SyntheticSeismogramScenarioParameters scenario, AngleData[] angles, XYPair[][] reflectivitySeries, XYPair[][] synthetics, List<OutputIncidenceStack> stacks, double minDepthWithDataInMetres, double maxDepthWithDataInMetres, IWell well)
        {
            ICurveSet outputCurveSet = CurveUtils.FindOrCreateCurveSet(well, scenario.OutputSetName);

            double minDepthWithData = minDepthWithDataInMetres;
            double maxDepthWithData = maxDepthWithDataInMetres;
            UnitCategory depthUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.WellDepth);
            Unit depthUnit = depthUnitCategory.GetUnitFromString(outputCurveSet.DepthCurve.Units);
            // Depth limits arrive in metres but are compared against the output depth curve, so
            // they are converted when that curve uses another depth unit.
            if (depthUnit.UnitType != UnitCatalogue.UnitTypes.WellDepth_Metre)
            {
                Unit meter = depthUnitCategory.GetUnit(UnitCatalogue.UnitTypes.WellDepth_Metre);

                minDepthWithData = meter.ToUnit(depthUnit, minDepthWithDataInMetres);
                maxDepthWithData = meter.ToUnit(depthUnit, maxDepthWithDataInMetres);
            }

            SaveAngleGather(synthetics, outputCurveSet, scenario.GatherCurveName, minDepthWithData, maxDepthWithData, well);

            if (scenario.ShouldSaveReflectivity)
            {
                SaveReflectivity(reflectivitySeries, outputCurveSet, scenario.ReflectivityCurveName, minDepthWithData, maxDepthWithData, well);
            }

            // Inactive stacks are skipped and write nothing.
            foreach (var stack in stacks.Where(stack => stack.IsActive))
            {
                // Angles within the stack's range, both ends included, select which synthetic
                // traces are averaged. Example: a 0–10 degree stack over angles 0, 5, 10, 15 uses
                // the first three.
                IEnumerable<int> indices = angles.GetIndicesWhere(angleData => angleData.AngleinDegrees <= stack.MaxIncidentAngleInDegrees && angleData.AngleinDegrees >= stack.MinIncidentAngleInDegrees);

                var synthsAtAngle = indices.Select(index => synthetics[index]).ToList();

                // A stack whose range contains no generated angle is skipped, as
                // AverageDomainCurves would throw on an empty list.
                if (synthsAtAngle.Count > 0)
                {
                    XYPair[] stackData = AverageDomainCurves(synthsAtAngle);
                    SaveStack(stack, stackData, outputCurveSet, minDepthWithData, maxDepthWithData, well);
                }
            }

            return outputCurveSet;
        }

        /// <summary>
        /// Averages several depth-domain traces sample by sample into one stack trace.
        /// </summary>
        private XYPair[] AverageDomainCurves(List<XYPair[]> synthetics)
        {
            int count = synthetics.Count;

            if (count == 0)
            {
                throw new ArgumentException("must supply at least one curve to average");
            }

            // Depths and indices come from the first trace, so every trace must be at least as
            // long. Example: samples of 0.2 and 0.4 at the same index average to 0.3.
            return synthetics[0].GetIndices().Select(
                index => new XYPair(
                    synthetics[0][index].X,
                    synthetics.Select(synth => synth[index].Y).Average()
                    )
                ).ToArray();
        }

        /// <summary>
        /// Yields angles from min upward by the step while not past max, both ends included; 0 to
        /// 30 by 10 gives 0, 10, 20 and 30. Values are produced lazily, only as the caller
        /// enumerates.
        /// </summary>
        private IEnumerable<AngleData> GetAngleDataValues(double minAngleInDegrees, double maxAngleInDegrees, double angleStepInDegrees)
        {
            for (double angleInDegrees = minAngleInDegrees; angleInDegrees <= maxAngleInDegrees; angleInDegrees += angleStepInDegrees)
            {
                yield return new AngleData(angleInDegrees);
            }
        }

        private ITwoWayInterpolator GetTimeDomainInterpolatorInSeconds(ICurve timeCurve, string timeCurveUnitsString, bool isTwoWayTime)
        {
            UnitCategory timeUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.WellSonicDTC);
            Unit sec = timeUnitCategory.GetUnit(UnitCatalogue.UnitTypes.Time_in_sec);

            Unit timeCurveUnits = timeUnitCategory.GetUnitFromString(timeCurveUnitsString);

            // Converts each time value to seconds and doubles one-way times so the interpolator
            // always holds two-way time. Example: one-way 750 ms becomes 1500 ms, then 1.5 s.
            XYPair[] timeCurveInSeconds = timeCurve.GetXYPairsFromCurveWithDepthsInMetres()
                .Select(xy => new XYPair(xy.X, timeCurveUnits.ToUnit(sec, (isTwoWayTime ? xy.Y : xy.Y * 2)))).ToArray();

            return new TwoWayInterpolator(timeCurveInSeconds);
        }

        /// <summary>
        /// Returns velocity in m/sec against depth in metres from an impedance, sonic or velocity
        /// curve; density is only used for impedance input.
        /// </summary>
        private XYPair[] ConvertPSCurveToVelocityMPerSecDepthInMetres(XYPair[] curve, InputCurveType curveType, string fromUnit, XYPair[] densityCurveKgPerM3)
        {
            IEnumerable<XYPair> curveEnumerable = curve.Select(i => i);

            switch (curveType)
            {
                // Impedance is divided by density interpolated at the impedance curve's own
                // depths, e.g. 6e6 kg/m3·m/sec / 2400 kg/m3 = 2500 m/sec.
                case InputCurveType.Impedance:
                    UnitCategory densityUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.AcousticImpedance);
                    Unit kgPerM3MPerSec = densityUnitCategory.GetUnit(UnitCatalogue.UnitTypes.Density_kg_per_m3_x_m_per_sec);

                    Unit curveUnit = densityUnitCategory.GetUnitFromString(fromUnit);

                    double[] depths = curveEnumerable.Select(pair => pair.X).ToArray();
                    Dictionary<double, double> densityPairsAtDepthStep = new LinearInterpolator(densityCurveKgPerM3).InterpolateYAtX(depths,false).ToDictionary(pair => pair.X, pair => pair.Y);
                    // Only depths where interpolation returned a density are kept, so this result
                    // can be shorter than the input curve.
                    return curveEnumerable.Where(pair => densityPairsAtDepthStep.ContainsKey(pair.X)).Select(pair => new XYPair(pair.X, curveUnit.ToUnit(kgPerM3MPerSec, pair.Y) / densityPairsAtDepthStep[pair.X])).ToArray();
                case InputCurveType.Sonic:
                    var convertToUsPerM = unitService.GetConverter(AppConstants.Units.ConversionMeasurement.UsPerM, fromUnit, usPerM);
                    // Slowness is converted to us/m through float and inverted, so 400 us/m
                    // becomes 2500 m/sec; a zero slowness gives an infinite value under float
                    // division.
                    return curveEnumerable.Select(pair => new XYPair(pair.X, microsecondsPerSecond / convertToUsPerM.Convert((float)pair.Y))).ToArray();
                case InputCurveType.Velocity:
                    UnitCategory vUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Velocity);
                    Unit vCurveUnit = vUnitCategory.GetUnitFromString(fromUnit);
                    Unit mPerSec = vUnitCategory.GetUnit(UnitCatalogue.UnitTypes.VelocityMPerSec);

                    return curveEnumerable.Select(pair => new XYPair(pair.X, vCurveUnit.ToUnit(mPerSec, pair.Y))).ToArray();
                default:
                    // Any curve type other than the three handled above stops the calculation
                    // here.
                    throw new InvalidOperationException(string.Format("CurveTypeName enum value \"{0}\" is not recognised", curveType));
            }
        }

        /// <summary>
        /// Writes one stack trace into a single-valued curve of the output set, found or created by
        /// name, then sets display scales and records the stack's angle range as curve attributes.
        /// </summary>
        private void SaveStack(OutputIncidenceStack stack, XYPair[] stackData, ICurveSet outputCurveSet, double minDepthWithData, double maxDepthWithData, IWell well)
        {
            ICurveDataIterator curveDataIterator = well.GetCurveDataIterator();

            ICurve outputCurve = CurveUtils.FindOrCreateCurve(outputCurveSet, stack.CurveName);

            ICurve outputDepthCurve = outputCurveSet.DepthCurve;
            // All output depth rows, in iterator order, including those outside the data range;
            // the loop below walks every row so the iterator stays aligned with them.
            double?[] outputCurveDepths = outputDepthCurve.GetDepthIndices().Select(index => outputDepthCurve.GetCurveValue(index)).ToArray();

            // Only rows inside the data range are interpolated. Comparisons on double? are false
            // for null, so null depth rows fall out here and are also skipped in the loop below.
            double?[] filteredOutputCurveDepths = outputDepthCurve.GetDepthIndices().Select(index => outputDepthCurve.GetCurveValue(index)).Where(value => value >= minDepthWithData && value <= maxDepthWithData).Select(value => value).ToArray();

            Func<double, double> convertToOutputDepthUnits = outputDepthCurve.Units.GetLengthConverterFromMetres();

            curveDataIterator.SetReferenceCurveSet(outputCurveSet);
            curveDataIterator.Add(outputDepthCurve);
            curveDataIterator.Add(outputCurve);

            curveDataIterator.MoveFirst();

            // Stack depths are in metres and are converted to the output depth unit before
            // interpolation.
            XYPair[] domainConvertedToDepthUnits = stackData.Select(xy => new XYPair(convertToOutputDepthUnits(xy.X), xy.Y)).ToArray();

            double?[] newDepthInterval = curveInterpolator.InterpolateWithNulls(domainConvertedToDepthUnits, filteredOutputCurveDepths);

            curveDataIterator.MoveFirst();

            int interpolationIndex = 0;

            // Each in-range row consumes the next interpolated value in order. A null interpolated
            // value leaves that row unwritten but still advances the index, keeping rows and
            // values paired.
            foreach (double? outputCurveDepth in outputCurveDepths)
            {
                if (outputCurveDepth >= minDepthWithData && outputCurveDepth <= maxDepthWithData)
                {
                    if (interpolationIndex < newDepthInterval.Length)
                    {
                        if (newDepthInterval[interpolationIndex] != null)
                        {
                            float outputValue = ((double)newDepthInterval[interpolationIndex]).GetValidOutputCurveValue();
                            curveDataIterator.ValueByCurve[outputCurve] = outputValue;
                        }
                        interpolationIndex += 1;
                    }
                }
                curveDataIterator.MoveNext();
            }
            // Display scales are set from the curve's statistics after all values are written, so
            // they reflect the new data.
            outputCurve.LScale = outputCurve.Statistics.Minimum.GetLowerBound();
            outputCurve.RScale = outputCurve.Statistics.Maximum.GetUpperBound();

            // The angle range is stored as text attributes on the stack curve.
            outputCurve.Attribute["stackminangleofincidence"] = stack.MinIncidentAngleInDegrees.ToString();
            outputCurve.Attribute["stackmaxangleofincidence"] = stack.MaxIncidentAngleInDegrees.ToString();
        }

        /// <summary>
        /// Writes every reflectivity series into one array curve with one entry per series. Each
        /// series is interpolated at the in-range depths and written row by row just as SaveStack
        /// does.
        /// </summary>
        private void SaveReflectivity(XYPair[][] reflectivitySeries, ICurveSet outputCurveSet, string reflectivityCurveName, double minDepthWithData, double maxDepthWithData, IWell well)
        {
            ICurveDataIterator curveDataIterator = well.GetCurveDataIterator();

            // The array size is taken from the series count, which equals the angle count when
            // called from SaveScenarioData.
            ICurve outputCurve = CurveUtils.FindOrCreateArrayCurve(outputCurveSet, reflectivityCurveName, numRows: reflectivitySeries.Length, numCols: 1, oneD: false);

            ICurve outputDepthCurve = outputCurveSet.DepthCurve;
            double?[] outputCurveDepths = outputDepthCurve.GetDepthIndices().Select(index => outputDepthCurve.GetCurveValue(index)).ToArray();
            double?[] filteredOutputCurveDepths = outputDepthCurve.GetDepthIndices().Select(index => outputDepthCurve.GetCurveValue(index)).Where(value => value >= minDepthWithData && value <= maxDepthWithData).Select(value => value).ToArray();

            Func<double, double> convertToOutputDepthUnits = outputDepthCurve.Units.GetLengthConverterFromMetres();

            curveDataIterator.SetReferenceCurveSet(outputCurveSet);
            curveDataIterator.Add(outputDepthCurve);
            curveDataIterator.Add(outputCurve);

            for (int seriesIndex = 0; seriesIndex < reflectivitySeries.Count(); seriesIndex++)
            {
                XYPair[] reflectivityInputCurve = reflectivitySeries[seriesIndex];
                XYPair[] domainConvertedToDepthUnits = reflectivityInputCurve.Select(xy => new XYPair(convertToOutputDepthUnits(xy.X), xy.Y)).ToArray();

                double?[] newDepthInterval = curveInterpolator.InterpolateWithNulls(domainConvertedToDepthUnits, filteredOutputCurveDepths);

                // The iterator restarts at the first depth row for each series, because each pass
                // fills one array entry over the full depth range.
                curveDataIterator.MoveFirst();

                int interpolationIndex = 0;

                foreach (double? outputCurveDepth in outputCurveDepths)
                {
                    if (outputCurveDepth >= minDepthWithData && outputCurveDepth <= maxDepthWithData)
                    {
                        if (interpolationIndex < newDepthInterval.Length)
                        {
                            if (newDepthInterval[interpolationIndex] != null)
                            {
                                float outputValue = ((double)newDepthInterval[interpolationIndex]).GetValidOutputCurveValue();
                                // seriesIndex + 1 maps zero-based series 0 to Length-1 onto array
                                // entries 1 to Length, matching the size given at creation.
                                curveDataIterator.ArrayValueByCurve[outputCurve, seriesIndex + 1, oneDimensionalArrayCurveYValue] = outputValue;
                            }
                            interpolationIndex += 1;
                        }
                    }
                    curveDataIterator.MoveNext();
                }
            }

            outputCurve.LScale = outputCurve.Statistics.Minimum.GetLowerBound();
            outputCurve.RScale = outputCurve.Statistics.Maximum.GetUpperBound();
        }

        /// <summary>
        /// Writes the synthetic angle gather into an array curve, one entry per angle trace, using
        /// the same interpolate-and-walk scheme as SaveReflectivity.
        /// </summary>
        private void SaveAngleGather(XYPair[][] angleGatherDataArray, ICurveSet outputCurveSet, string gatherCurveName, double minDepthWithData, double maxDepthWithData, IWell well)
        {
            ICurveDataIterator curveDataIterator = well.GetCurveDataIterator();

            ICurve outputCurve = CurveUtils.FindOrCreateArrayCurve(outputCurveSet, gatherCurveName, numRows: angleGatherDataArray.Length, numCols: 1, oneD: false);

            ICurve outputDepthCurve = outputCurveSet.DepthCurve;
            double?[] outputCurveDepths = outputDepthCurve.GetDepthIndices().Select(index => outputDepthCurve.GetCurveValue(index)).ToArray();
            double?[] filteredOutputCurveDepths = outputDepthCurve.GetDepthIndices().Select(index => outputDepthCurve.GetCurveValue(index)).Where(value => value >= minDepthWithData && value <= maxDepthWithData).Select(value => value).ToArray();

            Func<double, double> convertToOutputDepthUnits = outputDepthCurve.Units.GetLengthConverterFromMetres();

            curveDataIterator.SetReferenceCurveSet(outputCurveSet);
            curveDataIterator.Add(outputDepthCurve);
            curveDataIterator.Add(outputCurve);

            for (int seriesIndex = 0; seriesIndex < angleGatherDataArray.Length; seriesIndex++)
            {
                XYPair[] angleGatherDataSeries = angleGatherDataArray[seriesIndex];
                XYPair[] domainConvertedToDepthUnits = angleGatherDataSeries.Select(xy => new XYPair(convertToOutputDepthUnits(xy.X), xy.Y)).ToArray();

                double?[] newDepthInterval = curveInterpolator.InterpolateWithNulls(domainConvertedToDepthUnits, filteredOutputCurveDepths);

                curveDataIterator.MoveFirst();

                int interpolationIndex = 0;

                foreach (double? outputCurveDepth in outputCurveDepths)
                {
                    if (outputCurveDepth >= minDepthWithData && outputCurveDepth <= maxDepthWithData)
                    {
                        if (interpolationIndex < newDepthInterval.Length)
                        {
                            if (newDepthInterval[interpolationIndex] != null)
                            {
                                float outputValue = ((double)newDepthInterval[interpolationIndex]).GetValidOutputCurveValue();
                                // Series 0 goes to array entry 1, so entry n holds the trace for
                                // angleData[n-1].
                                curveDataIterator.ArrayValueByCurve[outputCurve, seriesIndex + 1, oneDimensionalArrayCurveYValue] = outputValue;
                            }
                            interpolationIndex += 1;
                        }
                    }
                    curveDataIterator.MoveNext();
                }
            }
            // Scales are computed once after all traces are written, so they cover the whole
            // gather.
            outputCurve.LScale = outputCurve.Statistics.Minimum.GetLowerBound();
            outputCurve.RScale = outputCurve.Statistics.Maximum.GetUpperBound();
        }

        /// <summary>
        /// Saves each supplied curve in the output set with depth in metres; null arguments are
        /// skipped, which lets the non-Backus path save only the three converted inputs.
        /// </summary>
        private void SavePreProcessedInputCurves(ICurveSet outputCurveSet, XYPair[] pCurveData, XYPair[] sCurveData, XYPair[] densityCurveData, XYPair[] averagedPCurve, XYPair[] averagedSCurve, XYPair[] averagedDensityCurve, IWell well)
        {
            if (pCurveData != null)
            {
                // Saved under the *_out name in m/sec; in Backus runs this is the converted curve
                // before averaging.
                LogicHelper.SaveXYPairAsICurve(pCurveData, outputCurveSet, pVelCurveName, metreUnit, unitMetresPerSec, well);
            }
            if (sCurveData != null)
            {
                LogicHelper.SaveXYPairAsICurve(sCurveData, outputCurveSet, sVelCurveName, metreUnit, unitMetresPerSec, well);
            }
            if (densityCurveData != null)
            {
                LogicHelper.SaveXYPairAsICurve(densityCurveData, outputCurveSet, densityCurveName, metreUnit, unitKgPerM3, well);
            }

            if (averagedPCurve != null)
            {
                // Averaged curves get the *_bks names and the same units as their unaveraged
                // counterparts.
                LogicHelper.SaveXYPairAsICurve(averagedPCurve, outputCurveSet, pVelAvgCurveName, metreUnit, unitMetresPerSec, well);
            }
            if (averagedSCurve != null)
            {
                LogicHelper.SaveXYPairAsICurve(averagedSCurve, outputCurveSet, sVelAvgCurveName, metreUnit, unitMetresPerSec, well);
            }
            if (averagedDensityCurve != null)
            {
                LogicHelper.SaveXYPairAsICurve(averagedDensityCurve, outputCurveSet, densityAvgCurveName, metreUnit, unitKgPerM3, well);
            }
        }

        /// <summary>
        /// Saves the Backus AI and Vp/Vs curves when present; AI carries the output AI unit symbol.
        /// </summary>
        private void SaveAdditionalOutputCurves(ICurveSet outputCurveSet, XYPair[] acousticImpedanceDataAveraged, XYPair[] vpvsRatioDataAveraged, IWell well)
        {
            if (acousticImpedanceDataAveraged != null)
            {
                LogicHelper.SaveXYPairAsICurve(acousticImpedanceDataAveraged, outputCurveSet, aiAvgCurveName, metreUnit, acousticImpedanceOutUnits.Symbol, well);
            }
            if (vpvsRatioDataAveraged != null)
            {
                // Vp/Vs is a ratio of two velocities, so it is saved with an empty unit string.
                LogicHelper.SaveXYPairAsICurve(vpvsRatioDataAveraged, outputCurveSet, vpvsRatioAvgCurveName, metreUnit, string.Empty, well);
            }
        }
    }
}
