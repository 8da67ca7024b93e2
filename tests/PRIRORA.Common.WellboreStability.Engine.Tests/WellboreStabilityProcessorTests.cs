/*
 * Checks the wellbore stability engine against Kirsch solutions worked by hand. The tests cover
 * the breakout and fracture pressures swept over deviation, azimuth and pore pressure, the
 * mudweight needed for a given breakout width, the stress polygon failure lines, the trajectory
 * grid in ppg, the effect of weak planes, and NaN inputs. Several tests also check that a sweep
 * puts the inputs it changes back to their starting values. Inputs is shared with the data tests
 * through its internal access.
 */
using System;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Engine;
using Xunit;

public class WellboreStabilityProcessorTests
{
    // Vertical well drilled north, maximum horizontal stress north: the Kirsch hoop stress is
    // 3 Sh - SH - Pw - Pp facing north and 3 SH - Sh - Pw - Pp facing east.
    internal static SingleDepthWellboreInputData Inputs()
    {
        return new SingleDepthWellboreInputData
        {
            TrueVerticalDepthFt = 10000, AzimuthRad = 0, DeviationRad = 0, MaxHorizStressAzimuthRad = 0,
            VerticalStressPsi = 9000, MaxHorizontalStressPsi = 8000, MinHorizontalStressPsi = 6000, PorePressurePsi = 4500,
            BiotFactor = 1, PoissonRatio = 0.25, UnconfinedCompressiveStrengthPsi = 5000, FrictionAngleDeg = 30, T0Psi = 500,
            MaxAllowableBreakoutDeg = 0, WellborePlannedMudweightParamPsi = 5000, FailureModel = ShearFailureCriteria.MohrCoulomb
        };
    }

    [Fact]
    public void SensitivitiesGiveTheKirschBreakoutAndFracturePressures()
    {
        var inputs = Inputs();
        // Onset of breakout: 3 SH - Sh - Pw - Pp = UCS + tan^2(60) (Pw - Pp) gives Pw = 5500.
        var mudweight = WellboreStabilityProcessor.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.Deviation, WellboreSensitivityPlotType.DeviationSensitivity);
        Assert.Equal(19, mudweight.Count);
        Assert.Equal(5500, mudweight[0], 0);
        // At 30° deviation the breakout pressure is above the vertical well's 5500.
        Assert.True(mudweight[30] > mudweight[0]);
        // Fracture initiation: 3 Sh - SH - Pw - Pp = -T0 gives Pw = 6000 at any azimuth.
        var fracture = WellboreStabilityProcessor.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.HydraulicFractureAzimuth, WellboreSensitivityPlotType.DeviationSensitivity);
        Assert.Equal(6000, fracture[0], 0);
        Assert.Equal(6000, fracture[130], 0);
        // The deviation and azimuth sweep leaves the caller's trajectory as it found it.
        Assert.Equal(0, inputs.DeviationRad);
        Assert.Equal(0, inputs.AzimuthRad);
    }

    [Fact]
    public void SweptStressKeysAreInPpgAndTheInputIsRestored()
    {
        var inputs = Inputs();
        var result = WellboreStabilityProcessor.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.PorePressure, 8.33, 9.33, 0.5, WellboreSensitivityPlotType.Isotropic);
        // The sweep includes its end value: 8.33, 8.83 and 9.33 in steps of 0.5.
        Assert.Equal(new[] { 8.33, 8.83, 9.33 }, result.Keys);
        // Pp = 8.33 ppg x 0.051948 psi/ft x 10000 ft = 4327 psi: Pw = (13000 + 2 Pp) / 4.
        Assert.Equal((13000 + 2 * 8.33 * 0.0519480519 * 10000) / 4, result[8.33], 0);
        // The pore pressure changed during the sweep is restored to 4500 afterwards.
        Assert.Equal(4500, inputs.PorePressurePsi, 6);
    }

    [Fact]
    public void WiderAllowedDamageNeedsLessMudweight()
    {
        var damage = WellboreStabilityProcessor.CalculateWellboreDamage(Inputs(), 1);
        Assert.Equal(91, damage.Count);
        // With no breakout width allowed, the mudweight equals the onset pressure of 5500.
        Assert.Equal(5500, damage[0], 0);
        Assert.True(damage[30] < damage[0] && damage[90] < damage[30]);
    }

    [Fact]
    public void StressPolygonLinesFollowKirsch()
    {
        var inputs = Inputs();
        var shear = WellboreStabilityProcessor.CalculateShearFailure(inputs, 6000, 9000, 0, 5000, 1, 30, 4);
        var tensile = WellboreStabilityProcessor.CalculateTensileFailure(inputs, 6000, 9000, 500, 5000, 1, 30, 4);
        // At Pw 5000: breakout starts at SH = (16000 + Sh) / 3, tensile cracks at SH = 3 Sh - 9000.
        Assert.Equal((16000 + 6000) / 3.0, shear[0], 0);
        // The second entry is Sh = 7000, giving SH = 23000 / 3 ≈ 7667.
        Assert.Equal((16000 + 7000) / 3.0, shear[1], 0);
        // Where even SH = Sh breaks out, the line starts on the SH = Sh edge.
        Assert.Equal(9000, shear[3]);
        // At Sh = 6000, SH = 3 × 6000 − 9000 = 9000. The next step has no tensile value.
        Assert.Equal(9000, tensile[0], 0);
        Assert.True(double.IsNaN(tensile[1]));
        // The SH changed while building the lines is restored to 8000.
        Assert.Equal(8000, inputs.MaxHorizontalStressPsi);
    }

    [Fact]
    public void TrajectoryGridIsInPpg()
    {
        var grid = WellboreStabilityProcessor.CalculateTrajectoryEMWSensitivityArray(Inputs(), 10, 10, WellboreSensitivityPlotType.Isotropic);
        Assert.Equal(37, grid.GetLength(0));
        Assert.Equal(10, grid.GetLength(1));
        // 5500 psi at 10000 ft is 0.55 psi/ft, which divided by 0.0519 psi/ft per ppg gives about
        // 10.59 ppg.
        Assert.Equal(5500 / 10000.0 / 0.0519480519, grid[0, 0], 2);
        Assert.Equal(grid[0, 0], grid[18, 0], 2);
    }

    [Fact]
    public void WeakPlanesRaiseTheCombinedMudweight()
    {
        var inputs = Inputs();
        inputs.MaxAllowableBreakoutDeg = 30;
        inputs.PoWDipAngle = 10;
        inputs.PoWDipAzimuth = 90;
        inputs.PoWFrictionAngleDeg = 20;
        inputs.PoWCohesionPsi = 300;
        var isotropic = WellboreStabilityProcessor.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.Deviation, WellboreSensitivityPlotType.Isotropic);
        var planes = WellboreStabilityProcessor.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.Deviation, WellboreSensitivityPlotType.Anisotropic);
        var combined = WellboreStabilityProcessor.CalculateWellboreSensitivity(inputs, WellboreSensitivityModel.Deviation, WellboreSensitivityPlotType.DeviationSensitivityInclRSA);
        // For the vertical well the combined curve equals the isotropic one. At 40° it lies above
        // the isotropic curve and at or above the planes curve.
        Assert.Equal(isotropic[0], combined[0], 6);
        Assert.True(combined[40] > isotropic[40] && combined[40] >= planes[40]);
    }

    [Fact]
    public void MissingInputsGiveNoResult()
    {
        var inputs = Inputs();
        inputs.UnconfinedCompressiveStrengthPsi = double.NaN;
        // A NaN UCS makes the damage and fracture-gradient sweeps return null instead of a partial
        // result.
        Assert.Null(WellboreStabilityProcessor.CalculateWellboreDamage(inputs, 1));
        Assert.Null(WellboreStabilityProcessor.CalculateTrajectoryHFGSensitivity(inputs, 10, 10));
    }
}
