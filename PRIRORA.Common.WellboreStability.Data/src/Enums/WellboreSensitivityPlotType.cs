namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    /// <summary>
    /// Plot style for a sensitivity study; members take implicit values 0, 1 and 2.
    /// </summary>
    public enum WellboreSensitivityPlotType
    {
        Isotropic,
        Anisotropic,
        Combined,
        // The names the geomechanics service asks by: the intact rock alone, or with the rock
        // strength anisotropy (planes of weakness) included.
        Plot = Isotropic,
        EMW_vs_Azimuth = Isotropic,
        DeviationSensitivity = Isotropic,
        DeviationSensitivityInclRSA = Combined
    }
}
