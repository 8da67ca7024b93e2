namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Critically Stressed Fracture calculated data.
    /// </summary>
    public class ProximityToFailureData : CriticallyStressedFractureData
    {
        /// <summary>
        /// 2D Array created from the fracture fault stress ratios (n* and t*).
        /// dimension 1 = n*
        /// dimension 2 = t*
        /// </summary>
        public double[,] StressRatios { get; set; }
    }
}
