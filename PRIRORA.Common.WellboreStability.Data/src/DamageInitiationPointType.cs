namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// The kind of damage that starts between the two angles of a DamageInitiationPoint.
    /// </summary>
    public enum DamageInitiationPointType
    {
        ShearFailure,
        TensileFailure
    }
}
