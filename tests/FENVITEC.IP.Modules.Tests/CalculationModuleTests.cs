/*
 * These tests run three calculation modules: curve auto-edit on a synthetic well, the radial
 * resistivity map, and waveform numerics through the MATLAB runtime wrapper. The auto-edit test
 * builds a database well whose density is an exact linear function of five other logs. It then
 * spoils two density samples and expects the regression to restore them. The radial map and MATLAB
 * tests need no database. Dispose closes any database a test opened and deletes the temporary
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Modules.CurveAutoEdit;
using FENVITEC.IP.Modules.Waveforms;
using FENVITEC.IP.Modules.RadialResistivityMap;
using FENVITEC.IP.Services;
using Xunit;

public class CalculationModuleTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "modules097-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// This stays null in tests that never call NewWell, which is why Dispose uses ?.
    /// </summary>
    private IDatabase database;

    public void Dispose()
    {
        database?.Close(false);
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    private IWell NewWell()
    {
        var api = new FenleVexAPI();
        // The file-path service is registered globally and points inside the temporary folder, so
        // paths it gives out are removed by Dispose.
        FENVITEC.IP.Services.Services.Instance.AddService<IFilePath>(new FilePath(Path.Combine(folder, "profile")));
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        Assert.True(connection.CreateDatabase(out var error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        return database.NewWell("W1");
    }

    private static ICurve Curve(ICurveSet set, string name, Func<int, double> value)
    {
        var curve = set.NewCurve(name);
        for (int i = 0; i < set.NumberOfDepthSamples; i++)
            curve.SetValue(value(i), i);
        return curve;
    }

    /// <summary>
    /// Density has no noise term, so a linear regression on the five other logs can reproduce it to
    /// within the 1e-6 tolerance of Close.
    /// </summary>
    private static double Density(int i) =>
        2.9 - 0.002 * Gr(i) + 0.01 * Rdeep(i) - 0.8 * Nphi(i) - 0.001 * Dt(i) + 0.02 * Pe(i);
    /// <summary>
    /// The five inputs use different frequencies, which keeps them linearly independent across the
    /// 40 samples.
    /// </summary>
    private static double Gr(int i) => 50 + 30 * Math.Sin(i * 0.7);
    private static double Rdeep(int i) => 10 + 5 * Math.Cos(i * 1.3);
    private static double Nphi(int i) => 0.2 + 0.1 * Math.Sin(i * 2.1);
    private static double Dt(int i) => 80 + 20 * Math.Cos(i * 0.4);
    private static double Pe(int i) => 3 + Math.Sin(i * 1.7);

    [Fact]
    public void CurveAutoEditPatchesTheNullAndTheCrossplotFlaggedDensitySamplesWithTheRegression()
    {
        var well = NewWell();
        // 1000 to 1039 in steps of 1 gives 40 samples, matching Range(0, 40) below.
        var set = well.NewCurveSet("MAIN", 1000, 1039, 1);
        var runner = new AutoEditRunner
        {
            GR = Curve(set, "GR", Gr), RDEEP = Curve(set, "RDEEP", Rdeep), NPHI = Curve(set, "NPHI", Nphi), DTC = Curve(set, "DT", Dt), PE = Curve(set, "PE", Pe),
            RHOB = Curve(set, "RHOB", i => i == 10 ? -999 : i == 20 ? 1.2 : Density(i)),
            // Sample 20 is flagged on both crossplots that show density, and on no other.
            XND = Curve(set, "XND", i => i == 20 ? 1 : 0), XSD = Curve(set, "XSD", i => i == 20 ? 1 : 0), XNS = Curve(set, "XNS", i => 0),
            ConvolveXp = true, CreateReport = true,
            RHOBMLR = set.NewCurve("RHOB_MLR"), RHOBEDIT = set.NewCurve("RHOB_EDIT"), D_FIX = set.NewCurve("D_FIX"), NPHIEDIT = set.NewCurve("NPHI_EDIT")
        };

        // Run's Error text becomes the failure message.
        Assert.True(runner.Run(well, 1, 1000, 1039), runner.Error);

        var edited = Enumerable.Range(0, 40).Select(i => runner.RHOBEDIT.Value(i)).ToArray();
        // Every sample matches Density, including the null at 10 and the bad 1.2 at 20, so both
        // were replaced by the regression value and the others kept their original values.
        Assert.Equal(Enumerable.Range(0, 40).Select(Density).ToArray(), edited, new Close());
        Assert.Equal(new[] { 10, 20 }, Enumerable.Range(0, 40).Where(i => runner.D_FIX.Value(i) == 1));
        // NPHI comes back unchanged, even though sample 20 is flagged on the neutron-density
        // crossplot.
        Assert.Equal(Enumerable.Range(0, 40).Select(Nphi).ToArray(), Enumerable.Range(0, 40).Select(i => runner.NPHIEDIT.Value(i)).ToArray(), new Close());
        Assert.Contains("GRNSP_D", File.ReadAllText(((AutoEditReport)runner.Report).Filename));
    }

    [Fact]
    public void RadialResistivityRisesLinearlyFromTheCorrectedMudToEachDepthOfInvestigation()
    {
        // An 8-inch caliper gives a 4-inch borehole radius. The mud and formation temperatures are
        // equal, so the corrected mud resistivity stays at 1.
        var inputs = new RadialResistivityMapInputs(2)
        {
            MudResistivityOhmM = 1, MudResistivityTemperatureF = 75, TemperatureF = 75,
            CaliperInches = 8, BitSizeInches = double.NaN, DepthOfInvestigationInches = { [0] = 12, [1] = 40 }, ResistivityOhmM = { [0] = 3, [1] = 10 }
        };

        var outputs = new RadialResistivityCalculator(10).Calculate(inputs);

        Assert.Equal(new[] { 4.0, 12, 40 }, outputs.RadiusInches);
        // Pixels 0 (mud), 1-2 (mud to the shallow reading) and 3-9 (shallow to deep reading).
        Assert.Equal(new[] { 1.0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, outputs.ResistivityMapOhmM);
        // Conductivity is 1000 divided by resistivity: pixel 7 reads 7 ohm-m, giving 1000/7 mmho,
        // compared to 6 decimal places.
        Assert.Equal(1000 / 7.0, outputs.ConductivityMapMMho[7], 6);
    }

    [Fact]
    public void TheWaveformNumericsRunInTheMatlabRuntimeThroughTheGeneratedWrapper()
    {
        using (var matlab = new MCRIntf(true, typeof(MLWaveformInterface.IPEvents).Assembly.Location))
        {
            Assert.True(matlab.Initialized);
            Assert.True(matlab.IsMCR);
            // Arguments are passed with their type names, and the call returns a single MWArray.
            Assert.True(matlab.ExecuteMethod("OnProcessParameters", null, new[] { "Int32", "MWObjectArray" }, new object[] { 1, "session" }, out var result));
            Assert.IsType<MathWorks.MATLAB.NET.Arrays.MWArray>(Assert.Single((Array)result));
            // A function that the wrapper does not have is not run.
            Assert.True(matlab.ExecuteMethod("NoSuchFunction", null, new string[0], new object[0], out result));
            Assert.Null(result);
        }
    }

    /// <summary>
    /// The comparer treats doubles within 1e-6 as equal. GetHashCode returns a constant so that it
    /// never separates two values the comparer calls equal.
    /// </summary>
    private class Close : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-6;
        public int GetHashCode(double obj) => 0;
    }
}
