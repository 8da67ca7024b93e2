/*
 * Comparison operators for discriminator tests; each member's Description attribute holds its
 * symbol, which DiscriminatorEqualityHelper.Convert returns.
 */
using System.ComponentModel;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums
{
    public enum DiscriminatorEquality
    {
        [Description("=")]
        Equal = 0,
        [Description("<>")]
        NotEqual,
        [Description(">")]
        GreaterThan,
        [Description(">=")]
        GreaterThanOrEqual,
        [Description("<")]
        LessThan,
        [Description("<=")]
        LessThanOrEqual
    }
}
