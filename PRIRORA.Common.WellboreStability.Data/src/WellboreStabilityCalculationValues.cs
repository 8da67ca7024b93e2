namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// The values at one depth that the wellbore stability calculation starts from: stresses and
    /// pore pressure in psi, angles in degrees, depths in feet. They start as NaN (not set).
    /// </summary>
    public class WellboreStabilityCalculationValues
    {
        public double MeasuredDepthFeet { get; set; } = double.NaN;
        public double TvdFeet { get; set; } = double.NaN;
        public double WellAzimuthDeg { get; set; } = double.NaN;
        public double DeviationDeg { get; set; } = double.NaN;
        public double StressAzimuthDeg { get; set; } = double.NaN;
        public double VertStressPsi { get; set; } = double.NaN;
        public double MaxHorzStressPsi { get; set; } = double.NaN;
        public double MinHorzStressPsi { get; set; } = double.NaN;
        public double PorePressurePsi { get; set; } = double.NaN;
        public double BiotFactor { get; set; } = double.NaN;
        public double PoissonRatio { get; set; } = double.NaN;
        public double FrictionAngleDeg { get; set; } = double.NaN;
        public double UcsPsi { get; set; } = double.NaN;
        public double UcsMultiplier { get; set; } = double.NaN;
    }
}
