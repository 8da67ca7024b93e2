/*
 * Codes for the outcome of a wellbore stability calculation, with Unknown set apart as 99.
 */
namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    public enum WellboreStatus
    {
        Unknown = 99,
        SafeForAllConditions = 0,
        SafeForSomeConditions = 1,
        FailedForAllConditions = 2,
        InvalidInputs = 3,
        CalculationFailed = 4,
        SubstituteS3 = 5,
        NotCalculated = 6,
        /// <summary>
        /// An alias, so InGauge and SafeForAllConditions are the same value, 0.
        /// </summary>
        InGauge = SafeForAllConditions
    }
}
