namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    /// <summary>
    /// How the cohesion of the planes of weakness is obtained: entered by the user, or derived
    /// from the UCS times a reduction factor.
    /// </summary>
    public enum PoWCohesionTypes
    {
        UserDefinedCohesion,
        UCSReductionFactor
    }
}
