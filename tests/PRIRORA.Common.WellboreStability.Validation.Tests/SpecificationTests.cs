/*
 * Checks the wellbore-stability validation specifications. Each specification is built with a
 * validation type, and pressure specifications also take a depth and related stresses.
 * IsSatisfiedBy tests one value and leaves a message in Reason when it fails. The cases cover
 * inclusive bounds, NaN, the Standard, Extreme, Null and Logical types, and pressures converted
 * from psi to ppg at depth.
 */
using PRIRORA.Common.WellboreStability.Validation;
using PRIRORA.Common.WellboreStability.Validation.Specifications;
using Xunit;

public class SpecificationTests
{
    [Fact]
    public void StandardRangeIsInclusiveAndRejectsNaN()
    {
        var spec = new PoissonSpecification(ValidationType.Standard);
        Assert.True(spec.IsSatisfiedBy(0.5));
        Assert.False(spec.IsSatisfiedBy(double.NaN));
        Assert.False(spec.IsSatisfiedBy(0.05));
        // The failing 0.05 check set this Reason.
        Assert.Equal("Poisson ratio is not within normal range 0.1 - 0.5", spec.Reason);
    }

    [Fact]
    public void ExtremeRangeIsWiderThanStandard()
    {
        var spec = new PoissonSpecification(ValidationType.Extreme);
        Assert.True(spec.IsSatisfiedBy(0.05));
        Assert.False(spec.IsSatisfiedBy(0.6));
        Assert.Equal("Poisson ratio is not within allowed extreme range 0 - 0.5", spec.Reason);
    }

    [Fact]
    public void NullCheckRejectsOnlyNaN()
    {
        var spec = new BiotSpecification(ValidationType.Null);
        // Infinity passes, so the Null type rejects nothing but NaN.
        Assert.True(spec.IsSatisfiedBy(double.PositiveInfinity));
        Assert.False(spec.IsSatisfiedBy(double.NaN));
        Assert.EndsWith("can not be null", spec.Reason);
    }

    [Fact]
    public void LogicalRuleComparesMaxWithMinHorizontalStress()
    {
        var spec = new MaximumHorizStressSpecification(ValidationType.Logical, 10000, 6000);
        // Equality passes here: 6000 against a second stress of 6000 is allowed, while 5999 is
        // not.
        Assert.True(spec.IsSatisfiedBy(6000));
        Assert.False(spec.IsSatisfiedBy(5999));
        Assert.Equal("Max horiz stress (ppg) is logically invalid", spec.Reason);
        // The base class has no logical rule: anything passes.
        Assert.True(new PoissonSpecification(ValidationType.Logical).IsSatisfiedBy(double.NaN));
    }

    [Fact]
    public void PressuresAreConvertedToPpgAtDepth()
    {
        // 5000 psi at 10000 ft is 9.625 ppg: inside 2..16, 2000 psi (3.85 ppg) is not inside 4..28.
        Assert.True(new PorePressureSpecification(ValidationType.Standard, 10000, 6000, 9000).IsSatisfiedBy(5000));
        Assert.False(new MaximumHorizStressSpecification(ValidationType.Standard, 10000, 0).IsSatisfiedBy(2000));
        // With depth 0 the psi to ppg conversion divides by zero, and the 5000 psi that passed
        // above now fails.
        Assert.False(new PorePressureSpecification(ValidationType.Standard, 0, 6000, 9000).IsSatisfiedBy(5000));
    }

    [Fact]
    public void ExtremeModeAddsStressOrderingRules()
    {
        var pore = new PorePressureSpecification(ValidationType.Extreme, 10000, 5000, 9000);
        // Pore pressure equal to the first stress argument, 5000, fails, and the later check shows
        // 4999 passes, so the bound is strict.
        Assert.False(pore.IsSatisfiedBy(5000));
        Assert.Equal("Pore pressure (ppg) is logically invalid", pore.Reason);
        // Effective stress ratio (9000-4000)/(6000-4000) = 2.5 is above 2.2.
        Assert.False(new VerticalStressSpecification(ValidationType.Extreme, 10000, 6000, 4000).IsSatisfiedBy(9000));
        // Raising the first stress argument to 6500 gives (9000 - 4000) / (6500 - 4000) = 2.0,
        // within 2.2.
        Assert.True(new VerticalStressSpecification(ValidationType.Extreme, 10000, 6500, 4000).IsSatisfiedBy(9000));
    }

    [Fact]
    public void LogicalModeKeepsTheStressOrderingRules()
    {
        var pore = new PorePressureSpecification(ValidationType.Logical, 10000, 5000, 9000);
        Assert.False(pore.IsSatisfiedBy(5000));
        Assert.Equal("Pore pressure (ppg) is logically invalid", pore.Reason);
        Assert.True(pore.IsSatisfiedBy(4999));
        // Logical applies the same 2.5 ratio rule that Extreme rejects above.
        Assert.False(new VerticalStressSpecification(ValidationType.Logical, 10000, 6000, 4000).IsSatisfiedBy(9000));
    }
}
