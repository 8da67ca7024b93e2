/*
 * Runs the synthetic seismic calculations on a fresh SeismicWell per test, where sample i sits at
 * 1000 + i m. The tests cover time curves from a sonic or velocity log, calibrated by checkshots
 * or a replacement velocity, and the conversion of a curve to time. They also cover reflectivity
 * at several angles, Ricker and file wavelets, and the whole seismogram with its angle gather and
 * stack. The expected numbers follow from the constant logs and the two layers meeting at 1050 m.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Logic;
using FENVITEC.IP.SyntheticSeismic.Logic.CalculationManagers;
using FENVITEC.IP.SyntheticSeismic.Logic.Convolution;
using FENVITEC.IP.SyntheticSeismic.Logic.TimeDomainCurves;
using FENVITEC.IP.SyntheticSeismic.Logic.Wavelets;
using Xunit;

public class SyntheticSeismicLogicTests : IDisposable
{
    private readonly SeismicWell seismicWell = new SeismicWell();

    public void Dispose()
    {
        seismicWell.Dispose();
    }

    private IWell Well
    {
        get { return seismicWell.Well; }
    }

    [Fact]
    public void SonicCalibratedWithCheckshotsIntegratesIntoOneAndTwoWayTimeCurves()
    {
        // 400 us/m (2500 m/s) from the surface: 0.4 s one-way at 1000 m.
        var sonic = seismicWell.NewCurve("DT", "us/m", depth => 400);
        // Checkshots are in ms, depths in m and output in s. 100 m of 400 us/m is 40 ms, which is
        // what the two checkshots also span, so calibration leaves the sonic's times as they are.
        var parameters = new GenerateTimeCurveParameters
        {
            InputSonicOrVelocityCurveNo = sonic.ID,
            InputSonicOrVelocityCurveType = InputCurveType.Sonic,
            InputSonicOrVelocityCurveUnits = "us/m",
            TvdDepthCurveNo = seismicWell.Main.DepthCurve.ID,
            OutputTimeUnits = "s",
            OutputOneWayTimeCurveName = "OWT",
            OutputTwoWayTimeCurveName = "TWT",
            OwtOutputCurveSet = "MAIN",
            TwtOutputCurveSet = "MAIN",
            CheckshotPairs = new List<UnitlessDepthTimePair> { new UnitlessDepthTimePair(1000, 400), new UnitlessDepthTimePair(1100, 440) },
            CheckshotTimeUnits = "ms",
            CheckshotDepthUnits = "m",
            CheckshotDepthReferenceCurveNo = seismicWell.Main.DepthCurve.ID
        };

        // The manager writes the OWT and TWT curves into MAIN, where FindCurve finds them by name.
        new TimeCurveGenerationManager(parameters).GenerateTimeCurve(Well);

        var owt = Well.FindCurve("OWT");
        var twt = Well.FindCurve("TWT");
        Assert.Equal("Time", owt.CurveType);
        // Sample 10 is at 1010 m: 400 ms + 10 m × 0.4 ms/m = 404 ms, or 0.404 s. Two-way time
        // doubles it, and at 1100 m it is 2 × 0.44 s.
        Assert.Equal(0.404, owt.Value(10), 4);
        Assert.Equal(0.808, twt.Value(10), 4);
        Assert.Equal(0.88, twt.Value(100), 4);
    }

    [Fact]
    public void ASonicStartingAboveEveryCheckshotIsCalibratedOnlyWhereTheCheckshotsReach()
    {
        // Time zero is at 1020 m, below the top of the sonic.
        var sonic = seismicWell.NewCurve("DT", "us/m", depth => 400);
        var parameters = new GenerateTimeCurveParameters
        {
            InputSonicOrVelocityCurveNo = sonic.ID,
            InputSonicOrVelocityCurveType = InputCurveType.Sonic,
            InputSonicOrVelocityCurveUnits = "us/m",
            TvdDepthCurveNo = seismicWell.Main.DepthCurve.ID,
            OutputTimeUnits = "s",
            OutputOneWayTimeCurveName = "OWT",
            OwtOutputCurveSet = "MAIN",
            CheckshotPairs = new List<UnitlessDepthTimePair> { new UnitlessDepthTimePair(1020, 0), new UnitlessDepthTimePair(1100, 32) },
            CheckshotTimeUnits = "ms",
            CheckshotDepthUnits = "m",
            CheckshotDepthReferenceCurveNo = seismicWell.Main.DepthCurve.ID
        };

        new TimeCurveGenerationManager(parameters).GenerateTimeCurve(Well);

        var owt = Well.FindCurve("OWT");
        // Sample 10 is at 1010 m, above the first checkshot, so it holds the null value. At 1050
        // m, 30 m below that checkshot, the time is 30 × 0.4 ms = 12 ms.
        Assert.Equal(LogicHelper.IPNullValue, owt.Value(10));
        Assert.Equal(0.012, owt.Value(50), 4);
    }

    [Fact]
    public void AVelocityLogCalibratedWithAReplacementVelocityGivesTheTimeCurveOfItsSonic()
    {
        // 2500 m/s is the 400 us/m of the sonic: the unit service turns velocities into slownesses.
        var velocity = seismicWell.NewCurve("VINT", "m/s", depth => 2500);
        // The replacement velocity covers the 1000 m down to the reference depth: 1000 m / 2500
        // m/s = 400 ms. Adding 10 m more gives 404 ms at 1010 m in the ms output. No two-way name
        // is given, so no TWT curve is written.
        var parameters = new GenerateTimeCurveParameters
        {
            InputSonicOrVelocityCurveNo = velocity.ID,
            InputSonicOrVelocityCurveType = InputCurveType.Velocity,
            InputSonicOrVelocityCurveUnits = "m/s",
            TvdDepthCurveNo = seismicWell.Main.DepthCurve.ID,
            OutputTimeUnits = "ms",
            OutputOneWayTimeCurveName = "OWT",
            OwtOutputCurveSet = "MAIN",
            ShouldCalibrateWithReplacementVelocity = true,
            ReplacementVelocityValue = 2500,
            ReplacementVelocityUnits = "m/s",
            ReplacementVelocityDepthReferenceValue = 1000,
            ReplacementVelocityDepthReferenceCurveNo = seismicWell.Main.DepthCurve.ID
        };

        new TimeCurveGenerationManager(parameters).GenerateTimeCurve(Well);

        Assert.Equal(404, Well.FindCurve("OWT").Value(10), 2);
        Assert.Null(Well.FindCurve("TWT"));
    }

    [Fact]
    public void CurvesAreConvertedFromDepthToTimeThroughATimeDepthCurve()
    {
        var twt = seismicWell.NewCurve("TWT", "s", depth => 0.8 + (depth - 1000) * 0.0008);
        var gammaRay = seismicWell.NewCurve("GR", "API", depth => depth - 1000);
        var converter = new ConvertCurvesToTimeDomain(new TwoWayInterpolator(twt.GetXYPairsFromCurveWithDepthsInMetres().ToArray()), new CurveValueInterpolator());

        var inTime = converter.ToTimeDomain(0.004, gammaRay.GetXYPairsFromCurveWithDepthsInMetres().ToArray());

        Assert.Equal(0.8, inTime.TopTimeInSeconds, 6);
        // 0.004 s of two-way time is 5 m.
        Assert.Equal(50, inTime.GetValue(0, 10), 4);
    }

    [Fact]
    public void AReflectivitySeriesHoldsTheContrastOfTheLayersAtEachAngle()
    {
        var vp = seismicWell.NewCurve("VP", "m/s", depth => SeismicWell.Layer(depth, 2500, 3000));
        var vs = seismicWell.NewCurve("VS", "m/s", depth => SeismicWell.Layer(depth, 1200, 1500));
        var rho = seismicWell.NewCurve("RHOB", "kg/m3", depth => SeismicWell.Layer(depth, 2300, 2400));
        // One RockProperties per depth sample, with density given in kg/m3 here.
        var samples = Enumerable.Range(0, seismicWell.Main.NumberOfDepthSamples).Select(i => new RockProperties(vp.Value(i), vs.Value(i), rho.Value(i))).ToArray();

        // The two angles, 0° and 30°, give series[0] and series[1].
        var series = ReflectivityGenerator.GenerateReflectivitySeries(new[] { new AngleData(0), new AngleData(30) }, 0, samples);

        // At normal incidence, half the relative change of velocity plus that of density.
        double normal = 0.5 * (500 / 2750.0 + 100 / 2350.0);
        // Sample 49 holds the step from 1049 m in the upper layer to 1050 m in the lower, about
        // 0.1122. Sample 48 has both sides in the upper layer, so it is zero. At 30° the value
        // differs.
        Assert.Equal(normal, series[0].GetAmplitude(49), 6);
        Assert.Equal(0, series[0].GetAmplitude(48), 6);
        Assert.NotEqual(normal, series[1].GetAmplitude(49), 3);
    }

    [Fact]
    public void RickerWaveletsAreZeroAndNinetyDegreePhaseAndAFileWaveletIsReadAsWritten()
    {
        var ricker = new WaveletParameters { WaveletType = WaveletTypeName.Ricker, RickerFrequencyInHz = 30, RickerSampleRateInMsec = 2 };
        var zeroPhase = new WaveletGenerator(ricker).GenerateWavelet();
        ricker.IsRickerPhaseRotated = true;
        var rotated = new WaveletGenerator(ricker).GenerateWavelet();

        Assert.Equal(0.002, zeroPhase.SampleRateInSeconds, 6);
        // The 30 Hz zero-phase Ricker peaks at 1 on index 0 and is even about that index; the 90°
        // rotated wavelet crosses zero there and is odd.
        Assert.Equal(1, zeroPhase.ConvolvableData.GetAmplitude(0), 6);
        Assert.Equal(zeroPhase.ConvolvableData.GetAmplitude(-5), zeroPhase.ConvolvableData.GetAmplitude(5), 6);
        Assert.Equal(0, rotated.ConvolvableData.GetAmplitude(0), 6);
        Assert.Equal(-rotated.ConvolvableData.GetAmplitude(-5), rotated.ConvolvableData.GetAmplitude(5), 6);

        string file = Path.Combine(seismicWell.Folder, "wavelet.txt");
        // The file has two header lines, then time in ms and amplitude. At the 2 ms spacing, -4 ms
        // maps to index -2 and the five amplitudes fill indices -2 to 2.
        File.WriteAllLines(file, new[] { "Wavelet", "Time (ms) Amplitude", "-4 0.1", "-2 0.5", "0 1", "2 0.5", "4 0.1" });
        var imported = new WaveletParameters { WaveletType = WaveletTypeName.Imported };
        var errors = new List<FENVITEC.IP.SyntheticSeismic.Data.Validation.ValidationError<WaveletErrorElement>>();
        var generator = new WaveletGenerator(imported);
        generator.ImportAsciiWaveletData(file, errors);
        var fromFile = generator.GenerateWavelet();

        Assert.Empty(errors);
        Assert.Equal(-2, fromFile.ConvolvableData.MinIndex);
        Assert.Equal(new[] { 0.1, 0.5, 1, 0.5, 0.1 }, Enumerable.Range(-2, 5).Select(fromFile.ConvolvableData.GetAmplitude));
    }

    [Fact]
    public void AWaveletFileInSecondsWithABlankLineIsCentredOnZeroAtItsOwnRateAndAnother()
    {
        string file = Path.Combine(seismicWell.Folder, "wavelet.txt");
        // The header names seconds and the blank line is skipped; -0.004 s at 0.002 s spacing
        // gives index -2, as before.
        File.WriteAllLines(file, new[] { "Wavelet", "Time (sec) Amplitude", "", "-0.004 0.1", "-0.002 0.5", "0 1", "0.002 0.5", "0.004 0.1" });
        var imported = new WaveletParameters { WaveletType = WaveletTypeName.Imported };
        var errors = new List<FENVITEC.IP.SyntheticSeismic.Data.Validation.ValidationError<WaveletErrorElement>>();
        var generator = new WaveletGenerator(imported);
        generator.ImportAsciiWaveletData(file, errors);

        Assert.Empty(errors);
        Assert.Equal(-2, generator.GenerateWavelet().ConvolvableData.MinIndex);
        // With 1, the same ±4 ms span comes out as indices -4 to 4, one per millisecond, with the
        // peak still on 0.
        var resampled = generator.GenerateWavelet(1).ConvolvableData;
        Assert.Equal(new[] { -4, 4 }, new[] { resampled.MinIndex, resampled.MaxIndex });
        Assert.Equal(1, resampled.GetAmplitude(0), 6);
    }

    [Fact]
    public void AWaveletFileWithABadLineIsRefusedOnTheFileAndKeepsTheWaveletBefore()
    {
        string file = Path.Combine(seismicWell.Folder, "wavelet.txt");
        File.WriteAllLines(file, new[] { "Wavelet", "Time (ms) Amplitude", "-4 0.1", "-2 0.5 0.7", "0 1", "2 0.5", "4 0.1" });
        var parameters = new WaveletParameters { WaveletType = WaveletTypeName.Imported, ImportedWaveletFileName = "before.txt" };
        var errors = new List<FENVITEC.IP.SyntheticSeismic.Data.Validation.ValidationError<WaveletErrorElement>>();

        new WaveletGenerator(parameters).ImportAsciiWaveletData(file, errors);

        Assert.Equal(WaveletErrorElement.ImportedFile, errors.Single().ErrorDescriptor);
        Assert.Contains("Line 4", errors.Single().DescriptionForUser);
        Assert.Equal("before.txt", parameters.ImportedWaveletFileName);
    }

    [Fact]
    public void TheWaveletConvolvedWithTheReflectivityMakesTheAngleGatherAndItsStacks()
    {
        var vp = seismicWell.NewCurve("VP", "m/s", depth => SeismicWell.Layer(depth, 2500, 3000));
        var vs = seismicWell.NewCurve("VS", "m/s", depth => SeismicWell.Layer(depth, 1200, 1500));
        var rho = seismicWell.NewCurve("RHOB", "g/cm3", depth => SeismicWell.Layer(depth, 2.3, 2.4));
        var twt = seismicWell.NewCurve("TWT", "s", depth => 0.8 + (depth - 1000) * 0.0008);
        // Angles 0 to 30 in steps of 10 give four traces in the gather; the Near stack covers 0 to
        // 10.
        var parameters = new SyntheticSeismogramParameters
        {
            TimeCurveNumber = twt.ID,
            TimeCurveUnits = "s",
            IsSonicTwoWayTime = true,
            MinIncidenceInDegrees = 0,
            MaxIncidenceInDegrees = 30,
            IncidenceStepInDegrees = 10,
            WaveletParameters = new WaveletParameters { WaveletType = WaveletTypeName.Ricker, RickerFrequencyInHz = 30, RickerSampleRateInMsec = 2 },
            OutputStacks = new List<OutputIncidenceStack>
            {
                new OutputIncidenceStack(true, "Near", "NEAR", 0, 10, SyntheticSeismogramErrorElement.Stack0Name, SyntheticSeismogramErrorElement.Stack0Range)
            }
        };
        parameters.ScenarioParameters.Add(new SyntheticSeismogramScenarioParameters
        {
            ScenarioName = "In situ",
            PCurveType = InputCurveType.Velocity, PCurveNumber = vp.ID, PCurveUnits = "m/s",
            SCurveType = InputCurveType.Velocity, SCurveNumber = vs.ID, SCurveUnits = "m/s",
            DensityCurveNumber = rho.ID, DensityCurveUnits = "g/cm3",
            OutputSetName = "SYN", GatherCurveName = "GATHER", ShouldSaveReflectivity = true, ReflectivityCurveName = "REFL"
        });

        // Writes the output set SYN, where GATHER, NEAR and RHO_out are looked up below by full
        // name.
        new SyntheticSeismogramGenerationManager().Calculate(parameters, Well);

        var output = Well.FindCurveSet("SYN");
        var gather = output.Curves.Single(c => c.FullName == "GATHER");
        var near = output.Curves.Single(c => c.FullName == "NEAR");
        Assert.Equal(4, gather.XDimension);
        // Sample 60 is at 1060 m, in the lower layer: the 2.4 g/cm3 input is written out as 2400,
        // in kg/m3.
        Assert.Equal(2400, output.Curves.Single(c => c.FullName == "RHO_out").Value(60), 0);
        // The zero-phase Ricker puts the trough-free peak of the positive reflection on the interface.
        int interfaceIndex = (int)(SeismicWell.Interface - 1000);
        // The first gather value at each of the 101 depth samples; its largest value falls at
        // sample 49 or 50, beside the interface.
        double[] zeroAngle = Enumerable.Range(0, 101).Select(i => gather.GetXValues(i, 1, null)[0]).ToArray();
        Assert.InRange(Array.IndexOf(zeroAngle, zeroAngle.Max()), interfaceIndex - 1, interfaceIndex);
        double[] atPeak = gather.GetXValues(Array.IndexOf(zeroAngle, zeroAngle.Max()), 1, null);
        // At that sample the near stack is expected to equal the mean of the first two gather
        // values, the 0° and 10° traces.
        Assert.Equal((atPeak[0] + atPeak[1]) / 2, near.Value(Array.IndexOf(zeroAngle, zeroAngle.Max())), 4);
    }
}
