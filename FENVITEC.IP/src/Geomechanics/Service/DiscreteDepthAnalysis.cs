/*
 * Computes and caches geomechanics plot results for one depth of one well's parameter set. The
 * constructor turns the depth into an index on the well's default depth curve and into a zone.
 * RequestResultType then builds each requested result type once and keeps it in the matching
 * property. Each builder gets per-section data through GetSectionData, which runs the parameter
 * set's calculation by reflection once per section and caches it in the shared dictionary. The
 * builder turns that data into a fresh SingleDepthWellboreInputData and usually passes it to the
 * wellbore stability service. The probabilistic result instead reads Monte Carlo curves and turns
 * their samples at this depth into cumulative percentage curves.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.MonteCarlo;
using FENVITEC.IP.Services.Interfaces.ViewManager;
using FENVITEC.IP.Services.WellboreStability;
using FENVITEC.IP.Units;
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.WellboreStability;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Service;

namespace FENVITEC.IP.Geomechanics.Service
{
    /// <summary>
    /// Holds one property per result type. Each stays null until RequestResultType builds it, and
    /// stays null for good when the depth falls in no usable zone.
    /// </summary>
    public class DiscreteDepthAnalysis : IDiscreteDepthAnalysis
    {
        /// <summary>
        /// Section data keyed by section and filled lazily by UpdateDataForSection. A section is
        /// loaded at most once, even when loading yields null, and every builder asking for the
        /// same section shares the same object.
        /// </summary>
        private readonly Dictionary<GeomechanicsSection, GeomechanicsData> data = new Dictionary<GeomechanicsSection, GeomechanicsData>();

        #region FieldsAndProperties

        /// <summary>
        /// Called by reflection with (section, zone index, depth index) on the parameter set's
        /// runtime type.
        /// </summary>
        private const string geomechanicsParamSetCalculateMethodName = "InitialiseAndCalculateAtDepth";
        /// <summary>
        /// Azimuth and deviation grid spacing in degrees, handed to the trajectory fracture
        /// gradient calculation.
        /// </summary>
        private const int defaultAzimuthStepDegrees = 5;
        private const int defaultDeviationStepDegrees = 5;

        /// <summary>
        /// Index of Depth on the well's default depth curve; the reflected section calculation
        /// receives this index, not Depth.
        /// </summary>
        public int DepthIndex { get; private set; }

        public double Depth { get; private set; }

        /// <summary>
        /// Zone whose inclusive top-to-bottom range holds Depth, or -1 when none does; values of
        /// zero or less block every result.
        /// </summary>
        public int ZoneIndex { get; private set; }

        /// <summary>
        /// Source of the well, its zones and the per-depth calculation that all results are built
        /// from.
        /// </summary>
        public IZoneSet ParameterSet { get; private set; }

        public TrajectorySensitivityData TrajectoryEMWSensitivityResult { get; private set; }

        public TrajectorySensitivityData TrajectoryHFGSensitivityResult { get; private set; }

        public DeviationSensitivityData DeviationSensitivityResult { get; private set; }

        public AzimuthSensitivityData AzimuthSensitivityResult { get; private set; }

        public PorePressureSensitivityData PorePressureSensitivityResult { get; private set; }

        public DamageAngleData DamageAngleResult { get; private set; }

        public StressPolygonData StressPolygonResult { get; private set; }

        public LocalWellStressData LocalWellStressResult { get; private set; }

        public PoWUCSAnisotropyData PoWUCSAnisotropyResult { get; private set; }

        public PoWMohrCoulombData PoWMohrCoulombResult { get; private set; }

        public MohrCircleData MohrCircleResult { get; private set; }

        public CriticallyStressedFractureData CriticallyStressedFractureResult { get; private set; }

        public ProximityToFailureData ProximityToFailureResult { get; private set; }

        public ProbabilisticWellboreStabilityData ProbabilisticWellboreStabilityResult { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// paramSet must be non-null and have a well, a default curve set and zones, since all are
        /// read here. Depth index and zone are fixed at construction, so another depth needs a new
        /// instance.
        /// </summary>
        public DiscreteDepthAnalysis(IZoneSet paramSet, double depthValue)
        {
            this.ParameterSet = paramSet;
            DepthIndex = paramSet.Well.DefaultCurveSet.DepthCurve.GetIndex(depthValue);
            Depth = depthValue;
            ZoneIndex = GetZoneIndex(paramSet, Depth);
        }
        #endregion

        #region RequestResultType
        public void RequestResultType(DiscreteDepthResultType resultType)
        {
            // GetZoneIndex gives -1 when no zone contains the depth. That case and zone index 0
            // leave every result property untouched.
            if (ZoneIndex <= 0)
            {
                return;
            }

            // Each case builds its result only while the property is null, so repeated requests
            // reuse the first result, and a builder that returns null is retried on the next
            // request. Result types not listed here are ignored.
            switch (resultType)
            {
                case DiscreteDepthResultType.AzimuthSensitivity:
                    {
                        if (AzimuthSensitivityResult == null)
                        {
                            AzimuthSensitivityResult = GetAzimuthSensitivityResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.DamageAngle:
                    {
                        if (DamageAngleResult == null)
                        {
                            DamageAngleResult = GetDamageAngleResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.StressPolygon:
                    {
                        if (StressPolygonResult == null)
                        {
                            StressPolygonResult = GetStressPolygonResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.LocalStress:
                    {
                        if (LocalWellStressResult == null)
                        {
                            LocalWellStressResult = GetLocalWellStressResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.PoWUCSAnisotropy:
                    {
                        if (PoWUCSAnisotropyResult == null)
                        {
                            PoWUCSAnisotropyResult = GetPoWUCSAnisotropyResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.PoWMohrCoulomb:
                    {
                        if (PoWMohrCoulombResult == null)
                        {
                            PoWMohrCoulombResult = GetPoWMohrCoulombResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.DeviationSensitivity:
                    {
                        if (DeviationSensitivityResult == null)
                        {
                            DeviationSensitivityResult = GetDeviationSensitivityResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.PorePressureSensitivity:
                    {
                        if (PorePressureSensitivityResult == null)
                        {
                            PorePressureSensitivityResult = GetPorePressureSensitivityResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.TrajectoryEMWSensitivity:
                    {
                        if (TrajectoryEMWSensitivityResult == null)
                        {
                            TrajectoryEMWSensitivityResult = GetTrajectoryEMWSensitivityResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.TrajectoryHFGSensitivity:
                    {
                        if (TrajectoryHFGSensitivityResult == null)
                        {
                            TrajectoryHFGSensitivityResult = GetTrajectoryHFGSensitivityResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.MohrCircle:
                    {
                        if (MohrCircleResult == null)
                        {
                            MohrCircleResult = GetMohrCircleResult();
                        }

                        break;
                    }

                // This request type fills the fracture result property.
                case DiscreteDepthResultType.CriticallyStressedFault:
                    {
                        if (CriticallyStressedFractureResult == null)
                        {
                            CriticallyStressedFractureResult = GetCriticallyStressedFractureResult();
                        }

                        break;
                    }

                case DiscreteDepthResultType.ProbabilisticWellboreStability:
                    {
                        if (ProbabilisticWellboreStabilityResult == null)
                        {
                            ProbabilisticWellboreStabilityResult = GetProbabilisticWellboreStabilityResult();
                        }

                        break;
                    }
                case DiscreteDepthResultType.ProximityToFailure:
                    {
                        if (ProximityToFailureResult == null)
                        {
                            ProximityToFailureResult = GetProximityToFailureResult();
                        }

                        break;
                    }
            }
        }
        #endregion

        private TrajectorySensitivityData GetTrajectoryEMWSensitivityResult()
        {
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;

            var inputs = GetCalculationInputs(gsData, dataValues);

            double[,] resultResults = null;

            var plotData = new TrajectorySensitivityData(inputs, resultResults, dataValues.StressAzimuthDeg);

            return plotData;
        }

        private TrajectorySensitivityData GetTrajectoryHFGSensitivityResult()
        {
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;

            var inputs = GetCalculationInputs(gsData, dataValues);

            // The grid calculation is on the concrete WellboreStabilityService, hence the as-cast,
            // which yields null if a different IWellboreStabilityService implementation is
            // registered.
            var service = ServiceContainer.Instance.GetService<IWellboreStabilityService>() as WellboreStabilityService;
            // Sweeps azimuth and deviation in the 5° steps set by the constants. The grid returned
            // is paired with the same inputs and the stress azimuth in degrees.
            var resultVals = service.CalculateTrajectoryHFGSensitivity(inputs, defaultAzimuthStepDegrees, defaultDeviationStepDegrees);
            var plotData = new TrajectorySensitivityData(inputs, resultVals, dataValues.StressAzimuthDeg);
            return plotData;
        }

        /// <summary>
        /// Maps an output curve name to its Monte Carlo counterpart. When CurveUtils.GetCurveName
        /// yields a base name, the name looked up is the set name, a colon, the base name and the
        /// suffix, for example MC:ABC_mc with the default details. Returns null for a null or empty
        /// name or when no base name is got.
        /// </summary>
        private ICurve FindMonteCarloCurve(string curveName, string mcSuffix, string mcCurveSetName)
        {
            string curveBaseName;
            if (!string.IsNullOrEmpty(curveName) && CurveUtils.GetCurveName(curveName, out curveBaseName))
            {
                string mcCurveName = mcCurveSetName + ":" + curveBaseName + mcSuffix;
                var mcCurve = ParameterSet.Well.FindCurve(mcCurveName);
                return mcCurve;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the factor that turns a value in the curve's unit into pounds per US gallon,
        /// found by converting one unit. It stays 1 when either unit is missing or they can't be
        /// converted, so values then pass through unscaled.
        /// </summary>
        private double GetCurveUnitToPPGConversion(ICurve curve)
        {
            double conversion = 1.0;
            Unit curveUnit = curve.MeasurementUnit;
            Unit targetUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundsPerGallonUSLiquid);
            if (curveUnit != null && targetUnit != null && curveUnit.CanConvert(targetUnit))
            {
                conversion = curveUnit.ToUnit(targetUnit, 1);
            }

            return conversion;
        }

        /// <summary>
        /// Turns the Monte Carlo samples stored across the curve's X dimension at one depth into a
        /// cumulative percentage curve in ppg. Returns null for a missing curve, a curve with one
        /// or fewer samples per depth, or a depth with no usable samples. With invertY the curve
        /// runs from 100 down to 0 and gives the share of samples at or above each value instead of
        /// below it.
        /// </summary>
        private List<PrecisePoint> GetCumulativeValuesForMCCurveAtDepth(ICurve mcCurve, double depth, bool invertY)
        {
            if (mcCurve == null || mcCurve.XDimension <= 1)
            {
                return null;
            }

            // For the inverted curve the opening anchors sit at 100 and the closing anchors at 0.
            double leftBound = invertY ? 100 : 0;
            double rightBound = invertY ? 0 : 100;
            // One factor per curve; every kept sample at this depth is scaled by it.
            double conversionToPPG = GetCurveUnitToPPGConversion(mcCurve);

            // The curve's own curve set may be sampled differently from the well's default depth
            // curve, so the depth is indexed again on it.
            int depthIndex = mcCurve.CurveSet.DepthCurve.GetIndex(depth);
            var xValues = mcCurve.GetXValues(depthIndex, 1);
            var validValues = new List<double>(xValues.Length);
            for (int i = 0; i < xValues.Length; i++)
            {
                // Samples equal to -999 are dropped before conversion and do not count toward the
                // percentages.
                if (xValues[i] != -999d)
                {
                    validValues.Add(xValues[i] * conversionToPPG);
                }
            }

            if (validValues.Count < 1)
            {
                return null;
            }

            // Sorting lets the loop below count the samples under each step with one forward
            // pointer, so the whole curve needs a single pass over the samples.
            validValues.Sort();

            int pointCount = 100;

            double min = validValues[0];
            double max = validValues[validValues.Count - 1];
            // The sample range is split into 100 steps; for samples 10, 12, 14 and 20 ppg the step
            // is 0.1.
            double stepSize = (max - min) / pointCount;

            //Special case
            const double noVariationEpsilon = 0.00001;

            //generate the complete set of x values the cumulative curve will be evaluated at
            //stash them in a list first for now, since we may need to inject some values for display purposes
            var stepValues = new List<PrecisePoint>();
            // Two anchors at the left bound, one unit below the minimum and at the minimum, so the
            // plotted curve starts flat.
            stepValues.Add(new PrecisePoint(min - 1, leftBound));
            stepValues.Add(new PrecisePoint(min, leftBound));

            // With real spread, interior steps i = 1 to 98 are evaluated, giving 102 points in all
            // with the four anchors.
            if (stepSize > noVariationEpsilon)
            {
                //calculate the points inbetween the left and right extremums
                int occurances = 0;
                int pointer = 0;

                for (int i = 1; i < pointCount - 1; i++)
                {
                    double val = stepSize * i + min; // the step value

                    // increment the occurance count until we reach this point
                    for (; pointer < validValues.Count && validValues[pointer] < val; pointer++)
                    {
                        occurances++;
                    }

                    // Percentage of samples strictly below the step value. With 10, 12, 14 and 20,
                    // step 10.1 gives 25, 12.1 gives 50, and 14.1 through 19.8 give 75; the
                    // closing anchor at 20 then jumps to 100.
                    double y = ((double)occurances / validValues.Count) * 100;
                    if (invertY)
                    {
                        y = 100 - y;
                    }

                    stepValues.Add(new PrecisePoint(val, y));
                }
            }
            else
            {
                // we have no spread in the points!
                max += noVariationEpsilon;
            }

            // When all samples are equal, max was nudged up by the epsilon. The closing points
            // then sit just right of the opening ones, and the four points form a near-vertical
            // step from one bound to the other.
            stepValues.Add(new PrecisePoint(max, rightBound));
            stepValues.Add(new PrecisePoint(max + 1, rightBound));

            return stepValues;
        }

        /// <summary>
        /// Asks the Monte Carlo curves form, through the view manager, for the well's Monte Carlo
        /// object to learn the result curve suffix and output curve set name. If no IMonteCarlo
        /// comes back, the defaults _mc and MC are kept.
        /// </summary>
        private void GetMonteCarloDetails(out string suffix, out string curveSetName)
        {
            var viewManager = ServiceContainer.Instance.GetServiceThrowIfMissing<IViewManager>();
            var monteCarlo = viewManager.StartForm("MontCarlCurves.TMontiCarloCurves, FENVITEC.IP.UI.VclForms", "RetrieveMonteCarloWellObject", new object[] { ParameterSet.Well }) as IMonteCarlo;
            suffix = "_mc";
            curveSetName = "MC";
            if (monteCarlo != null)
            {
                suffix = monteCarlo.ResultCurveSuffix;
                var ocsNameSplit = monteCarlo.OutputCurveSetName;
                // Only the text before the first space becomes the curve set name, so an output
                // set named MC Run 1 is looked up as MC.
                if (ocsNameSplit.Contains(" "))
                {
                    curveSetName = ocsNameSplit.Substring(0, ocsNameSplit.IndexOf(" "));
                }
                else
                {
                    curveSetName = ocsNameSplit;
                }
            }
        }

        /// <summary>
        /// Gathers six Monte Carlo output curves at this depth and turns each into a cumulative
        /// curve. A curve that is not found leaves only its own property null.
        /// </summary>
        private ProbabilisticWellboreStabilityData GetProbabilisticWellboreStabilityResult()
        {
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            var inputs = GetCalculationInputs(gsData, dataValues);

            ProbabilisticWellboreStabilityData results = new ProbabilisticWellboreStabilityData();
            results.Inputs = inputs;

            string suffix;
            string curveSetName;
            GetMonteCarloDetails(out suffix, out curveSetName);

            if (ParameterSet != null)
            {
                // The parameter set is read as an Interp here to get its output curve name for
                // each curve type.
                var interp = ParameterSet as Interp;
                string shearFailureCurveName = interp.get_OutCrvName(z_crv_types.crv_pvar_BoreHoleShearFailureMudWeight_psi);
                string tensileFailureCurveName = interp.get_OutCrvName(z_crv_types.crv_pvar_TensileFailureCollapsePressure_psi);
                string mudweightCurveName = interp.get_OutCrvName(z_crv_types.crv_pvar_MinimumMudWeightToAvoidBreakout_psi);
                string shminCurveName = interp.get_OutCrvName(z_crv_types.crv_mcalc_StressMinHorzInSitu_psi);
                string hfgCurveName = interp.get_OutCrvName(z_crv_types.crv_pvar_HydraulicFractureGradient_psi);
                string rsaCurveName = interp.get_OutCrvName(z_crv_types.crv_bCrit_RSA_EMW);

                // Each curve is mapped to its Monte Carlo name and looked up separately.
                var shearFailureCurve = FindMonteCarloCurve(shearFailureCurveName, suffix, curveSetName);
                var tensileFailureCurve = FindMonteCarloCurve(tensileFailureCurveName, suffix, curveSetName);
                var mudweightCurve = FindMonteCarloCurve(mudweightCurveName, suffix, curveSetName);
                var shminCurve = FindMonteCarloCurve(shminCurveName, suffix, curveSetName);
                var hfgCurve = FindMonteCarloCurve(hfgCurveName, suffix, curveSetName);
                var rsaCurve = FindMonteCarloCurve(rsaCurveName, suffix, curveSetName);

                // The depth at DepthIndex on the well depth curve is indexed again on each Monte
                // Carlo curve set.
                double depthValue = ParameterSet.Well.DepthCurve.Value(DepthIndex);

                results.PorePressurePsi = GetCumulativeValuesForMCCurveAtDepth(tensileFailureCurve, depthValue, false);
                results.ShearFailurePsi = GetCumulativeValuesForMCCurveAtDepth(shearFailureCurve, depthValue, false);
                results.MudWeightForBreakoutPsi = GetCumulativeValuesForMCCurveAtDepth(mudweightCurve, depthValue, false);

                // The minimum horizontal stress and fracture gradient curves are inverted, so they
                // read as the share of samples at or above each value; the other curves read as
                // the share below.
                results.SHMinPsi = GetCumulativeValuesForMCCurveAtDepth(shminCurve, depthValue, true);
                results.HydraulicFractureGradientPsi = GetCumulativeValuesForMCCurveAtDepth(hfgCurve, depthValue, true);
                results.ShearBreakoutAnisotropicEMW = GetCumulativeValuesForMCCurveAtDepth(rsaCurve, depthValue, false);
            }

            return results;
        }

        /// <summary>
        /// Evaluates how mud weight changes with deviation along three azimuths: the well's own,
        /// aligned to the minimum horizontal stress and aligned to the maximum, each with and
        /// without RSA. It also computes the fracture gradient at the well azimuth. The literal 0
        /// passed as the model converts to that enum's zero member.
        /// </summary>
        private DeviationSensitivityData GetDeviationSensitivityResult()
        {
            var sensitivityPlotData = new DeviationSensitivityData();
            
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            
            var inputs = GetCalculationInputs(gsData, dataValues);
            var service = ServiceContainer.Instance.GetService<IWellboreStabilityService>();
            sensitivityPlotData.MudweightsPpgAtWellAzimuth = service.CalculateWellboreSensitivity(inputs, 0, WellboreSensitivityPlotType.DeviationSensitivity);
            sensitivityPlotData.MudweightsPpgAtWellAzimuthInclRSA = service.CalculateWellboreSensitivity(inputs, 0, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);
            sensitivityPlotData.HFGPpgAtWellAzimuth = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.HydraulicFracture, WellboreSensitivityPlotType.DeviationSensitivity);

            // The same inputs object is changed between calls, so each call must come after the
            // azimuth it depends on. The minimum stress azimuth is taken as the maximum stress
            // azimuth plus 90°.
            inputs.AzimuthRad = inputs.MaxHorizStressAzimuthRad + ToRadians(90);
            sensitivityPlotData.MudweightsPpgAtAzimuthAlignedToSHMin = service.CalculateWellboreSensitivity(inputs, 0, WellboreSensitivityPlotType.DeviationSensitivity);
            sensitivityPlotData.MudweightsPpgAtAzimuthAlignedToSHMinInclRSA = service.CalculateWellboreSensitivity(inputs, 0, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);

            inputs.AzimuthRad = inputs.MaxHorizStressAzimuthRad;
            sensitivityPlotData.MudweightsPpgAtAzimuthAlignedToSHMax = service.CalculateWellboreSensitivity(inputs, 0, WellboreSensitivityPlotType.DeviationSensitivity);
            sensitivityPlotData.MudweightsPpgAtAzimuthAlignedToSHMaxInclRSA = service.CalculateWellboreSensitivity(inputs, 0, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);

            // The well azimuth is restored before the inputs are stored, so Inputs describe the
            // actual well and not the last sweep.
            inputs.AzimuthRad = ToRadians(dataValues.WellAzimuthDeg);
            sensitivityPlotData.Inputs = inputs;

            return sensitivityPlotData;
        }

        /// <summary>
        /// Evaluates the minimum horizontal stress model at the well's deviation, at vertical (0°)
        /// and at horizontal (90°), each with and without RSA, plus the fracture gradient at the
        /// well deviation.
        /// </summary>
        private AzimuthSensitivityData GetAzimuthSensitivityResult()
        {
            var sensitivityPlotData = new AzimuthSensitivityData();
            
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;

            var inputs = GetCalculationInputs(gsData, dataValues);
            var service = ServiceContainer.Instance.GetService<IWellboreStabilityService>();
            sensitivityPlotData.MudweightsPpgAtWellDeviation = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.MinHorizStress, WellboreSensitivityPlotType.DeviationSensitivity);
            sensitivityPlotData.MudweightsPpgAtWellDeviationInclRSA = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.MinHorizStress, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);
            sensitivityPlotData.HFGPpgAtWellDeviation = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.HydraulicFractureAzimuth, WellboreSensitivityPlotType.DeviationSensitivity);

            inputs.DeviationRad = ToRadians(0);
            sensitivityPlotData.MudweightsPpgAtZeroDeviation = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.MinHorizStress, WellboreSensitivityPlotType.DeviationSensitivity);
            sensitivityPlotData.MudweightsPpgAtZeroDeviationInclRSA = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.MinHorizStress, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);

            inputs.DeviationRad = ToRadians(90);
            sensitivityPlotData.MudweightsPpgAt90DegreesDeviation = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.MinHorizStress, WellboreSensitivityPlotType.DeviationSensitivity);
            sensitivityPlotData.MudweightsPpgAt90DegreesDeviationInclRSA = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.MinHorizStress, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);

            // Deviation is restored to the well's value before the inputs are stored with the
            // result.
            inputs.DeviationRad = ToRadians(dataValues.DeviationDeg);
            sensitivityPlotData.Inputs = inputs;

            return sensitivityPlotData;
        }

        /// <summary>
        /// A single pore pressure sensitivity run on the shear failure inputs.
        /// </summary>
        private PorePressureSensitivityData GetPorePressureSensitivityResult()
        {
            var sensitivityPlotData = new PorePressureSensitivityData();
            
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;

            var inputs = GetCalculationInputs(gsData, dataValues);
            var service = ServiceContainer.Instance.GetService<IWellboreStabilityService>();
            sensitivityPlotData.MudweightsPpg = service.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.PorePressure, WellboreSensitivityPlotType.DeviationSensitivity);
            
            sensitivityPlotData.Inputs = inputs;

            return sensitivityPlotData;
        }

        /// <summary>
        /// Pairs the breakout mud weights from the service with pore pressure and minimum stress
        /// converted to ppg at the same TVD, so all share one axis. SafeForAllConditions is true
        /// only when the section's damage status is InGauge.
        /// </summary>
        private DamageAngleData GetDamageAngleResult()
        {
            var damageAngleData = new DamageAngleData();
           
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            var inputs = GetCalculationInputs(gsData, dataValues);
            damageAngleData.Inputs = inputs;
            // The service gets the same inputs object that is stored on the result.
            damageAngleData.BreakoutMwPpg = ServiceContainer.Instance.GetService<IWellboreStabilityService>().CalculateWellboreDamage(inputs);
            damageAngleData.PorePressurePpg = ConvertPsiToPpg(inputs.PorePressurePsi, inputs.TrueVerticalDepthFt);
            damageAngleData.MinHorizontalStressPpg = ConvertPsiToPpg(inputs.MinHorizontalStressPsi, inputs.TrueVerticalDepthFt);
            damageAngleData.MaxAllowableBreakoutPercentage = gsData.GetAllowedBreakoutPercentage();
            damageAngleData.PlannedMudweightPpg = inputs.MudweightPlannedOrActualPpg;
            damageAngleData.SafeForAllConditions = gsData.DamageAssessmentStatus == WellboreStatus.InGauge;

            return damageAngleData;
        }

        /// <summary>
        /// Holds only the inputs and the planned mud weight in psi; no service call is made.
        /// </summary>
        private StressPolygonData GetStressPolygonResult()
        {
            var stressPolygonData = new StressPolygonData();
            
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            var inputs = GetCalculationInputs(gsData, dataValues);
            stressPolygonData.Inputs = inputs;
            stressPolygonData.PlannedMudWeightPsi = gsData.WellborePlannedMudweightParamPsi;
            return stressPolygonData;
        }

        /// <summary>
        /// Carries only the inputs; the plane of weakness values in them come from the section data
        /// through GetCalculationInputs.
        /// </summary>
        private PoWUCSAnisotropyData GetPoWUCSAnisotropyResult()
        {
            var pwuData = new PoWUCSAnisotropyData();
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            var inputs = GetCalculationInputs(gsData, dataValues);
            pwuData.Inputs = inputs;
            return pwuData;
        }

        /// <summary>
        /// Carries only the inputs, built the same way as for the UCS anisotropy result.
        /// </summary>
        private PoWMohrCoulombData GetPoWMohrCoulombResult()
        {
            var mcData = new PoWMohrCoulombData();
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            var inputs = GetCalculationInputs(gsData, dataValues);
            mcData.Inputs = inputs;
            return mcData;
        }

        /// <summary>
        /// Combines the section's near-well hoop stress extremes with stress profiles from the
        /// service. Each profile is read by the keys Axial, Radial and Hoop, and a null dictionary
        /// or a missing key leaves that property unset.
        /// </summary>
        private LocalWellStressData GetLocalWellStressResult()
        {
            var localStressData = new LocalWellStressData();
            var gsData = GetSectionData(GeomechanicsSection.ShearFailure);
            var dataValues = gsData.WellboreCalculationInputs;
            var inputs = GetCalculationInputs(gsData, dataValues);
            localStressData.Inputs = inputs;
            localStressData.MinEffectiveHoopStress = gsData.WellboreNearwellMinEffHoopStress;
            localStressData.MaxEffectiveHoopStress = gsData.WellboreNearwellMaxEffHoopStress;
            var localStressPlotData = ServiceContainer.Instance.GetService<IWellboreStabilityService>().CalculateLocalWellStress(inputs);
            if (localStressPlotData != null)
            {
                if (localStressPlotData.ContainsKey("Axial"))
                {
                    localStressData.AxialStressPsi = localStressPlotData["Axial"];
                }

                if (localStressPlotData.ContainsKey("Radial"))
                {
                    localStressData.RadialStressPsi = localStressPlotData["Radial"];
                }

                if (localStressPlotData.ContainsKey("Hoop"))
                {
                    localStressData.HoopStressPsi = localStressPlotData["Hoop"];
                }
            }

            return localStressData;
        }

        /// <summary>
        /// Converts a pressure to an equivalent mud weight. The pressure is divided by TVD to give
        /// a gradient in psi/ft, which the unit catalogue converts to ppg; 5200 psi at 10000 ft is
        /// 0.52 psi/ft, about 10 ppg. A TVD of zero or below gives NaN instead of dividing by zero.
        /// </summary>
        private double ConvertPsiToPpg(double psiValue, double trueVerticalDepthFt)
        {
            if (trueVerticalDepthFt > 0)
            {
                var psiPerFtUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PsiPerFoot);
                var ppgUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundsPerGallonUSLiquid);
                return psiPerFtUnit.ToUnit(ppgUnit, psiValue / trueVerticalDepthFt);
            }
            else
            {
                return Double.NaN;
            }
        }

        /// <summary>
        /// Runs the parameter set's per-depth calculation by reflection for one section and caches
        /// what it returns. A missing method, or a return value that is not GeomechanicsData,
        /// stores null. Dictionary.Add throws if the section is already cached, so this must only
        /// run through UpdateDataForSection.
        /// </summary>
        private void LoadValuesAtDepth(IZoneSet paramSet, GeomechanicsSection section)
        {
            // The lookup needs a public method taking (Enum, int, int); the section enum is boxed
            // when passed to the Enum parameter.
            var methodInfo = paramSet.GetType().GetMethod(geomechanicsParamSetCalculateMethodName, new[] { typeof(Enum), typeof(int), typeof(int) });

            GeomechanicsData analysisData = null;

            if (methodInfo != null)
            {
                // The signature takes the depth as its index on the well's depth curve.
                analysisData = methodInfo.Invoke(paramSet, new object[] { section, ZoneIndex, DepthIndex }) as GeomechanicsData;
            }

            data.Add(section, analysisData);
        }

        /// <summary>
        /// Loads the section on first use, then reads it from the cache. The value can be null when
        /// the calculation could not be run.
        /// </summary>
        private GeomechanicsData GetSectionData(GeomechanicsSection requiredSection)
        {
            UpdateDataForSection(requiredSection);
            var analysisData = data[requiredSection];
            return analysisData;
        }

        private void UpdateDataForSection(GeomechanicsSection requiredSection)
        {
            // we will always just have the one section at this point
            if (data.ContainsKey(requiredSection) == false)
            {
                LoadValuesAtDepth(ParameterSet, requiredSection);
            }
        }

        /// <summary>
        /// Builds a new input object on every call, so builders that change its fields (azimuth,
        /// deviation, fault stresses) never affect one another. Angles go from degrees to radians,
        /// and the friction coefficient is the tangent of the friction angle, 0.577 for 30°. The
        /// planned mud weight is kept in psi and also converted to ppg at the values' TVD.
        /// </summary>
        private SingleDepthWellboreInputData GetCalculationInputs(GeomechanicsData sectionData, WellboreStabilityCalculationValues calculationValues)
        {
            SingleDepthWellboreInputData inputs = new SingleDepthWellboreInputData
            {
                AzimuthRad = ToRadians(calculationValues.WellAzimuthDeg),
                BiotFactor = calculationValues.BiotFactor,
                CoefficientOfFriction = Math.Tan(ToRadians(calculationValues.FrictionAngleDeg)),
                DeviationRad = ToRadians(calculationValues.DeviationDeg),
                MaxHorizontalStressPsi = calculationValues.MaxHorzStressPsi,
                MinHorizontalStressPsi = calculationValues.MinHorzStressPsi,
                PoissonRatio = calculationValues.PoissonRatio,
                PorePressurePsi = calculationValues.PorePressurePsi,
                UnconfinedCompressiveStrengthPsi = calculationValues.UcsPsi,
                UnconfinedCompressiveStrengthMultiplier = calculationValues.UcsMultiplier,
                VerticalStressPsi = calculationValues.VertStressPsi,
                MaxHorizStressAzimuthRad = ToRadians(calculationValues.StressAzimuthDeg),
                TrueVerticalDepthFt = calculationValues.TvdFeet,
                MeasuredDepthFt = calculationValues.MeasuredDepthFeet,
                FailureModel = sectionData.ShearFailureModel,
                HoekBrownACoefficient = sectionData.HoekBrownExponent,
                HoekBrownMCoefficient = sectionData.HoekBrownGranularity,
                HoekBrownSCoefficient = sectionData.HoekBrownDisturbance,
                MaxAllowableBreakoutDeg = sectionData.MaxAllowableBreakoutDeg,
                MudweightPlannedOrActualPpg = ConvertPsiToPpg(sectionData.WellborePlannedMudweightParamPsi, calculationValues.TvdFeet),
                WellborePlannedMudweightParamPsi = sectionData.WellborePlannedMudweightParamPsi,
                HydraulicFractureGradientPpg = sectionData.HydraulicFractureGradientPpg,
                FrictionAngleDeg = calculationValues.FrictionAngleDeg,
                AirGapFt = sectionData.AirGapFeet,
                T0Psi = sectionData.T0Psi,
                S1EffPsi = sectionData.WellboreNearwellEffS1Stress,
                S2EffPsi = sectionData.WellboreNearwellEffS2Stress,
                S3EffPsi = sectionData.WellboreNearwellEffS3Stress,
                CohesionMethodOfPoW = sectionData.CohesionMethodOfPoW,
                PoWFrictionAngleDeg = sectionData.PoWFrictionAngleDeg,
                PoWCohesionPsi = sectionData.PoWCohesionPsi,
                UCSReductionFactor = sectionData.UCSReductionFactor,
                PoWDipAngle = sectionData.PoWDipAngle,
                PoWDipAzimuth = sectionData.PoWDipAzimuth
            };
            return inputs;
        }

        private double ToRadians(double angleDeg)
        {
            return angleDeg * Math.PI / 180.0;
        }

        /// <summary>
        /// Returns the index of the first zone, in enumeration order, whose inclusive top-to-bottom
        /// range holds the depth, so a depth on a shared boundary goes to the earlier zone. Returns
        /// -1 when no zone does.
        /// </summary>
        private int GetZoneIndex(IZoneSet paramSet, double depth)
        {
            IZone zone = null;

            var zonesEumerator = paramSet.Zones.GetEnumerator();
            while (zonesEumerator.MoveNext())
            {
                zone = zonesEumerator.Current;

                if (depth >= zone.TopDepth && depth <= zone.BottomDepth)
                {
                    return zone.ZoneIndex;
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds Mohr circle input from the fault/fracture section. The general inputs come first;
        /// depth, stresses, TVD, stress direction and pore pressure are then overwritten with the
        /// fault/fracture values, and the service call must come after them. The local named data
        /// hides the section cache field inside this method.
        /// </summary>
        private MohrCircleData GetMohrCircleResult()
        {
            var data = new MohrCircleData();
            // Uses FaultFractureData, not ShearFailure, so the first fault view requested loads a
            // second section.
            var gsData = GetSectionData(GeomechanicsSection.FaultFractureData);
            data.Inputs = GetCalculationInputs(gsData, gsData.WellboreCalculationInputs);
            data.Inputs.MeasuredDepthFt = gsData.DepthFt;
            data.Inputs.VerticalStressPsi = gsData.FaultFractureInputs.FractureFaultVerticalStress;
            data.Inputs.MaxHorizontalStressPsi = gsData.FaultFractureInputs.FractureFaultMaxHorzStress;
            data.Inputs.MinHorizontalStressPsi = gsData.FaultFractureInputs.FractureFaultMinHorzStress;
            data.Inputs.TrueVerticalDepthFt = gsData.TvdForOutputGradientsFt;
            data.Inputs.MaxHorizStressAzimuthRad = ToRadians(gsData.FaultFractureInputs.FractureFaultMaxHorzStressDirection);
            data.BiotAlphaFactor = gsData.FaultFractureInputs.FractureFaultBiotAlphaFactor;
            data.FrictionAngleFracture = gsData.FaultFractureInputs.FractureFaultFrictionAngle;
            data.CohesionFractureFault = gsData.FaultFractureInputs.FractureFaultCohesionFracture;
            data.Inputs.PorePressurePsi = gsData.FaultFractureInputs.FractureFaultPorePressure;
            data.FaultDipAzimuth = gsData.FaultFractureInputs.FractureFaultDipAzimuth;
            data.FaultDipAngle = gsData.FaultFractureInputs.FractureFaultDipAngle;

            var service = ServiceContainer.Instance.GetService<IWellboreStabilityService>();
            // The circles are read by the keys MohrCircle1 to MohrCircle3; a missing key leaves
            // that circle unset.
            var localStressPlotData = service.CalculateMohrPlot(data);
            if (localStressPlotData.ContainsKey("MohrCircle1"))
            {
                data.MohrCircle1 = localStressPlotData["MohrCircle1"];
            }

            if (localStressPlotData.ContainsKey("MohrCircle2"))
            {
                data.MohrCircle2 = localStressPlotData["MohrCircle2"];
            }

            if (localStressPlotData.ContainsKey("MohrCircle3"))
            {
                data.MohrCircle3 = localStressPlotData["MohrCircle3"];
            }

            return data;
        }

        /// <summary>
        /// Gathers fault/fracture inputs for the critically stressed fracture view without calling
        /// the service. The calculation inputs are overwritten with the fault/fracture stresses,
        /// TVD, stress direction in radians and Biot factor. The raw fault/fracture values are also
        /// copied unchanged, with the direction in degrees. The local data hides the cache field.
        /// </summary>
        public CriticallyStressedFractureData GetCriticallyStressedFractureResult()
        {
            var data = new CriticallyStressedFractureData();
           
            var gsData = GetSectionData(GeomechanicsSection.FaultFractureData);
            data.Inputs = GetCalculationInputs(gsData, gsData.WellboreCalculationInputs);
            data.Inputs.MeasuredDepthFt = gsData.DepthFt;
            data.Inputs.VerticalStressPsi = gsData.FaultFractureInputs.FractureFaultVerticalStress;
            data.Inputs.MaxHorizontalStressPsi = gsData.FaultFractureInputs.FractureFaultMaxHorzStress;
            data.Inputs.MinHorizontalStressPsi = gsData.FaultFractureInputs.FractureFaultMinHorzStress;
            data.Inputs.TrueVerticalDepthFt = gsData.TvdForOutputGradientsFt;
            data.Inputs.MaxHorizStressAzimuthRad = ToRadians(gsData.FaultFractureInputs.FractureFaultMaxHorzStressDirection);
            data.Inputs.BiotFactor = gsData.FaultFractureInputs.FractureFaultBiotAlphaFactor;
            data.FractureFaultMaxHorzStressDirection = gsData.FaultFractureInputs.FractureFaultMaxHorzStressDirection;
            data.FractureFaultVerticalStress = gsData.FaultFractureInputs.FractureFaultVerticalStress;
            data.FractureFaultMaxHorzStress = gsData.FaultFractureInputs.FractureFaultMaxHorzStress;
            data.FractureFaultMinHorzStress = gsData.FaultFractureInputs.FractureFaultMinHorzStress;
            data.FractureFaultPorePressure = gsData.FaultFractureInputs.FractureFaultPorePressure;
            data.FractureFaultFrictionAngle = gsData.FaultFractureInputs.FractureFaultFrictionAngle;
            data.FractureFaultCohesionFracture = gsData.FaultFractureInputs.FractureFaultCohesionFracture;
            data.FractureFaultDipAzimuth = gsData.FaultFractureInputs.FractureFaultDipAzimuth;
            data.FractureFaultDipAngle = gsData.FaultFractureInputs.FractureFaultDipAngle;

            return data;
        }

        /// <summary>
        /// Same assembly as GetCriticallyStressedFractureResult, here for the proximity to failure
        /// result. All three fault views read the one cached fault/fracture section, so it is
        /// calculated only once.
        /// </summary>
        public ProximityToFailureData GetProximityToFailureResult()
        {
            var data = new ProximityToFailureData();
            
            var gsData = GetSectionData(GeomechanicsSection.FaultFractureData);
            data.Inputs = GetCalculationInputs(gsData, gsData.WellboreCalculationInputs);
            data.Inputs.MeasuredDepthFt = gsData.DepthFt;
            data.Inputs.VerticalStressPsi = gsData.FaultFractureInputs.FractureFaultVerticalStress;
            data.Inputs.MaxHorizontalStressPsi = gsData.FaultFractureInputs.FractureFaultMaxHorzStress;
            data.Inputs.MinHorizontalStressPsi = gsData.FaultFractureInputs.FractureFaultMinHorzStress;
            data.Inputs.TrueVerticalDepthFt = gsData.TvdForOutputGradientsFt;
            data.Inputs.MaxHorizStressAzimuthRad = ToRadians(gsData.FaultFractureInputs.FractureFaultMaxHorzStressDirection);
            data.Inputs.BiotFactor = gsData.FaultFractureInputs.FractureFaultBiotAlphaFactor;
            data.FractureFaultMaxHorzStressDirection = gsData.FaultFractureInputs.FractureFaultMaxHorzStressDirection;
            data.FractureFaultVerticalStress = gsData.FaultFractureInputs.FractureFaultVerticalStress;
            data.FractureFaultMaxHorzStress = gsData.FaultFractureInputs.FractureFaultMaxHorzStress;
            data.FractureFaultMinHorzStress = gsData.FaultFractureInputs.FractureFaultMinHorzStress;
            data.FractureFaultPorePressure = gsData.FaultFractureInputs.FractureFaultPorePressure;
            data.FractureFaultFrictionAngle = gsData.FaultFractureInputs.FractureFaultFrictionAngle;
            data.FractureFaultCohesionFracture = gsData.FaultFractureInputs.FractureFaultCohesionFracture;
            data.FractureFaultDipAzimuth = gsData.FaultFractureInputs.FractureFaultDipAzimuth;
            data.FractureFaultDipAngle = gsData.FaultFractureInputs.FractureFaultDipAngle;

            return data;
        }

        private IZone GetCurrentZone()
        {
            var zones = ParameterSet.Zones;
            var zonesEnumerator = zones.GetEnumerator();
            while (zonesEnumerator.MoveNext() == true)
            {
                if (zonesEnumerator.Current.ZoneIndex == ZoneIndex)
                {
                    return zonesEnumerator.Current;
                }
            }

            return null;
        }

        private void GetFaultFractureValues(MohrCircleData data, out double snpEff, out double tuap, out bool isCriticallyStressed)
        {
            var types = new Type[] { typeof(double), typeof(double), typeof(double), typeof(double).MakeByRefType(), typeof(double).MakeByRefType(), typeof(bool).MakeByRefType() };
            var method = ParameterSet.GetType().GetMethod("CalculateFaultFractureValues", types);
            snpEff = Double.NaN;
            tuap = Double.NaN;
            isCriticallyStressed = false;

            if (method == null)
            {
                return;
            }

            var parameters = new object[] { data.Inputs.MeasuredDepthFt, data.FaultDipAngle, data.FaultDipAzimuth, snpEff, tuap, isCriticallyStressed };
            method.Invoke(ParameterSet, parameters);

            snpEff = Convert.ToDouble(parameters[3]);
            tuap = Convert.ToDouble(parameters[4]);
            isCriticallyStressed = Convert.ToBoolean(parameters[5]);
        }
    }
}
