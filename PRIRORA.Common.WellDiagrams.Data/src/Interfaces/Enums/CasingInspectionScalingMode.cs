/*
 * Whether casing inspection scaling covers all pipes or only the inner pipe.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums
{
    public enum CasingInspectionScalingMode
    {
        AllPipes,
        InnerPipe
    }
}
