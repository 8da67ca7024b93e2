/*
 * Checks the colour mappers that ColorMapFactory builds. Each test makes a mapper through Create
 * with the same factory arguments, feeds it samples through Add, and reads mapped values back
 * through the indexer, with Count, Remove and SetDataMinMax exercised along the way. The linear,
 * statistical and percentile maps are expected to return fractions from 0 to 1. The fast histogram
 * map returns palette indices up to 255 under Normalize, EqualArea and EqualBins, and a rank
 * fraction under EqualColorMap.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using Xunit;

public class ColorMappingTests
{
    /// <summary>
    /// Builds one mapper of the given type; only the histogram method varies between calls, and an
    /// unknown type comes back null.
    /// </summary>
    static MapBase Create(ColorMappingTypes type, FastHistogramMethods method = FastHistogramMethods.Normalize)
    {
        return ColorMapFactory.CreateColourMapper(type, 10, 5, 95, method);
    }

    /// <summary>
    /// Creates the mapper and adds the values in order, so duplicates are counted as separate
    /// samples.
    /// </summary>
    static MapBase Filled(ColorMappingTypes type, FastHistogramMethods method, params double[] values)
    {
        var map = Create(type, method);
        foreach (var v in values) map.Add(v);
        return map;
    }

    [Fact]
    public void FactoryBuildsEachMapperAndNullForUnknownType()
    {
        Assert.IsType<LinearDynamicMap>(Create(ColorMappingTypes.Linear));
        Assert.IsType<mu3DynamicMap>(Create(ColorMappingTypes.Mu3));
        Assert.IsType<FastHistogramBinMap>(Create(ColorMappingTypes.Static));
        Assert.IsType<FastHistogramDynamicMap>(Create(ColorMappingTypes.FastHistogram));
        // A value outside the enum is expected to give null, not an exception.
        Assert.Null(Create((ColorMappingTypes)99));
    }

    [Fact]
    public void LinearMapsClampToObservedRangeAndSkipNaN()
    {
        // The NaN is not counted, so Count is 2 and the observed range is 0 to 10.
        var linear = Filled(ColorMappingTypes.Linear, FastHistogramMethods.None, 0, 10, double.NaN);
        Assert.Equal(2UL, linear.Count);
        // For example, 2.5 lies a quarter of the way from 0 to 10, which gives 0.25; 20 lies past
        // the top, so it is clamped to 1.
        Assert.Equal(0.25, linear[2.5]);
        Assert.Equal(1, linear[20]);
        // A linear map with no samples has no range, and indexing it is expected to throw.
        Assert.Throws<Exception>(() => Create(ColorMappingTypes.Linear)[1]);

        var midZ = Filled(ColorMappingTypes.MidZ, FastHistogramMethods.None, -10, 30);
        // Under MidZ, -5 and 15 are expected to land at 0.25 and 0.75, which is a quarter either
        // side of the middle, 20 units apart.
        Assert.Equal(0.25, midZ[-5]);
        Assert.Equal(0.75, midZ[15]);
    }

    [Fact]
    public void StatisticalMapsPinMeanAndStandardDeviation()
    {
        // Mean 2, population sd sqrt(2/3): mean -> 0.5, mean + sd -> 0.75.
        var mu2 = Filled(ColorMappingTypes.Mu2, FastHistogramMethods.None, 1, 2, 3);
        Assert.Equal(0.5, mu2[2], 10);
        Assert.Equal(0.75, mu2[2 + Math.Sqrt(2.0 / 3)], 10);
        // With a single sample the standard deviation is zero, and Mu2Z is expected to give NaN
        // rather than a number.
        Assert.True(double.IsNaN(Filled(ColorMappingTypes.Mu2Z, FastHistogramMethods.None, 1)[1]));
    }

    [Fact]
    public void PercentileHistogramMapGivesCumulativeFrequencyClippedAtPercentiles()
    {
        var values = new double[100];
        for (int i = 0; i < 100; i++) values[i] = i + 1;
        var map = Filled(ColorMappingTypes.Histogram, FastHistogramMethods.None, values);
        // The values are 1 to 100, so 50 sits near the middle of the cumulative frequency.
        Assert.InRange(map[50], 0.45, 0.55);
        // Values below the low clip all share one output, so 5 and -100 map the same; 1000 lies
        // past every sample and gives 1.
        Assert.Equal(map[5], map[-100]);
        Assert.Equal(1.0, map[1000]);
        map.Remove(50.0);
        Assert.Equal(100UL, map.Count);
    }

    [Fact]
    public void PercentileHistogramMapGivesZeroWhileItHoldsNoValues()
    {
        var map = Create(ColorMappingTypes.Histogram);
        // An empty map gives 0, and so does a map whose only sample has been removed; a lone
        // sample of 7 then maps to 1.
        Assert.Equal(0, map[5]);
        map.Add(5.0);
        map.Remove(5.0);
        Assert.Equal(0, map[5]);
        map.Add(7.0);
        Assert.Equal(1.0, map[7]);
    }

    [Fact]
    public void EqualColorMapReturnsRankFractionAndIgnoresUserRange()
    {
        var map = Filled(ColorMappingTypes.FastHistogram, FastHistogramMethods.EqualColorMap, 1, 2, 3, 4);
        // EqualColorMap is expected to ignore this user range: the output for 4 is 3 lower samples
        // out of 4, which is 0.75, and for 1 it is 0 out of 4.
        map.SetDataMinMax(2, 3, false);
        Assert.Equal(0.0, map[1]);
        Assert.Equal(0.75, map[4]);

        var normalize = Filled(ColorMappingTypes.FastHistogram, FastHistogramMethods.Normalize, 1, 2, 3, 4);
        // Normalize does honour the range 2 to 3, so 1 falls below it and gives 0, and 4 falls
        // above it and gives 255.
        normalize.SetDataMinMax(2, 3, false);
        Assert.Equal(0, normalize[1]);
        Assert.Equal(255, normalize[4]);
    }

    [Fact]
    public void FewDistinctValuesAreSpreadOverThePalette()
    {
        // Three values spread to bins 0, 85, 170. The static map snaps unknown values to the next
        // key; the fast map knows exact values only.
        var bin = Filled(ColorMappingTypes.Static, FastHistogramMethods.EqualArea, 10, 20, 20, 30);
        Assert.Equal(85, bin[15]);
        Assert.Equal(170, bin[30]);
        var fast = Filled(ColorMappingTypes.FastHistogram, FastHistogramMethods.EqualArea, 10, 20, 20, 30);
        // 15 was never added, so the fast map gives 0; one of the two 20s is removed, the other
        // keeps bin 85, and Count drops to 3.
        Assert.Equal(0, fast[15]);
        fast.Remove(20.0);
        Assert.Equal(85, fast[20]);
        Assert.Equal(3UL, fast.Count);
        // A zero as the smallest value takes bin 0 like any other.
        var zero = Filled(ColorMappingTypes.FastHistogram, FastHistogramMethods.EqualArea, 0, 10, 20);
        Assert.Equal(85, zero[10]);
        Assert.Equal(170, zero[20]);
    }

    [Fact]
    public void FixedRangeHistogramAssignsDisplayBins()
    {
        var area = Create(ColorMappingTypes.FastHistogram, FastHistogramMethods.EqualArea);
        var bins = Create(ColorMappingTypes.FastHistogram, FastHistogramMethods.EqualBins);
        // Fixes the range at 0 to 4095 before any sample is added, so bins are laid over that span
        // and not over the data.
        area.SetDataMinMax(0, 4095, true);
        bins.SetDataMinMax(0, 4095, true);
        // Skewed data: half the samples below 512.
        for (int i = 0; i < 4096; i++)
        {
            // Integer division maps the first 2048 indices onto 0 to 511, four samples each, so
            // half of all samples fall below 512.
            double v = i < 2048 ? i / 4 : i;
            area.Add(v);
            bins.Add(v);
        }
        // EqualBins splits 4096 values into 256 bins of 16, so 256 lands in bin 16; 4095, and 5000
        // beyond the range, take the top bin 255.
        Assert.Equal(16, bins[256]);
        Assert.Equal(255, bins[5000]);
        Assert.Equal(255, bins[4095]);
        // Under EqualArea half the samples lie at or below 511, so 511 lands near half the
        // palette; -1 lies below every sample and gives 0.
        Assert.InRange(area[511], 124, 132);
        Assert.Equal(0, area[-1]);
    }
}
