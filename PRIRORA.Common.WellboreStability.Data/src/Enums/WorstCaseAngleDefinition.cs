/*
 * Selects the mud weight at which the worst-case angle's stress difference is taken.
 */
namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    public enum WorstCaseAngleDefinition
    {
        MaxEffectiveWellboreStressDifferenceAtMwEqualsPp,
        MaxEffectiveWellboreStressDifferenceAtSpecifiedMudweight
    }
}
