using PRIRORA.Common.WellboreStability.Data.Enums;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// The wellbore stability inputs at one depth: far-field stresses and pore pressure (psi),
    /// trajectory and stress direction (radians from north), rock properties, the failure model
    /// and the planes of weakness. Every result type of a depth carries one.
    /// </summary>
    public class SingleDepthWellboreInputData
    {
        public double MeasuredDepthFt { get; set; } = double.NaN;
        public double TrueVerticalDepthFt { get; set; } = double.NaN;
        public double AirGapFt { get; set; } = double.NaN;

        public double AzimuthRad { get; set; } = double.NaN;
        public double DeviationRad { get; set; } = double.NaN;
        public double MaxHorizStressAzimuthRad { get; set; } = double.NaN;

        public double VerticalStressPsi { get; set; } = double.NaN;
        public double MaxHorizontalStressPsi { get; set; } = double.NaN;
        public double MinHorizontalStressPsi { get; set; } = double.NaN;
        public double PorePressurePsi { get; set; } = double.NaN;

        public double BiotFactor { get; set; } = double.NaN;
        public double PoissonRatio { get; set; } = double.NaN;
        public double CoefficientOfFriction { get; set; } = double.NaN;
        public double FrictionAngleDeg { get; set; } = double.NaN;
        public double UnconfinedCompressiveStrengthPsi { get; set; } = double.NaN;
        public double UnconfinedCompressiveStrengthMultiplier { get; set; } = 1.0;
        public double T0Psi { get; set; } = double.NaN;

        public ShearFailureCriteria FailureModel { get; set; }
        public double HoekBrownACoefficient { get; set; } = double.NaN;
        public double HoekBrownMCoefficient { get; set; } = double.NaN;
        public double HoekBrownSCoefficient { get; set; } = double.NaN;

        /// <summary>Allowed width of one breakout, in degrees of the half circumference.</summary>
        public double MaxAllowableBreakoutDeg { get; set; } = double.NaN;
        public double MudweightPlannedOrActualPpg { get; set; } = double.NaN;
        public double WellborePlannedMudweightParamPsi { get; set; } = double.NaN;
        public double HydraulicFractureGradientPpg { get; set; } = double.NaN;

        /// <summary>Effective principal stresses at the wellbore wall.</summary>
        public double S1EffPsi { get; set; } = double.NaN;
        public double S2EffPsi { get; set; } = double.NaN;
        public double S3EffPsi { get; set; } = double.NaN;

        public PoWCohesionTypes CohesionMethodOfPoW { get; set; }
        public double PoWFrictionAngleDeg { get; set; } = double.NaN;
        public double PoWCohesionPsi { get; set; } = double.NaN;
        public double UCSReductionFactor { get; set; } = double.NaN;
        public double PoWDipAngle { get; set; } = double.NaN;
        public double PoWDipAzimuth { get; set; } = double.NaN;
    }
}
