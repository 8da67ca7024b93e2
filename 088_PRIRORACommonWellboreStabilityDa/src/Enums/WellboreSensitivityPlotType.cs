namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    /// <summary>
    /// Plot style for a sensitivity study; members take implicit values 0, 1 and 2.
    /// </summary>
    public enum WellboreSensitivityPlotType
    {
        Isotropic,
        Anisotropic,
        Combined
    }
}
