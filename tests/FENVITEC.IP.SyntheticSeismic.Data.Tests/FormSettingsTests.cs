/*
 * Saves a well that holds a time curve panel's settings to a file database, then reloads it
 * through a second database object and checks that the settings come back. Each test builds the
 * database in its own temporary folder, which Dispose removes. It loads the packages beside the
 * test assembly, with that folder as the profile path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using Xunit;

// The synthetic seismic panels keep their settings in each well through the program's well
// settings store, which the module's package file registers.
public class FormSettingsTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "seismic062-" + Guid.NewGuid().ToString("N"));
    private readonly FenleVexAPI api = new FenleVexAPI();
    private readonly IDatabaseConnection connection;

    public FormSettingsTests()
    {
        connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        string error;
        Assert.True(connection.CreateDatabase(out error), error);
        new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Each call makes a new IDatabase over the one connection and connects it; the test opens it
    /// twice and closes the first before the second.
    /// </summary>
    private IDatabase Open()
    {
        var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        return database;
    }

    [Fact]
    public void APanelsSavedSettingsComeBackWithTheWellAfterItIsSavedAndReopened()
    {
        var database = Open();
        var well = database.NewWell("S-1");
        well.NewCurveSet("MAIN", 1000, 1010, 1);
        var settings = SyntheticSeismicFormSettings.GetFormSettingsForWell(well);
        // Repeated calls for the same well object return one cached settings object.
        Assert.Same(settings, SyntheticSeismicFormSettings.GetFormSettingsForWell(well));
        settings.GenerateTimeCurveFormSettings.Add(new GenerateTimeCurveParameters
        {
            Name = "Auto_Save",
            OutputOneWayTimeCurveName = "OWT",
            CheckshotPairs = new List<UnitlessDepthTimePair> { new UnitlessDepthTimePair(1000, 400) }
        });
        bool ask = false;
        Assert.True(well.SaveDataToDB(ref ask));
        // The number the well got from saving is how the reopened database finds it.
        int number = well.DatabaseNumber;
        database.Close(false);

        var reopened = Open();
        // The well is loaded through the second database object, so these settings come from what
        // was saved.
        var loaded = SyntheticSeismicFormSettings.GetFormSettingsForWell(reopened.LoadWell(number));
        reopened.Close(false);

        var parameters = loaded.GenerateTimeCurveFormSettings.Single();
        Assert.Equal("OWT", parameters.OutputOneWayTimeCurveName);
        Assert.Equal(400, parameters.CheckshotPairs.Single().Time);
        // A list that nothing was added to comes back empty.
        Assert.Empty(loaded.SeismogramFormSettings);
    }
}
