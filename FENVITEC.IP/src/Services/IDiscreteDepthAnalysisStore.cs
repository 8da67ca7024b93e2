using FENVITEC.IP.API;
using PRIRORA.Common.Geomechanics.Data;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// Cache of per-depth analyses. Calculations run only when no analysis exists yet for the zone
    /// set and depth, so repeated calls for the same pair reuse earlier results.
    /// </summary>
    public interface IDiscreteDepthAnalysisStore
    {
        /// <summary>
        /// If not already computed/retrieved:
        ///   Create a new disrecte depth analysis class for a given zoneSet and depth.
        ///   Run the calculations.
        /// 
        /// Return a result of type IDiscreteDepthAnalysis that contains the following properties:
        /// 
        /// TrajectorySensitivityData
        /// PorePressureSensitivityData
        /// DeviationSensitivityData
        /// AzimuthSensitivityData
        /// DamageAngleData
        /// StressPolygonData
        /// LocalWellStressData
        /// PoWUCSAnisotropyData
        /// PoWMohrCoulombData
        /// CriticallyStressedFractureData
        /// ProximityToFailureData
        /// ProbabilisticWellboreStabilityData
        /// MohrCircleData
        /// 
        /// </summary>
        IDiscreteDepthAnalysis GetDiscreteDepthResult(IZoneSet interp, double depthValue, DiscreteDepthResultType resultType);
    }
}
