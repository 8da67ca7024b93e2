namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    /// <summary>
    /// Inputs a sensitivity study can vary. Values are explicit, so reordering or inserting members
    /// would change stored or serialized numbers.
    /// </summary>
    public enum WellboreSensitivityModel
    {
        Deviation = 0,
        Azimuth = 1,
        PorePressure = 2,
        VerticalStress = 3,
        MaximumHorizontalStress = 4,
        MaximumHorizontalStressAzimuth = 5,
        MinimumHorizontalStress = 6,
        UnconfinedCompressiveStrength = 7,
        TensileStrength = 8,
        FrictionAngle = 9,
        PoissonRatio = 10,
        BiotConstant = 11,
        AngleOfDamage = 12,
        AzimuthHFG = 13,
        DeviationHFG = 14,
        // The names the geomechanics service sweeps by: the azimuth sweeps of the mud weight and
        // of the hydraulic fracture gradient, and the deviation sweep of the gradient.
        MinHorizStress = Azimuth,
        HydraulicFractureAzimuth = AzimuthHFG,
        HydraulicFracture = DeviationHFG,
    }
}
