/*
 * Lets any single-depth record expose and replace its input data.
 */
using PRIRORA.Common.WellboreStability.Data;

namespace PRIRORA.Common.WellboreStability.Data.Interfaces
{
    public interface ISingleDepthData
    {
        SingleDepthWellboreInputData Inputs { get; set; }
    }
}
