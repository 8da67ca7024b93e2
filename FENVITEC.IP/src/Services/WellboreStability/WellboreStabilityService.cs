/*
 * Routes wellbore stability work from callers to a calculation engine that is located by type name
 * and reached only through reflection. Per-depth input data is stored in and read back from
 * WellboreInputsCache. Precomputed per-depth results come from an IDiscreteDepthAnalysisStore, and
 * the Get…Data methods fill in extra curves on those results. Engine methods are called with a
 * null target. Some zone-set methods are found at run time on the IZoneSet's concrete type.
 * Pressure results are divided by true vertical depth and converted to ppg before they are
 * returned. The constructor must run before any engine call, because it fills the static
 * MethodInfo handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.Common.WellboreStability.Service;
using System.Reflection;
using FENVITEC.IP.Project;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;
using FENVITEC.IP.Units;
using PRIRORA.Common.WellboreStability;

namespace FENVITEC.IP.Services.WellboreStability
{
  public sealed class WellboreStabilityService : IWellboreStabilityService
  {

    /// <summary>
    /// Store of precomputed per-depth results, keyed by zone set, depth and result type. Every
    /// Get…Data method starts from what it returns.
    /// </summary>
    private IDiscreteDepthAnalysisStore wellboreResultsCache;

    #region "Reflection Constants"

    /// <summary>
    /// Assembly-qualified name, "type, assembly". GetType tries the full name first, then only the
    /// part before the comma.
    /// </summary>
    private const string wellboreStabilityEngineTypeName = "PRIRORA.Common.WellboreStability.Engine.WellboreStabilityProcessor, PRIRORA.Common.WellboreStability.Engine";
    private const string calculateSensitivityMethodName = "CalculateWellboreSensitivity";
    private const string calculateWellboreDamageMethodName = "CalculateWellboreDamage";
    private const string calculateTrajectoryEMWSensitivityMethodName = "CalculateTrajectoryEMWSensitivityArray";
    private const string calculateTrajectoryHFGSensitivityMethodName = "CalculateTrajectoryHFGSensitivity";
    private const string calculateProximityToFailureStressRatioValuesMethodName = "CalculateProximityToFailureStressRatioValues";
    private const string calculateIfDipIsCriticallyStressedMethodName = "CalculateIfDipIsCriticallyStressed";
    private const string calculateLocalWellStressMethodName = "CalculateLocalWellStress";
    private const string calculateShearFailureMethodName = "CalculateShearFailure";
    private const string calculateTensileFailureMethodName = "CalculateTensileFailure";
    private const string calculateFaultFractureMethodName = "CalculateFaultFractureValues";
    private const string calculateCriticalInjectionDrawdownValuesMethodName = "CalculateCriticalInjectionDrawdownValues";
    private const string calculateMohrPlotMethodName = "CalculateMohrPlotSeries";
    private const string calculateFaultFailureMethodName = "CalculateFaultFailureSeries";
    #endregion


    #region "Cached Members"

    /// <summary>
    /// Static, so they are shared by every instance of the service. Each constructor call replaces
    /// them through CreateWellboreEngine.
    /// </summary>
    private static Type engineType;
    private static object engineInstance;

    //wellbore stabilitry engine methods
    private static MethodInfo calculateSensitivityMethod;
    /// <summary>
    /// Same engine method name as calculateSensitivityMethod, but chosen by its six-parameter
    /// signature (min, max, step).
    /// </summary>
    private static MethodInfo calculateParametisedSensitivityMethod;
    private static MethodInfo calculateWellboreDamageMethod;
    private static MethodInfo calculateTrajectoryEMWSensitivityMethod;
    private static MethodInfo calculateTrajectoryHFGSensitivityMethod;
    private static MethodInfo calculateProximityToFailureStressRatioValuesMethod;
    private static MethodInfo calculateIfDipIsCriticallyStressedMethod;
    private static MethodInfo calculateLocalWellStressMethod;
    private static MethodInfo calculateShearFailureMethod;
    private static MethodInfo calculateTensileFailureMethod;
    private static MethodInfo calculateCriticalInjectionDrawdownValuesMethod;
    private static MethodInfo calculateMohrPlotMethod;
    private static MethodInfo calculateFaultFailureMethod;

    /// <summary>
    /// Holds the input data that the Data Accessors read and write. It is taken from
    /// WellboreInputsCache.Instance.
    /// </summary>
    private WellboreInputsCache wellboreDataCache = WellboreInputsCache.Instance; 
    #endregion

    #region "Constructors"
    /// <summary>
    /// The engine is loaded before the results store is resolved. A TypeLoadException from GetType
    /// stops construction before the store is resolved.
    /// </summary>
    public WellboreStabilityService()
    {
      CreateWellboreEngine();
      // dependencies
      wellboreResultsCache = ServiceContainer.Instance.GetService<IDiscreteDepthAnalysisStore>();
    }
    #endregion

    #region "Data Accessors"

    /// <summary>
    /// Stores full-depth input data for a well. GetData reads it back with the same identifier.
    /// </summary>
    public void SetData(string wellIdentifier, FullDepthWellboreInputData wellData)
    {
      wellboreDataCache.SetCachedData( wellIdentifier, wellData);
    }

    /// <summary>
    /// Stores input data for a single depth of a well, keyed by identifier and depth value.
    /// </summary>
    public void SetDataAtDepth(string wellIdentifier, double depthValue, SingleDepthWellboreInputData wellData)
    {
      wellboreDataCache.SetCachedData(wellIdentifier, depthValue, wellData);
    }

    /// <summary>
    /// Reads back the single-depth inputs that SetDataAtDepth stored for this identifier and depth.
    /// </summary>
    public SingleDepthWellboreInputData GetDataAtDepth(string wellIdentifier, double depthValue)
    {
      return wellboreDataCache.GetCachedData(wellIdentifier, depthValue);
    }

    /// <summary>
    /// Reads back the full-depth inputs that SetData stored for this identifier.
    /// </summary>
    public FullDepthWellboreInputData GetData(string wellIdentifier)
    {
      return wellboreDataCache.GetCachedData(wellIdentifier);
    }
    #endregion

    /// <summary>
    /// Returns the index of the first zone, in enumeration order, whose range holds the depth, with
    /// both ends inclusive. A depth on a shared boundary, such as 1000 when one zone ends at 1000
    /// and the next starts there, goes to the earlier zone. Returns -1 when no zone matches.
    /// </summary>
    private int GetZoneIndex(IZoneSet paramSet, double depth)
    {
      foreach (IZone zone in paramSet.Zones)
      {
        if (depth >= zone.TopDepth && depth <= zone.BottomDepth)
        {
          return zone.ZoneIndex;
        }
      }

      return -1;
    }

    #region "Critically Stressed Fractures"

    public IDiscreteDepthAnalysis GetCriticallyStressedFractureData(IZoneSet interp, double depthValue, double frictionAngle, double cohesion, double fractureFaultDipAzimuth, double fractureFaultDipAngle, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);
      // NaN in frictionAngle or cohesion means "keep the value already on the result". Any other
      // value is written into the returned result object.
      if (discreteDepthAnalysisResults.CriticallyStressedFractureResult != null)
      {
        if ((double.IsNaN(frictionAngle) == false))
          discreteDepthAnalysisResults.CriticallyStressedFractureResult.FractureFaultFrictionAngle = frictionAngle;
        if ((double.IsNaN(cohesion) == false))
          discreteDepthAnalysisResults.CriticallyStressedFractureResult.FractureFaultCohesionFracture = cohesion;
      }
      return discreteDepthAnalysisResults;
    }

    /// <summary>
    /// Returns the stored result unchanged, with no engine call.
    /// </summary>
    public IDiscreteDepthAnalysis GetOutputData(IZoneSet interp, double depthValue, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);

      return discreteDepthAnalysisResults;
    }


    #endregion

    #region "Stress Polygon"

    /// <summary>
    /// The Psi suffixes and the Degrees/Radians suffixes on the parameters show the units the
    /// engine expects. Each NaN argument is replaced by the matching value from
    /// StressPolygonResult.Inputs before the failure lines are computed.
    /// </summary>
    public IDiscreteDepthAnalysis GetStressPolygonData(IZoneSet interp, double depthValue, double ucs, double ucsMultiplier, double faultFrictionAngleRadians, double rockFrictionAngleDegrees, double breakoutAngleDegrees, double rockTensileStrength, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);
      double min_Sv_psi;
      double max_Sv_psi; 
      // Number of points requested from the engine: 100 for the shear failure line and 50 for the
      // tensile failure line.
      int shearFailurelinePoints = 100;
      int tensileFailurelinePoints = 50; 
      // The Sv limits must be computed first, because both failure-line calls take min_Sv_psi and
      // max_Sv_psi as their range.
      if (discreteDepthAnalysisResults.StressPolygonResult != null)
      {
        // get the shear and tensile failure line
        discreteDepthAnalysisResults.StressPolygonResult.CalculateStressValueConstaintsPsi(faultFrictionAngleRadians, out min_Sv_psi, out max_Sv_psi);

        // Assign default values
        if (double.IsNaN(breakoutAngleDegrees))
          breakoutAngleDegrees = discreteDepthAnalysisResults.StressPolygonResult.Inputs.MaxAllowableBreakoutDeg;
        if (double.IsNaN(rockTensileStrength))
          rockTensileStrength = discreteDepthAnalysisResults.StressPolygonResult.Inputs.T0Psi;
        if (double.IsNaN(ucs))
          ucs = discreteDepthAnalysisResults.StressPolygonResult.Inputs.UnconfinedCompressiveStrengthPsi;
        if (double.IsNaN(ucsMultiplier))
          ucsMultiplier = discreteDepthAnalysisResults.StressPolygonResult.Inputs.UnconfinedCompressiveStrengthMultiplier;
        if (double.IsNaN(rockFrictionAngleDegrees))
          rockFrictionAngleDegrees = discreteDepthAnalysisResults.StressPolygonResult.Inputs.FrictionAngleDeg;
          
        // Argument order must match the eight-parameter signature resolved in
        // CreateWellboreEngine. The last argument is the int point count.
        double[] shearFailureLine = (double[])calculateShearFailureMethod.Invoke(null, new object[] { discreteDepthAnalysisResults.StressPolygonResult.Inputs, min_Sv_psi, max_Sv_psi, breakoutAngleDegrees, ucs, ucsMultiplier, rockFrictionAngleDegrees, shearFailurelinePoints });
        discreteDepthAnalysisResults.StressPolygonResult.ShearFailureLine = shearFailureLine;

        // Uses the same Sv range as the shear line, but passes rockTensileStrength where the shear
        // call passes breakoutAngleDegrees.
        double[] tensileFailureLine = (double[])calculateTensileFailureMethod.Invoke(null, new object[] { discreteDepthAnalysisResults.StressPolygonResult.Inputs, min_Sv_psi, max_Sv_psi, rockTensileStrength, ucs, ucsMultiplier, rockFrictionAngleDegrees, tensileFailurelinePoints });
        discreteDepthAnalysisResults.StressPolygonResult.TensileFailureLine = tensileFailureLine;

      }
      return discreteDepthAnalysisResults;

    }
 
    #endregion

    #region "Mohr Circle"

    /// <summary>
    /// Each non-NaN argument overrides the matching MohrCircleResult property. The whole Mohr view
    /// is then rebuilt from the updated result: fracture points, the single fault point and the
    /// failure line.
    /// </summary>
    public IDiscreteDepthAnalysis GetMohrCircleData(IZoneSet interp, double depthValue, double fromDepth, double toDepth, double frictionAngle, double cohesion, double dipAzimuth, double dipAngle, FractureFaultPlotType plotType, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);

      // With no MohrCircleResult, the stored result is returned with nothing computed.
      if (discreteDepthAnalysisResults.MohrCircleResult != null)
      {
        // Assign default values
        if (!double.IsNaN(fromDepth))
          discreteDepthAnalysisResults.MohrCircleResult.TopDepth = fromDepth;
        if (!double.IsNaN(toDepth))
          discreteDepthAnalysisResults.MohrCircleResult.BottomDepth = toDepth;
        if (!double.IsNaN(frictionAngle))
          discreteDepthAnalysisResults.MohrCircleResult.FrictionAngleFracture = frictionAngle;
        if (!double.IsNaN(cohesion))
          discreteDepthAnalysisResults.MohrCircleResult.CohesionFractureFault = cohesion;
        if (!double.IsNaN(dipAzimuth))
          discreteDepthAnalysisResults.MohrCircleResult.FaultDipAzimuth = dipAzimuth;
        if (!double.IsNaN(dipAngle))
          discreteDepthAnalysisResults.MohrCircleResult.FaultDipAngle = dipAngle;
        // Unlike the numeric arguments, plotType has no "keep" value and is always written.
        discreteDepthAnalysisResults.MohrCircleResult.PlotType = plotType;

        // calculate the fracture points
        CalculateFracturePoints(interp, discreteDepthAnalysisResults.MohrCircleResult);
        // calculate the fault point
        double x;
        double y;
        bool isCriticallyStressed;
        // The fault point is evaluated at Inputs.MeasuredDepthFt, not at depthValue. It uses the
        // dip values already merged above. If the zone set lacks the method, x and y come back NaN
        // and the flag comes back false.
        CalculateFaultFracturePoint(interp, discreteDepthAnalysisResults.MohrCircleResult.Inputs.MeasuredDepthFt, discreteDepthAnalysisResults.MohrCircleResult.FaultDipAngle, discreteDepthAnalysisResults.MohrCircleResult.FaultDipAzimuth, out x, out y, out isCriticallyStressed);
        discreteDepthAnalysisResults.MohrCircleResult.FractureFault_SNP_EFF = x;
        discreteDepthAnalysisResults.MohrCircleResult.FractureFault_TAUP = y;
        discreteDepthAnalysisResults.MohrCircleResult.FractureFaultIsCriticallyStressed = isCriticallyStressed;
        // calculate the fault failure line
        discreteDepthAnalysisResults.MohrCircleResult.FailureLine = CalculateFaultFailureLine(discreteDepthAnalysisResults.MohrCircleResult);
      }
      // The failure line is computed last, so it sees every property set above.
      return discreteDepthAnalysisResults;
    }

    #endregion

    #region "Proximity to Failure"

    /// <summary>
    /// NaN friction angle or cohesion keeps the stored value. The step arguments set the azimuth
    /// and inclination spacing of the StressRatios grid.
    /// </summary>
    public IDiscreteDepthAnalysis GetProximityToFailureData(IZoneSet interp, double depthValue, double frictionAngle, double cohesion, double aziStep, double incStep, FractureFaultPlotType plotType, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);

      if (discreteDepthAnalysisResults.ProximityToFailureResult != null)
      {
        // assign default values
        if ((double.IsNaN(frictionAngle) == false))
          discreteDepthAnalysisResults.ProximityToFailureResult.FractureFaultFrictionAngle = frictionAngle;
        if ((double.IsNaN(cohesion) == false))
          discreteDepthAnalysisResults.ProximityToFailureResult.FractureFaultCohesionFracture = cohesion;
        // The engine grid replaces StressRatios. A null grid from the engine arrives here as a 1x1
        // array.
        discreteDepthAnalysisResults.ProximityToFailureResult.StressRatios = CalculateProximityToFailureStressRatioValues(discreteDepthAnalysisResults.ProximityToFailureResult, aziStep, incStep, plotType);
      }

      return discreteDepthAnalysisResults;
    }

    #endregion

    #region "Critical injection drawdown value"

    /// <summary>
    /// Same flow as GetProximityToFailureData, but it calls the critical injection/drawdown engine
    /// method. The grid is stored in the same ProximityToFailureResult.StressRatios property, so
    /// the last of the two calls decides what is there.
    /// </summary>
    public IDiscreteDepthAnalysis GetCriticalInjectionDrawdownData(IZoneSet interp, double depthValue, double frictionAngle, double cohesion, double aziStep, double incStep, FractureFaultPlotType plotType, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);

      if (discreteDepthAnalysisResults.ProximityToFailureResult != null)
      {
        // assign default values
        if ((double.IsNaN(frictionAngle) == false))
          discreteDepthAnalysisResults.ProximityToFailureResult.FractureFaultFrictionAngle = frictionAngle;
        if ((double.IsNaN(cohesion) == false))
          discreteDepthAnalysisResults.ProximityToFailureResult.FractureFaultCohesionFracture = cohesion;
        // A null result from the engine arrives here as a 1x1 array, not null.
        discreteDepthAnalysisResults.ProximityToFailureResult.StressRatios = CalculateCriticalInjectionDrawdownValues(discreteDepthAnalysisResults.ProximityToFailureResult, aziStep, incStep, plotType);

      }

      return discreteDepthAnalysisResults;
    }

    #endregion

    #region "Trajectory"

    /// <summary>
    /// Fills the EMW trajectory grid on the stored result, using the given azimuth and inclination
    /// steps.
    /// </summary>
    public IDiscreteDepthAnalysis GetEMWTrajectoryData(IZoneSet interp, double depthValue, double aziStep, double incStep, WellboreSensitivityPlotType plotType, DiscreteDepthResultType calcType)
    {
      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);

      if (discreteDepthAnalysisResults.TrajectoryEMWSensitivityResult != null)
      {
        // calculate the trajectory values
        WellboreStabilityService serv = ServiceContainer.Instance.GetService<IWellboreStabilityService>() as WellboreStabilityService;
        // Calls the instance resolved from ServiceContainer rather than this one. The `as` cast
        // leaves serv null when the registered IWellboreStabilityService is not a
        // WellboreStabilityService.
        discreteDepthAnalysisResults.TrajectoryEMWSensitivityResult.MudweightsPpg = serv.CalculateTrajectoryEMWSensitivity(discreteDepthAnalysisResults.TrajectoryEMWSensitivityResult.Inputs, aziStep, incStep, plotType);
      }

      return discreteDepthAnalysisResults;
    }

    /// <summary>
    /// Returns the stored result unchanged. The anisotropy and Mohr-Coulomb views need no extra
    /// calculation here.
    /// </summary>
    public IDiscreteDepthAnalysis GetPoWUCSAnisotropyData(IZoneSet interp, double depthValue, DiscreteDepthResultType calcType)
    {

      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);

      return discreteDepthAnalysisResults;
    }

    public IDiscreteDepthAnalysis GetPoWMohrCoulombData(IZoneSet interp, double depthValue, DiscreteDepthResultType calcType)
    {

      // Fetch the engineering data for the depth from the cahche and convert the depth value to ft
      IDiscreteDepthAnalysis discreteDepthAnalysisResults = wellboreResultsCache.GetDiscreteDepthResult(interp, depthValue, calcType);
     
      return discreteDepthAnalysisResults;
    }

    #endregion

    /// <summary>
    /// Engine values are pressures in psi. Each one is divided by TrueVerticalDepthFt to get a
    /// gradient in psi/ft, then converted to ppg. For example, 5000 psi at 10000 ft TVD gives 0.5
    /// psi/ft before conversion. Keys are copied unchanged. A null engine result returns null.
    /// </summary>
    public Dictionary<Double, Double> CalculateWellboreSensitivity(SingleDepthWellboreInputData  inputs, WellboreSensitivityModel sensitivityType, WellboreSensitivityPlotType plotType = WellboreSensitivityPlotType.EMW_vs_Azimuth)
    {
      // Exceptions raised inside the engine reach the caller wrapped in TargetInvocationException.
      Dictionary<Double, Double> psiPerFtResult = (Dictionary<Double, Double>)calculateSensitivityMethod.Invoke(null, new object[] { inputs, sensitivityType, plotType });
      if (psiPerFtResult != null)
      {
        // Convert from psi/ft to ppg
        Dictionary<Double, Double> ppgResult = new Dictionary<Double, Double>();
        // Keys come from a dictionary, so Add cannot hit a duplicate. A TVD of zero makes the
        // division yield infinity or NaN, and no error is raised.
        foreach (KeyValuePair<double, double> datum in psiPerFtResult)
          ppgResult.Add(datum.Key, ConvertPsiPerFtToPpg(datum.Value / inputs.TrueVerticalDepthFt));
        return ppgResult;
      }
      else
        return null;
    }

    /// <summary>
    /// Overload that passes an explicit sensitivity range (minimumValue to maximumValue by step) to
    /// the six-parameter engine method. Its output goes through the same psi to psi/ft to ppg
    /// conversion.
    /// </summary>
    public Dictionary<Double, Double> CalculateWellboreSensitivity(SingleDepthWellboreInputData inputs, WellboreSensitivityModel sensitivityType, double minimumValue, double maximumValue, double step, WellboreSensitivityPlotType plotType)
    {
      Dictionary<Double, Double> psiPerFtResult = (Dictionary<Double, Double>)calculateParametisedSensitivityMethod.Invoke(null, new object[] { inputs, sensitivityType, minimumValue, maximumValue, step, plotType });
      if (psiPerFtResult != null)
      {
        // Convert from psi/ft to ppg
        Dictionary<Double, Double> ppgResult = new Dictionary<Double, Double>();
        foreach (KeyValuePair<double, double> datum in psiPerFtResult)
          ppgResult.Add(datum.Key, ConvertPsiPerFtToPpg(datum.Value / inputs.TrueVerticalDepthFt));
        return ppgResult;
      }
      else
        return null;
    }

    /// <summary>
    /// Passes a fixed 1 as the engine's second double argument. The output is converted to ppg the
    /// same way as the sensitivity results.
    /// </summary>
    public Dictionary<double, double> CalculateWellboreDamage(SingleDepthWellboreInputData inputs)
    {
      Dictionary<double, double> psiPerFtResult = (Dictionary<double, double>) calculateWellboreDamageMethod.Invoke(null, new object[] { inputs, 1d });
      if (psiPerFtResult != null)
      {
        // Convert from psi/ft to ppg
        Dictionary<Double, Double> ppgResult = new Dictionary<Double, Double>();
        foreach (KeyValuePair<double, double> datum in psiPerFtResult)
           ppgResult.Add(datum.Key, ConvertPsiPerFtToPpg(datum.Value / inputs.TrueVerticalDepthFt));
        return ppgResult;
      }
      else
        return null;
    }

    /// <summary>
    /// Returns the engine's named series without unit conversion, so values stay in the engine's
    /// units.
    /// </summary>
    public Dictionary<string, Dictionary<double, double>> CalculateLocalWellStress(SingleDepthWellboreInputData inputs)
    {
      return (Dictionary<string, Dictionary<double, double>>) calculateLocalWellStressMethod.Invoke(null, new object[] { inputs });
    }

    /// <summary>
    /// Returns the engine's 2-D EMW grid. A null from the engine is replaced by a 1x1 array of
    /// zeros, so callers never receive null.
    /// </summary>
    public double[,] CalculateTrajectoryEMWSensitivity(SingleDepthWellboreInputData inputs, double azimuthStepDeg, double inclinationStepDeg, WellboreSensitivityPlotType plotType)
    {
      double[,] div = (double[,])calculateTrajectoryEMWSensitivityMethod.Invoke(null, new object[] { inputs, azimuthStepDeg, inclinationStepDeg, plotType });
      if (div!=null)
        return div;
 
      return new double[1,1];
    }

    /// <summary>
    /// Same contract as the EMW grid: a null from the engine becomes a 1x1 zero array.
    /// </summary>
    public double[,] CalculateTrajectoryHFGSensitivity(SingleDepthWellboreInputData inputs, double azimuthStepDeg, double inclinationStepDeg)
    {
      double[,] div = (double[,])calculateTrajectoryHFGSensitivityMethod.Invoke(null, new object[] { inputs, azimuthStepDeg, inclinationStepDeg });
      if (div != null)
        return div;

      return new double[1, 1];
    }

    /// <summary>
    /// Passes the Mohr data straight to the engine and returns its named series as given, which may
    /// be null.
    /// </summary>
    public Dictionary<String, Dictionary<double, double>> CalculateMohrPlot(PRIRORA.Common.WellboreStability.Data.MohrCircleData mohrCircleData)
    {
      Dictionary<String, Dictionary<double, double>> circle = (Dictionary<String, Dictionary<double, double>>) calculateMohrPlotMethod.Invoke(null, new object[] { mohrCircleData});
     return circle;
    }

    /// <summary>
    /// The result becomes MohrCircleResult.FailureLine in GetMohrCircleData. It is returned as the
    /// engine gave it, null included.
    /// </summary>
    public List<PRIRORA.Common.WellboreStability.PrecisePoint> CalculateFaultFailureLine(PRIRORA.Common.WellboreStability.Data.MohrCircleData mohrCircleData)
    {
      List<PRIRORA.Common.WellboreStability.PrecisePoint> failureLine = (List<PRIRORA.Common.WellboreStability.PrecisePoint>)calculateFaultFailureMethod.Invoke(null, new object[] { mohrCircleData});
      return failureLine;
    }

    #region "Mohr-circles, pick sets and fractures"

      /// <summary>
      /// Finds GetFaultFracturePickSet on the zone set's concrete type by name only. When several
      /// methods share that name, the last one enumerated is used. Returns "Default" when no such
      /// method exists.
      /// </summary>
      public String GetImagePickSet(IZoneSet interp)
      {
        String pickSet = "Default";
        String requestedImageType = ""; // requests the default pick set
        MethodInfo calculationMethod = null;
        // GetMethods lists public methods only, so a non-public GetFaultFracturePickSet is not
        // found.
        foreach (MethodInfo ainvoke in interp.GetType().GetMethods())
        {
          if (ainvoke.Name == "GetFaultFracturePickSet")
            calculationMethod = ainvoke;
        }

        object[] parameters;
        if (calculationMethod != null)
        {
          parameters = new object[] { requestedImageType };
          calculationMethod.Invoke(interp, parameters);
          // Reflection writes a by-reference argument back into the array. So the result here is
          // the callee's value when its first parameter is ref or out, and the "" request
          // otherwise.
          pickSet = (String)parameters[0];
        }
        return pickSet;
      }


      /// <summary>
      /// Looks up CalculateFaultFractureValues on the zone set's concrete type. It matches by exact
      /// signature: three doubles followed by ref/out double, double and bool.
      /// </summary>
      public void CalculateFaultFracturePoint(IZoneSet interp, double depth, double dipAngle, double dipAzimuth, out double x, out double y,out bool isCriticallyStressed)
      {
        // MakeByRefType is needed because GetMethod matches ref and out parameters only against
        // by-ref types.
        Type[] types = new Type[] { typeof(double), typeof(double), typeof(double), typeof(double).MakeByRefType(), typeof(double).MakeByRefType(), typeof(bool).MakeByRefType() };
        MethodInfo mi = interp.GetType().GetMethod(calculateFaultFractureMethodName, types);
        // Set before the lookup, so a zone set without the method still leaves every out parameter
        // assigned.
        x = y = double.NaN;
        isCriticallyStressed = false;
        if (mi == null)
          return;

        // The boxed NaN and false values in slots 3–5 are placeholders. Invoke overwrites them
        // with the callee's out values.
        object[] parameters = new object[] { depth, dipAngle, dipAzimuth, x, y, isCriticallyStressed };
        mi.Invoke(interp, parameters);
        // Slots 3–5 are read after the call, because reflection returns out values through the
        // argument array, not the original locals.
        x = (double)parameters[3];
        y = (double)parameters[4];
        isCriticallyStressed = (bool)parameters[5];
      }


      // Mohr-circles, pick sets and fractures - service wrapper for migrated code () 2013-10-24  
      public void CalculateFracturePoints(IZoneSet interp, PRIRORA.Common.WellboreStability.Data.MohrCircleData mohrCircleData)
      {

        // Matches CalculateFractureFaultsForPlot by name only. With overloads, the last one
        // enumerated wins, and the seven arguments below must fit it.
        MethodInfo calculationMethod = null;
        foreach (MethodInfo ainvoke in interp.GetType().GetMethods())
        {
          if (ainvoke.Name == "CalculateFractureFaultsForPlot")
            calculationMethod = ainvoke;
        }

        // With no method on the zone set, both point lists are cleared. This keeps stale fractures
        // from a previous depth from being plotted.
        if (calculationMethod == null)
        {
          mohrCircleData.Fractures = null;
          mohrCircleData.CriticallyStressedFractures = null;
          return;
        }

        object[] parameters;

        // The current lists go in slots 5 and 6 as starting values. These slots receive the
        // callee's lists back when they are by-reference parameters.
        parameters = new object[] { mohrCircleData.TopDepth, mohrCircleData.BottomDepth, mohrCircleData.FrictionAngleFracture, mohrCircleData.CohesionFractureFault, mohrCircleData.PlotType, mohrCircleData.Fractures, mohrCircleData.CriticallyStressedFractures };

        calculationMethod.Invoke(interp, parameters);
        // The `as` cast gives null when the callee left a value of another type in the slot.
        mohrCircleData.Fractures = parameters[5] as List<PRIRORA.Common.WellboreStability.PrecisePoint>;
        mohrCircleData.CriticallyStressedFractures = parameters[6] as List<PRIRORA.Common.WellboreStability.PrecisePoint>;

      }

    #endregion


      #region "Proximity to failure/critical drawdown/influx rates"


      /// <summary>
      /// Returns the engine's stress-ratio grid. A null from the engine becomes a 1x1 zero array.
      /// </summary>
      public double[,] CalculateProximityToFailureStressRatioValues(PRIRORA.Common.WellboreStability.Data.CriticallyStressedFractureData inputs, double azimuthStepDeg, double inclinationStepDeg, PRIRORA.Common.WellboreStability.Data.Enums.FractureFaultPlotType plotType)
      {
        double[,] div = (double[,])calculateProximityToFailureStressRatioValuesMethod.Invoke(null, new object[] { inputs, azimuthStepDeg, inclinationStepDeg, plotType });
        if (div != null)
          return div;

        // The fallback keeps StressRatios non-null for callers that index into it.
        return new double[1, 1];
      }

      /// <summary>
      /// Same contract as CalculateProximityToFailureStressRatioValues, but it calls the critical
      /// injection/drawdown engine method.
      /// </summary>
      public double[,] CalculateCriticalInjectionDrawdownValues(PRIRORA.Common.WellboreStability.Data.CriticallyStressedFractureData inputs, double azimuthStepDeg, double inclinationStepDeg, PRIRORA.Common.WellboreStability.Data.Enums.FractureFaultPlotType plotType)
      {
        double[,] div = (double[,])calculateCriticalInjectionDrawdownValuesMethod.Invoke(null, new object[] { inputs, azimuthStepDeg, inclinationStepDeg, plotType });
        if (div != null)
          return div;

        return new double[1, 1];
      }

      // Mohr-circles, pick sets and fractures - service wrapper for migrated code () 2013-10-24 
      public bool CalculateIfDipIsCriticallyStressed(IZoneSet interp, DipInformation dip, double frictionAngle, double cohesion)
      {
        // Finds CalculateIfDipIsCriticallyStressed by name on the zone set, not on the engine. The
        // last method enumerated with that name is used. A missing method makes the answer false.
        MethodInfo calculationMethod = null;
        foreach (MethodInfo ainvoke in interp.GetType().GetMethods())
        {
          if (ainvoke.Name == calculateIfDipIsCriticallyStressedMethodName)
            calculationMethod = ainvoke;
        }

        // The unboxing cast below needs the callee to return bool. Any other return type throws
        // InvalidCastException.
        if (calculationMethod == null)
          return false;

        object[] parameters;

        parameters = new object[] { dip, frictionAngle, cohesion };
        return (bool)calculationMethod.Invoke(interp, parameters);
      }

      #endregion


      #region "Mass Conversion Functions"

      /// <summary>
      /// Converts a fluid gradient in psi/ft to a mud density in ppg. It does this with
      /// UnitCatalogue's conversion between the API fluid gradient unit and the volumetric fluid
      /// density unit.
      /// </summary>
      private double ConvertPsiPerFtToPpg(double gradientPsiPerFt)
      {
        Unit converter = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.APIFluidGradient_psi_per_ft);
        Unit psiperftUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.VolumetricFluidDensity_ppg);
        // psiperft is equal to the gradient of a 1ft figure
        return converter.ToUnit(psiperftUnit, gradientPsiPerFt);
      }

      #endregion

      #region "Object Manipulation"
      /// <summary>
      /// Loads the engine type, creates an instance of it and resolves every engine MethodInfo by
      /// exact parameter types. A signature that does not match leaves its handle null. Such a
      /// handle fails only when its wrapper is first called.
      /// </summary>
      private static void CreateWellboreEngine()
      {
        // Passing true makes a missing engine type throw TypeLoadException, which aborts the
        // service constructor.
        engineType = GetType(wellboreStabilityEngineTypeName, true);
        engineInstance = ConstructType(engineType, null);

        // get the methods required for wellbore stability
        calculateSensitivityMethod = engineType.GetMethod(calculateSensitivityMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(WellboreSensitivityModel), typeof(WellboreSensitivityPlotType) });
        // Resolved only by its exact parameter list. The names and order of the double parameters
        // are not checked.
        calculateParametisedSensitivityMethod = engineType.GetMethod(calculateSensitivityMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(WellboreSensitivityModel), typeof(double), typeof(double), typeof(double), typeof(WellboreSensitivityPlotType) });
        calculateWellboreDamageMethod = engineType.GetMethod(calculateWellboreDamageMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(double) });
        calculateTrajectoryEMWSensitivityMethod = engineType.GetMethod(calculateTrajectoryEMWSensitivityMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(double), typeof(double), typeof(WellboreSensitivityPlotType) });
        calculateTrajectoryHFGSensitivityMethod = engineType.GetMethod(calculateTrajectoryHFGSensitivityMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(double), typeof(double) });
        calculateProximityToFailureStressRatioValuesMethod = engineType.GetMethod(calculateProximityToFailureStressRatioValuesMethodName, new Type[] { typeof(CriticallyStressedFractureData), typeof(double), typeof(double), typeof(FractureFaultPlotType) });
        calculateCriticalInjectionDrawdownValuesMethod = engineType.GetMethod(calculateCriticalInjectionDrawdownValuesMethodName, new Type[] { typeof(CriticallyStressedFractureData), typeof(double), typeof(double), typeof(FractureFaultPlotType) });
        calculateIfDipIsCriticallyStressedMethod = engineType.GetMethod(calculateIfDipIsCriticallyStressedMethodName, new Type[] { typeof(CriticallyStressedFractureData), typeof(double), typeof(double) });
        calculateLocalWellStressMethod = engineType.GetMethod(calculateLocalWellStressMethodName, new Type[] { typeof(SingleDepthWellboreInputData) });
        calculateShearFailureMethod = engineType.GetMethod(calculateShearFailureMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(double), typeof(double), typeof(double), typeof(double), typeof(double), typeof(double), typeof(int) });
        calculateTensileFailureMethod = engineType.GetMethod(calculateTensileFailureMethodName, new Type[] { typeof(SingleDepthWellboreInputData), typeof(double), typeof(double), typeof(double), typeof(double), typeof(double), typeof(double), typeof(int) });

        calculateMohrPlotMethod = engineType.GetMethod(calculateMohrPlotMethodName, new Type[] { typeof(MohrCircleData) });
        calculateFaultFailureMethod = engineType.GetMethod(calculateFaultFailureMethodName, new Type[] { typeof(MohrCircleData) });


      }

      /// <summary>
      /// Resolves a type first through Type.GetType, without throwing and ignoring case. Then it
      /// searches the loaded assemblies by the bare type name. With throwException false, an
      /// unknown name returns null.
      /// </summary>
      private static Type GetType(string typeName, bool throwException)
      {
        // Type.GetType with an assembly-qualified name needs that assembly to be loadable by name.
        // Otherwise it returns null here rather than throwing.
        Type foundType = Type.GetType(typeName, false, true);
        // An assembly holds the type under its name alone, without the assembly part.
        if (foundType == null)
          foundType = FindTypeByName(typeName.Split(',')[0].Trim());
        // Example: "A.B.Processor, A.B" falls back to searching for "A.B.Processor" in each loaded
        // assembly.
        if (foundType != null)
          return foundType;

        if (throwException)
          throw new TypeLoadException(string.Format("Cannot load the specified type [{0}] from any of the loaded assemblies in the current AppDomain", typeName));
        return null;
      }

      //A reverse lookup of the requested type in all the loaded assemblies
      private static Type FindTypeByName(string typeName)
      {
        // Searches only assemblies already loaded in the current AppDomain. The first assembly in
        // GetAssemblies order that has a case-insensitive match wins.
        Type foundType = null;
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
          foundType = assembly.GetType(typeName, false, true);
          if (foundType != null)
            break;
        }

        return foundType;
      }

      /// <summary>
      /// A null args array selects the type's public parameterless constructor. Activator throws if
      /// the type has none.
      /// </summary>
      private static object ConstructType(Type type, object[] args)
      {
        return Activator.CreateInstance(type, args);
      }
      #endregion
   }
}
