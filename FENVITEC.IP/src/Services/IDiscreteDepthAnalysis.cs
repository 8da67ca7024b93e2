namespace FENVITEC.IP.Services
{
    using PRIRORA.Common.WellboreStability.Data;

    /// <summary>
    /// Results at one measured depth of an interpreted zone set. Each result property holds data
    /// only for result types that have been requested through RequestResultType, so callers should
    /// request a type before reading its property.
    /// </summary>
    public interface IDiscreteDepthAnalysis
    {
        /// <summary>
        /// Gets the depth value
        /// </summary>
        double Depth { get; }

        /// <summary>
        /// Gets the trajectory sensitivity result
        /// </summary>
        TrajectorySensitivityData TrajectoryEMWSensitivityResult { get; }
 
		/// <summary>
        /// Gets the trajectory sensitivity result
        /// </summary>
        TrajectorySensitivityData TrajectoryHFGSensitivityResult { get; }
		   
		/// <summary>
        /// Gets the Deviation sensitivity result
        /// </summary>
        DeviationSensitivityData DeviationSensitivityResult { get; }
	
		/// <summary>
        /// Gets the Azimuth sensitivity result
        /// </summary>
        AzimuthSensitivityData AzimuthSensitivityResult { get; }

		/// <summary>
        /// Gets the pore pressure sensitivity result
        /// </summary>
        PorePressureSensitivityData PorePressureSensitivityResult { get; }
		
		/// <summary>
        /// Gets the damage angle result
        /// </summary>
        DamageAngleData DamageAngleResult { get; }

		/// <summary>
        /// Gets the stress polygon result
        /// </summary>
        StressPolygonData StressPolygonResult { get; }

		/// <summary>
        /// Gets the local well stress result
        /// </summary>
        LocalWellStressData LocalWellStressResult { get; }

		/// <summary>
        /// Gets the PoW UCS anisotropy result
        /// </summary>
        PoWUCSAnisotropyData PoWUCSAnisotropyResult { get; }

		/// <summary>
        /// Gets the PoW Mohr coulomb result
        /// </summary>
        PoWMohrCoulombData PoWMohrCoulombResult { get; }
		
		/// <summary>
        /// Gets the critically stressed fracture result
        /// </summary>
        CriticallyStressedFractureData CriticallyStressedFractureResult { get; }
		
		/// <summary>
        /// Gets the Proximity To Failure result
        /// </summary>
        ProximityToFailureData ProximityToFailureResult { get; }

        /// <summary>
        /// Gets the Probabilistic Wellbore Stability result
        /// </summary>
        ProbabilisticWellboreStabilityData ProbabilisticWellboreStabilityResult { get; }

        /// <summary>
        /// Tell the Model to expose this set of data. This is called by the Iview object.
        /// </summary>
        void RequestResultType(PRIRORA.Common.Geomechanics.Data.DiscreteDepthResultType resultType);

        /// <summary>
        /// Mohr circle result for this depth, exposed like the other results once its result type
        /// has been requested.
        /// </summary>
        MohrCircleData MohrCircleResult { get; }
    }
}
