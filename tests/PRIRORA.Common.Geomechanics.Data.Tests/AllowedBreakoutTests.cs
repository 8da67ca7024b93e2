/*
 * Checks that the allowed breakout angle and percentage follow the chosen model and read the
 * deviation in its stated unit.
 */
using System;
using PRIRORA.Common.Geomechanics.Data;
using Xunit;

public class AllowedBreakoutTests
{
    [Fact]
    public void AllowedBreakoutFollowsTheModelAndTheDeviationUnit()
    {
        var data = new GeomechanicsData { MaxAllowableBreakoutModel = MaximumAllowableBreakoutModels.NinetyDegreesLessDeviation, Deviation = Math.PI / 6, DeviationUnit = "rad" };
        // Ninety degrees less π/6 rad (30°) gives 60°, which is 100/3 percent of 180. A deviation
        // of 2.5 rad (about 143°) gives 0, and the user-parameter model gives NaN when no
        // parameter is set.
        Assert.Equal(60, data.GetAllowedBreakoutAngleDeg(), 9);
        Assert.Equal(100.0 / 3, data.GetAllowedBreakoutPercentage(), 9);
        data.Deviation = 2.5;
        Assert.Equal(0, data.GetAllowedBreakoutAngleDeg());
        data.MaxAllowableBreakoutModel = MaximumAllowableBreakoutModels.UserParam;
        Assert.True(double.IsNaN(data.GetAllowedBreakoutAngleDeg()));
    }
}
