/*
 * Tests for the cutoff sensitivity service on a ten-sample well with porosity, shale-volume and
 * water-saturation curves. A Cutoff parameter set with two zones is calculated over that well. The
 * constructor then loads the packages so the service can be taken from the container. xUnit makes
 * a new instance for each test, so each test gets its own temporary folder and database, which
 * Dispose closes and deletes. The tests step the porosity cut and check the results, the reports,
 * saving and loading, the effect of closing the database or well, and validation.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.CutoffSensitivity;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.ZoneSets.CutoffSummation;
using Xunit;

// The study runs over a well whose Cutoff and Summation parameter set has two zones; the services
// come from the part's package file, as the program's package manager registers them.
public class CutoffSensitivityTests : IDisposable
{
    /// <summary>
    /// The three arrays line up by sample index, one sample per metre from 1000 to 1009.
    /// </summary>
    private static readonly double[] Porosity = { 0.05, 0.12, 0.18, 0.22, 0.30, 0.08, 0.15, 0.20, 0.25, 0.11 };
    private static readonly double[] ShaleVolume = { 0.2, 0.3, 0.6, 0.2, 0.1, 0.4, 0.2, 0.7, 0.3, 0.2 };
    private static readonly double[] WaterSaturation = { 0.9, 0.5, 0.4, 0.3, 0.2, 0.8, 0.6, 0.5, 0.3, 0.9 };

    private readonly string folder = Path.Combine(Path.GetTempPath(), "cutoff033-" + Guid.NewGuid().ToString("N"));
    private readonly IDatabase database;
    private readonly IWell well;
    private readonly ICutoffSensitivityService service;

    public CutoffSensitivityTests()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        string error;
        Assert.True(connection.CreateDatabase(out error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        well = database.NewWell("C-1");
        var curveSet = well.NewCurveSet("MAIN", 1000, 1009, 1);
        foreach (var curve in new[] { Tuple.Create("PHI", Porosity), Tuple.Create("VSH", ShaleVolume), Tuple.Create("SW", WaterSaturation) })
        {
            var newCurve = curveSet.NewCurve(curve.Item1);
            for (int i = 0; i < 10; i++)
                newCurve.SetValue(curve.Item2[i], i);
        }

        // The Cutoff and Summation set: porosity at or above its cut and shale volume at or
        // below 0.5 make reservoir; pay also needs water saturation at or below 0.5.
        var cutoff = new Cutoff(well.IndexNumber, 1);
        // The curve numbers fix the order of the input definitions used below: 1 is porosity, 2 is
        // shale volume and 3 is water saturation.
        cutoff.set_InCrvName(1, "PHI");
        cutoff.set_InCrvName(2, "VSH");
        cutoff.set_InCrvName(3, "SW");
        cutoff.GetInputCurveDefinition(1).PhiCurve = true;
        cutoff.GetInputCurveDefinition(2).CutBelow = true;
        cutoff.GetInputCurveDefinition(3).SwCurve = true;
        cutoff.GetInputCurveDefinition(3).CutBelow = true;
        foreach (var zone in new[] { cutoff.AddZone(1000, 1005, "A"), cutoff.AddZone(1005, 1010, "B") })
        {
            // Porosity and shale volume get their cuts in slot 1 of their definitions, while water
            // saturation gets its cut in slot 2, the slot the pay condition uses.
            zone.FindParameter(cutoff.InputCurveDefinitions[1].CutValueParameterNumber[1]).NumericValue = 0.1f;
            zone.FindParameter(cutoff.InputCurveDefinitions[2].CutValueParameterNumber[1]).NumericValue = 0.5f;
            zone.FindParameter(cutoff.InputCurveDefinitions[3].CutValueParameterNumber[2]).NumericValue = 0.5f;
        }
        // Asserting that the calculation succeeds makes a failing parameter set show up here
        // rather than later in the study results.
        Assert.True(cutoff.CalculateAllZones());

        // The packages are loaded after the well exists, with the temporary folder as the profile,
        // so ICutoffSensitivityService is registered before it is fetched.
        new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, folder);
        service = ServiceContainer.Instance.GetServiceThrowIfMissing<ICutoffSensitivityService>();
    }

    public void Dispose()
    {
        database.Close(false);
        Directory.Delete(folder, true);
    }

    /// <summary>Porosity cut stepped 0.1, 0.2; outputs: reservoir net of all zones and N/G of zone A, average porosity.</summary>
    private ICutoffSensitivity NewStudy()
    {
        var study = service.Create();
        study.Wells.SetWells(new[] { well });
        // The first cutoff parameter offered is the porosity cut, named "PHI Cut Res/Pay", as the
        // tests check.
        study.CutoffParameter = study.GetCutoffParameters().First();
        study.CutoffStartValue = 0.1f;
        study.CutoffStopValue = 0.2f;
        // A start of 0.1, a stop of 0.2 and a step of 0.1 give two cut values, so each output
        // holds two results.
        study.CutoffStep = 0.1f;
        var outputs = study.GetCutoffOutputParameterList().ToList();
        study.CreateOutputParameter(outputs.Single(o => o.ShortName == "Net Res"));
        // Only the N/G output is limited to zone A; the other two outputs cover "All Zones".
        study.CreateOutputParameter(outputs.Single(o => o.ShortName == "N/G Res"), "A");
        study.CreateOutputParameter(outputs.Single(o => o.ShortName == "Av PHI Res"));
        return study;
    }

    private static float[] Values(ICutoffSensitivity study, string shortName)
    {
        // This returns one value per cut step, in step order; the array is empty before the study
        // has been calculated.
        return study.CutoffOutputParameters.Single(o => o.ShortName == shortName).Values.Select(v => v.Value).ToArray();
    }

    [Fact]
    public void TheStudyStepsTheCutoffAndReportsNetNetToGrossAndAverages()
    {
        var study = NewStudy();
        Assert.Equal("PHI Cut Res/Pay", study.CutoffParameter.Name);

        Assert.True(study.CalculateResults(false));

        // At a cut of 0.1, samples 1, 3, 4, 6, 8 and 9 pass, giving 6 m net with porosities
        // summing to 1.15. At 0.2, only samples 3, 4 and 8 pass, giving 3 m net with porosities
        // summing to 0.77. Zone A's five metres hold 3 and then 2 of these, giving N/G values of
        // 0.6 and 0.4.
        Assert.Equal(new float[] { 6, 3 }, Values(study, "Net Res"));
        Assert.Equal(new[] { 0.6f, 0.4f }, Values(study, "N/G Res"));
        var average = Values(study, "Av PHI Res");
        Assert.Equal(1.15 / 6, average[0], 5);
        Assert.Equal(0.77 / 3, average[1], 5);

        string report = Path.Combine(folder, "report.txt");
        service.GenerateReport(study, AppConstants.Cutoff.CutoffSensitivityReportFormat.IpTextFile, report);
        var lines = File.ReadAllLines(report);
        Assert.Equal("CUTOFF SENSITIVITY REPORT", lines[0]);
        Assert.Contains(lines, line => line.StartsWith("Well(s) : C-1"));
        // The line is split on spaces so that column padding does not matter; the values are
        // printed with one decimal.
        Assert.Contains(lines, line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).SequenceEqual(new[] { "Net", "Res", "All", "Zones", "6.0", "3.0" }));
    }

    [Fact]
    public void AnExcelReportOfAStudyNotYetRunEnds()
    {
        var study = NewStudy();
        Assert.Empty(Values(study, "Net Res"));

        // The report runs on a task so that a hang fails the test after 20 seconds instead of
        // blocking the run; no file name is passed.
        var report = System.Threading.Tasks.Task.Run(() =>
            service.GenerateReport(study, AppConstants.Cutoff.CutoffSensitivityReportFormat.IpClpboardExcel, null));
        Assert.True(report.Wait(TimeSpan.FromSeconds(20)), "The report never ends.");
    }

    [Fact]
    public void TheRunPutsTheParameterSetsCutsBack()
    {
        var study = NewStudy();
        Assert.True(study.CalculateResults(false));

        // After stepping up to 0.2, the set's porosity cut in both zones is back at 0.1, and its
        // net thickness is again the 6 m result for that cut.
        var cutoff = (Cutoff)well.ZoneSetManager.GetExecutableZoneSet("Int");
        Assert.Equal(new[] { 0.1f, 0.1f }, cutoff.Zones.Select(z => z.FindParameter(cutoff.InputCurveDefinitions[1].CutValueParameterNumber[1]).NumericValue));
        Assert.Equal(6, cutoff.TotalNetHThickness[1]);
        Assert.False(cutoff.CalculatingSensitivity);
    }

    [Fact]
    public void AStudyIsSavedToAFileAndLoadedBack()
    {
        var study = NewStudy();
        Assert.True(study.CalculateResults(false));
        string file = Path.Combine(folder, "study.csv");

        service.SaveToFile(study, file);
        var loaded = service.LoadFromFile(file);

        // The loaded study refers to the same open well object, not to a copy.
        Assert.Same(well, loaded.Wells.Single());
        Assert.Equal("PHI Cut Res/Pay", loaded.CutoffParameter.Name);
        Assert.Equal(0.2f, loaded.CutoffStopValue);
        Assert.Equal(new[] { "All Zones", "A", "All Zones" }, loaded.CutoffOutputParameters.Select(o => o.ZoneName));
        Assert.Equal(new float[] { 6, 3 }, Values(loaded, "Net Res"));
        // After the load, LoadOrCreate hands back the study that was just loaded.
        Assert.Same(loaded, service.LoadOrCreate());
    }

    /// <summary>A file that holds something other than a study: a table of values.</summary>
    [Fact]
    public void AFileThatHoldsNoStudyIsRefusedAsItIsRead()
    {
        string file = Path.Combine(folder, "table.csv");
        // The file is a binary-serialised Hashtable, which LoadFromFile is expected to reject with
        // a SerializationException.
        using (var stream = File.Create(file))
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new System.Collections.Hashtable { { "CutoffStartValue", 0.1f } });

        Assert.Throws<System.Runtime.Serialization.SerializationException>(() => service.LoadFromFile(file));
    }

    [Fact]
    public void AStudyKeptInTheDatabaseIsDroppedFromTheServiceWhenTheDatabaseCloses()
    {
        var study = NewStudy();
        study.CutoffStartValue = 0.05f;
        study.SaveToDB();
        // A separate service instance reads the study back from the database and then returns that
        // same object until the database is closed and reconnected.
        var kept = new CutoffSensitivityService();
        var first = kept.LoadOrCreate();
        Assert.Equal(0.05f, first.CutoffStartValue);
        Assert.Same(first, kept.LoadOrCreate());

        database.Close(false);
        Assert.True(database.Connect());

        Assert.NotSame(first, kept.LoadOrCreate());
    }

    [Fact]
    public void AWellThatClosesLeavesTheStudy()
    {
        var study = NewStudy();

        // Closing the well removes it from the study's well list.
        Assert.True(well.Close());

        Assert.Empty(study.Wells);
    }

    [Fact]
    public void AStudyWithoutCutoffStepsIsInvalidAndDoesNotRun()
    {
        var study = service.Create();
        study.Wells.SetWells(new[] { well });
        study.CutoffParameter = study.GetCutoffParameters().First();
        // No step is set and the stop is below the start, so IsValid reports both errors in this
        // order and CalculateResults refuses to run.
        study.CutoffStartValue = 0.3f;
        study.CutoffStopValue = 0.2f;

        System.Collections.Generic.IEnumerable<string> errors;
        Assert.False(study.IsValid(out errors));
        Assert.Equal(new[] { "Please select a cutoff step.", "Please change the cutoff stop value to be more than the start value." }, errors);
        Assert.False(study.CalculateResults(false));
    }
}
