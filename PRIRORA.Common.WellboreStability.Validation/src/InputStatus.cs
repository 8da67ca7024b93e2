/*
 * Status codes for an input, and the validation modes that ValueSpecification switches on.
 */
namespace PRIRORA.Common.WellboreStability.Validation
{
    public enum InputStatus
    {
        WithinStandardRange,
        WithinExtremeRange,
        OutsideExtremeRange,
        Invalid,
        Null,
        /// <summary>
        /// Members after this one continue from 99, so Status_Invalid is 100 and NotCalculated is
        /// 106.
        /// </summary>
        Unknown = 99,
        Status_Invalid,
        Status_Invalid_Logical,
        Status_Missing_Mandatory,
        Status_Partial,
        Status_Recommended,
        Status_OptionalDefaultBad,
        NotCalculated
    }

    public enum ValidationType
    {
        Standard,
        Extreme,
        Null,
        Logical,
        /// <summary>
        /// These aliases share values, so a switch treats OptionalPlausibleLimits exactly as
        /// Extreme.
        /// </summary>
        OptionalPlausibleLimits = Extreme,
        CustomLogical = Logical,
        OptionalMissing = Null,
        OptionalDefaultValues = Standard
    }
}
