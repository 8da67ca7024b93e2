namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The specific discrete depth results that can be extracted to a .csv file.
    /// </summary>
    public enum DiscreteDepthResultType
    {
        /// <summary>
        /// Azimuth sensitivity data.
        /// </summary>
        AzimuthSensitivity = 0,

        /// <summary>
        /// Damage Angle structure.
        /// </summary>
        DamageAngle = 1,

        /// <summary>
        /// Deviation sensitivity data
        /// </summary>
        DeviationSensitivity = 2,

        /// <summary>
        /// Pore pressure dependent trajectory data.
        /// </summary>
        PorePressureSensitivity = 3,

        /// <summary>
        /// Equivlant mud weight sensitivity data.
        /// </summary>
        TrajectoryEMWSensitivity = 4,

        /// <summary>
        /// Critical Formation Gradient sensitivity data.
        /// </summary>
        TrajectoryHFGSensitivity = 5,

        /// <summary>
        /// Stress polygon.
        /// </summary>
        StressPolygon = 6,

        /// <summary>
        /// Local well stress data. Every member has an explicit value from 0 to 13 with no gaps.
        /// Keep the existing numbers when adding members, because renumbering changes which member
        /// a stored integer maps to.
        /// </summary>
        LocalWellStress = 7,

        /// <summary>
        /// External/Internal wellbore sitffness data.
        /// </summary>
        PoWUCSAnisotropy = 8,

        /// <summary>
        /// Mohr-coulomb
        /// </summary>
        PoWMohrCoulomb = 9,

        /// <summary>
        /// Mohr circle plot data.
        /// </summary>
        MohrCircle = 10,

        /// <summary>
        /// Critically stressed fracture data.
        /// </summary>
        CriticallyStressedFracture = 11,

        /// <summary>
        /// Probabilistic Wellbore Stability.
        /// </summary>
        ProbabilisticWellboreStability = 12,

        /// <summary>
        /// Proximity to failure data
        /// </summary>
        ProximityToFailure = 13,
        // The names the discrete depth analysis requests the results by.
        LocalStress = LocalWellStress,
        CriticallyStressedFault = CriticallyStressedFracture,
    }
}
