/*
 * Lists the rules for resolving conflicts that have already been detected. A DescriptionAttribute
 * tags most members with a category: Conflicts, Duplicate names, Resampled or Warnings.
 */
using System.ComponentModel;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Rules for resolving conflicts that have already been detected.
    /// </summary>
    public enum ConflictRuleType
    {
        /// <summary>
        /// None and ModifyBlobLastSaveWins have no Description attribute, so they fall into no
        /// named category.
        /// </summary>
        None,

        ModifyBlobLastSaveWins,

        /// <summary>
        /// Several members share each Description string, so reading the DescriptionAttribute gives
        /// a member's category, not a label unique to that member.
        /// </summary>
        [Description("Conflicts")]
        ModifiedCurveHeaderOrData,

        [Description("Conflicts")]
        ModifyCurveSetHeader,

        [Description("Duplicate names")]
        DuplicateCurveSetNamesAreNotAllowed,

        [Description("Duplicate names")]
        DuplicateZoneSetNamesAreNotAllowed,

        [Description("Duplicate names")]
        DuplicateCurveNamesAreNotAllowed,

        [Description("Resampled")]
        ModifyCurveAnotherUserResampledCurveSet,

        [Description("Resampled")]
        NewCurveAnotherUserResampledCurveSet,

        [Description("Resampled")]
        ResampleCurveSetOtherUserAddedCurves,

        [Description("Resampled")]
        AnotherUserChangedWellUnits,

        [Description("Warnings")]
        DeleteCurveWins,

        [Description("Warnings")]
        DeleteCurveSetDeletesAllCurves,

        [Description("Warnings")]
        CurveHeaderModifiedAnotherUserDeleted,

        [Description("Warnings")]
        CurveHeaderModifiedAnotherUserDeletedSaveNulls,

        [Description("Warnings")]
        ModifyCurveSetHeaderDestructive
    }
}
