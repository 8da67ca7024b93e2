using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Result of a trajectory sensitivity: a grid of equivalent mud weights (ppg), rows by well
    /// azimuth and columns by deviation, with the direction of the maximum horizontal stress.
    /// </summary>
    public class TrajectorySensitivityData : ISingleDepthData
    {
        public TrajectorySensitivityData(SingleDepthWellboreInputData inputs, double[,] mudweightsPpg, double stressAzimuthDeg)
        {
            Inputs = inputs;
            MudweightsPpg = mudweightsPpg;
            StressAzimuthDeg = stressAzimuthDeg;
        }

        public SingleDepthWellboreInputData Inputs { get; set; }

        public double[,] MudweightsPpg { get; set; }

        public double StressAzimuthDeg { get; set; }
    }
}
