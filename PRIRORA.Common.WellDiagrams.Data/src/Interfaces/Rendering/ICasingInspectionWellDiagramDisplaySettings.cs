/*
 * Exposes the casing inspection scaling mode, which CasingInspectionWellDiagramSettings implements
 * with an InnerPipe default.
 */
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering
{
    public interface ICasingInspectionWellDiagramDisplaySettings
    {
        CasingInspectionScalingMode ScalingMode { get; set; }
    }
}
