/*
 * Choices for how a whole-well run is iterated, stored as 0 to 2.
 */
namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    public enum WholeWellIterationType
    {
        BottomUp = 0,
        WorstCaseFirst = 1,
        AngleFirst = 2
    }
}
