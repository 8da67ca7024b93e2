/*
 * Checks the wellbore stability data calculations against values worked by hand. The tests cover
 * Mohr circles and fault failure lines, slip on planes of weakness, failure lines and UCS
 * anisotropy for weak rock, Kirsch near-wellbore stresses, proximity to failure of fracture
 * planes, and stress polygon limits. Inputs describes a vertical well with Sv 9000, SH 8000, Sh
 * 6000 and Pp 4500 psi, and with Biot 1 the effective stresses are simply total stress less pore
 * pressure.
 */
using System;
using System.Linq;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Engine;
using Xunit;

public class WellboreStabilityDataTests
{
    private static SingleDepthWellboreInputData Inputs()
    {
        return new SingleDepthWellboreInputData
        {
            TrueVerticalDepthFt = 10000, AzimuthRad = 0, DeviationRad = 0, MaxHorizStressAzimuthRad = 0,
            VerticalStressPsi = 9000, MaxHorizontalStressPsi = 8000, MinHorizontalStressPsi = 6000, PorePressurePsi = 4500,
            BiotFactor = 1, PoissonRatio = 0.25, UnconfinedCompressiveStrengthPsi = 5000, FrictionAngleDeg = 30,
            WellborePlannedMudweightParamPsi = 5000
        };
    }

    [Fact]
    public void MohrCirclesAndFaultFailureLine()
    {
        var data = new MohrCircleData { Inputs = Inputs(), BiotAlphaFactor = 1, FrictionAngleFracture = 30, CohesionFractureFault = 100 };
        // Each circle's height is its radius: (4500 − 1500) / 2 = 1500 for the outer circle and
        // (4500 − 3500) / 2 = 500 for the second. The third spans 1500 to 3500, so its smallest
        // normal stress is 1500.
        var circles = WellboreStabilityProcessor.CalculateMohrPlotSeries(data);
        // Effective principal stresses 4500, 3500 and 1500 psi.
        Assert.Equal(4500, data.MaxEffectiveStress);
        Assert.Equal(1500, circles[MohrCircleData.Mohrcircle1].Values.Max(), 6);
        Assert.Equal(500, circles[MohrCircleData.Mohrcircle2].Values.Max(), 6);
        Assert.Equal(1500, circles[MohrCircleData.Mohrcircle3].Keys.Min(), 6);
        var line = WellboreStabilityProcessor.CalculateFaultFailureSeries(data);
        Assert.Equal(100, line[0].Y);
        // The line starts at the cohesion of 100 and reaches 100 + tan 30° × 4500 ≈ 2698 at the
        // maximum effective stress.
        Assert.Equal(100 + Math.Tan(Math.PI / 6) * 4500, line[1].Y, 6);
    }

    [Fact]
    public void PlanesOfWeaknessSlipUnderNearWellboreShear()
    {
        // Vertical well, horizontal bedding: the bedding carries the axial stress and the
        // hoop-axial shear.
        var inputs = new NearWellboreStressTensorInputs
        {
            WellDeviation = 0, WellAzimuth = 0, DipAngleOfPoW = 0, DipAzimuthOfPoW = 0, FrictionAnglePoW = 20,
            CohesionMethodOfPoW = PoWCohesionTypes.UserDefinedCohesion, CohesionPoW = 0,
            RadialStress = 500, HoopStress = 3000, AxialStress = 2000, HoopAxialShearStress = 1000
        };
        // The geometry is recalculated after every input change and before Calculate.
        PoWRockStrengthAnisotropyData.CalculateWellGeometry(inputs);
        double normal, shear;
        // Slip needs the shear to exceed tan 20° × 2000 ≈ 728, and 1000 does. At 30° the limit is
        // ≈ 1155, so the plane holds.
        Assert.True(PoWRockStrengthAnisotropyData.Calculate(inputs, out normal, out shear));
        Assert.Equal(2000, normal, 6);
        Assert.Equal(1000, shear, 6);
        inputs.FrictionAnglePoW = 30;
        PoWRockStrengthAnisotropyData.CalculateWellGeometry(inputs);
        Assert.False(PoWRockStrengthAnisotropyData.Calculate(inputs, out normal, out shear));
        // With UCS reduction the cohesion comes from the UCS: 0.2 x 5000 / (2 tan 60) = 289 psi.
        inputs.CohesionMethodOfPoW = PoWCohesionTypes.UCSReductionFactor;
        inputs.UCS = 5000;
        inputs.PoWUCSReductionFactor = 0.2;
        // ≈ 288.7 of cohesion plus tan 30° × 2000 ≈ 1154.7 of friction gives about 1443 psi.
        Assert.Equal(1000 / (2 * Math.Tan(Math.PI / 3)) + Math.Tan(Math.PI / 6) * 2000,
            PoWRockStrengthAnisotropyData.CalculateShearStressAtFailureAtNormalEffectiveStress(inputs, 2000), 6);
    }

    [Fact]
    public void PlaneFailureLinesAndUcsAnisotropy()
    {
        var data = new PoWMohrCoulombData { Inputs = new SingleDepthWellboreInputData { CohesionMethodOfPoW = PoWCohesionTypes.UserDefinedCohesion } };
        var line = data.CalculateFailureLinePlanesOfWeaknessRock(200, 1000, 45, 5000, 1, 0.1);
        Assert.Equal(200, line[0].Y);
        // A cohesion of 200 and a 45° friction angle give a slope of one: 200 + 1000 = 1200.
        Assert.Equal(1200, line[1].Y, 6);
        var anisotropy = new PoWUCSAnisotropyData { Inputs = data.Inputs }.CalculateUCSAnisotropicValues(200, 30, 5000, 0.1, 1);
        // The first of the 91 values is the intact UCS of 5000, and at some angles the planes
        // lower it.
        Assert.Equal(91, anisotropy.Count);
        Assert.Equal(5000, anisotropy[0].Y);
        Assert.True(anisotropy.Min(p => p.Y) < 5000);
    }

    [Fact]
    public void NearWellboreStressesAtPlannedMudweight()
    {
        var stresses = WellboreStabilityProcessor.CalculateLocalWellStress(Inputs());
        // Facing the maximum horizontal stress (0 deg) hoop = 3 Sh - SH - Pw - Pp, across it 3 SH - Sh - Pw - Pp.
        Assert.Equal(500, stresses["Hoop"][0], 6);
        Assert.Equal(8500, stresses["Hoop"][90], 6);
        Assert.Equal(500, stresses["Radial"][45], 6);
        // Axial at 0°: Sv − Pp − 2ν(SH − Sh) = 9000 − 4500 − 0.5 × 2000 = 3500.
        Assert.Equal(3500, stresses["Axial"][0], 6);
        Assert.Equal(73, stresses["Axial"].Count);
    }

    [Fact]
    public void ProximityToFailureOfFracturePlanes()
    {
        // Normal faulting, friction 30 deg: planes dipping 60 deg are critically stressed.
        var data = new CriticallyStressedFractureData
        {
            Inputs = new SingleDepthWellboreInputData { BiotFactor = 1 },
            FractureFaultVerticalStress = 9000, FractureFaultMaxHorzStress = 6000, FractureFaultMinHorzStress = 6000,
            FractureFaultMaxHorzStressDirection = 0, FractureFaultPorePressure = 4500, FractureFaultFrictionAngle = 30
        };
        // Effective Sv and Sh are 4500 and 1500, a ratio of 3, and (√(1 + tan²30°) + tan 30°)² is
        // also 3, so 60° planes sit exactly at failure.
        var ratios = WellboreStabilityProcessor.CalculateProximityToFailureStressRatioValues(data, 90, 30, FractureFaultPlotType.Planes);
        Assert.Equal(5, ratios.GetLength(0));
        Assert.Equal(4, ratios.GetLength(1));
        // A horizontal plane carries no shear, so its ratio is 0. The 60° column reads exactly 1.
        Assert.Equal(0, ratios[1, 0], 6);
        Assert.Equal(1, ratios[1, 2], 6);
        var poles = WellboreStabilityProcessor.CalculateProximityToFailureStressRatioValues(data, 90, 30, FractureFaultPlotType.Poles);
        // The pole of a 60° plane plunges 30°, so the critical value moves to column 1.
        Assert.Equal(1, poles[1, 1], 6);
        var injection = WellboreStabilityProcessor.CalculateCriticalInjectionDrawdownValues(data, 90, 30, FractureFaultPlotType.Planes);
        // The horizontal plane fails only once pore pressure rises by its full 4500 psi of
        // effective normal stress. The 60° plane is already critical and needs 0.
        Assert.Equal(4500, injection[0, 0], 6);
        Assert.Equal(0, injection[0, 2], 6);
    }

    [Fact]
    public void StressPolygonLimitsAndTrajectoryValidation()
    {
        var polygon = new StressPolygonData { Inputs = Inputs() };
        double minimum, maximum;
        polygon.CalculateStressValueConstaintsPsi(Math.Atan(0.6), out minimum, out maximum);
        // With μ = 0.6 the limit is (1.166 + 0.6)² ≈ 3.12. This bounds the smallest and largest
        // stress at about 5943 and 18536 psi.
        double limit = Math.Pow(Math.Sqrt(1.36) + 0.6, 2);
        Assert.Equal(4500 + 4500 / limit, minimum, 6);
        Assert.Equal(4500 + 4500 * limit, maximum, 6);

        Assert.Equal(PRIRORA.Common.WellboreStability.Validation.InputStatus.Status_Recommended, new WellboreTrajectory(0.5, 1.0).InputStatusFlag);
        // A deviation of 130° and a NaN deviation both make the trajectory invalid.
        Assert.False(new WellboreTrajectory(130 * Math.PI / 180, 1.0).Valid);
        Assert.False(new WellboreTrajectory(double.NaN, 1.0).Valid);
    }
}
