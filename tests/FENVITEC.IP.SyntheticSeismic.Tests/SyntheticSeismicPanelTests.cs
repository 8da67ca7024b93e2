/*
 * Drives the synthetic seismic Windows Forms panels on a real well. The time curve form runs on a
 * click and stores its settings in the well when closed, and the scenario panel validates curve
 * units. The wavelet tab draws a Ricker and rejects a bad frequency, and the vertical TVD dialog
 * writes TVD and TVDSS. Each test gets a fresh file database with well S-1, its MAIN set of 101
 * samples from 1000 m and the package services, all removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.SyntheticSeismic.Management;
using FENVITEC.IP.SyntheticSeismic.UI;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using Steema.TeeChart;
using Xunit;

// The panels run on the active well of a folder database, 1000 m to 1100 m every metre, with the
// services of the module's package file, as the program's package manager registers them.
public class SyntheticSeismicPanelTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "seismic064-" + Guid.NewGuid().ToString("N"));
    private readonly IDatabase database;
    private readonly IWell well;
    private readonly ICurveSet main;

    public SyntheticSeismicPanelTests()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        string error;
        Assert.True(connection.CreateDatabase(out error), error);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        well = database.NewWell("S-1", true);
        main = well.NewCurveSet("MAIN", 1000, 1100, 1);
        main.DepthCurve.CurveType = "Depth";
        new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, folder);
    }

    public void Dispose()
    {
        database.Close(false);
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Sets the curve type along with the units and fills sample i with value at that sample's
    /// depth; depth =&gt; depth gives 1000 to 1100.
    /// </summary>
    private ICurve NewCurve(string name, string units, string curveType, Func<double, double> value)
    {
        var curve = main.NewCurve(name);
        curve.Units = units;
        curve.CurveType = curveType;
        for (int i = 0; i < main.NumberOfDepthSamples; i++)
            curve.SetValue(value(main.DepthCurve.Value(i)), i);
        return curve;
    }

    /// <summary>
    /// Searches all nested controls; Single throws if the name is absent or used twice.
    /// </summary>
    private static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Pumps the message loop with Application.DoEvents until done is true or 30 s pass, then
    /// asserts done, so a timeout fails the test instead of hanging.
    /// </summary>
    private static void WaitFor(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed < TimeSpan.FromSeconds(30))
            Application.DoEvents();
        Assert.True(done());
    }

    [Fact]
    public void TheGenerateTimeCurvePanelRunsAndKeepsItsSettingsInTheWell()
    {
        var sonic = NewCurve("DT", "us/m", "Sonic", depth => 400);
        // The TVD curve that the Create vertical TVD dialog makes: the lists offer no set's depth curve.
        var tvd = NewCurve("TVD", "m", "Depth", depth => depth);
        var form = new GenerateTimeCurveForm();
        form.Show();
        // The panel is a direct child of the form, and the title carries the well name S-1.
        var panel = form.Controls.OfType<GenerateTimeCurveControl>().Single();
        Assert.Equal("Create time curve - S-1", form.Text);
        panel.SetParameters(new GenerateTimeCurveParameters
        {
            InputSonicOrVelocityCurveNo = sonic.ID,
            InputSonicOrVelocityCurveType = InputCurveType.Sonic,
            InputSonicOrVelocityCurveUnits = "us/m",
            TvdDepthCurveNo = tvd.ID,
            OutputTimeUnits = "s",
            OutputOneWayTimeCurveName = "OWT",
            OutputTwoWayTimeCurveName = "TWT",
            OwtOutputCurveSet = "MAIN",
            TwtOutputCurveSet = "MAIN",
            CheckshotPairs = new List<UnitlessDepthTimePair> { new UnitlessDepthTimePair(1000, 400), new UnitlessDepthTimePair(1100, 440) },
            CheckshotTimeUnits = "ms",
            CheckshotDepthUnits = "m",
            CheckshotDepthReferenceCurveNo = tvd.ID
        });

        Find<Button>(panel, "buttonRun").PerformClick();
        // Waits for the TWT curve to exist and for the panel to allow closing before its values
        // are checked.
        WaitFor(() => well.FindCurve("TWT") != null && panel.CanClose());

        Assert.True(panel.IsValid);
        // The same sum as in the logic tests: 2 × (400 ms + 10 m × 0.4 ms/m) = 0.808 s at 1010 m.
        Assert.Equal(0.808, well.FindCurve("TWT").Value(10), 4);
        form.Close();
        // Closing the form is expected to store the run's parameters in the well's settings under
        // the name Auto_Save.
        var saved = SyntheticSeismicFormSettings.GetFormSettingsForWell(well).GenerateTimeCurveFormSettings.Single();
        Assert.Equal("Auto_Save", saved.Name);
        Assert.Equal(sonic.ID, saved.InputSonicOrVelocityCurveNo);
    }

    [Fact]
    public void TheScenarioPanelTakesAScenarioAndRejectsUnitsThatDoNotSuitItsCurves()
    {
        var vp = NewCurve("VP", "m/s", "Velocity", depth => 2500);
        var vs = NewCurve("VS", "m/s", "Velocity", depth => 1200);
        var rho = NewCurve("RHOB", "g/cm3", "Density", depth => 2.3);
        using (var form = new Form())
        {
            var panel = new SyntheticSeismogramCurvesControl { WorkingWell = SyntheticSeismicManager.Instance.GetWell(well) };
            form.Controls.Add(panel);
            form.Show();
            // The three curve lists are filled from the well before the scenario is set, and the
            // curve IDs are expected back from GetParameters.
            foreach (var combo in new[] { "comboBoxPCurve", "comboBoxSCurve", "comboBoxDensityCurve" })
                Find<CurveComboBox>(panel, combo).Populate(well);
            var scenario = new SyntheticSeismogramScenarioParameters
            {
                IsIncluded = true, ScenarioName = "In situ",
                PCurveType = InputCurveType.Velocity, PCurveNumber = vp.ID, PCurveUnits = "m/s",
                SCurveType = InputCurveType.Velocity, SCurveNumber = vs.ID, SCurveUnits = "m/s",
                DensityCurveNumber = rho.ID, DensityCurveUnits = "g/cm3",
                OutputSetSuffix = "Situ", OutputSetName = "SYN", GatherCurveName = "GATHER"
            };
            panel.SetParameters(scenario);
            panel.ShouldValidate = true;
            panel.ValidateControl();

            Assert.True(panel.IsValid);
            var taken = panel.GetParameters();
            Assert.Equal(new[] { vp.ID, vs.ID, rho.ID }, new[] { taken.PCurveNumber, taken.SCurveNumber, taken.DensityCurveNumber });
            Assert.Equal(InputCurveType.Velocity, taken.PCurveType);

            // us/ft is a slowness unit, not a density one; IsValid turns false without another
            // ValidateControl call.
            Find<ComboBox>(panel, "comboBoxDensityUnits").Text = "us/ft";
            Assert.False(panel.IsValid);
        }
    }

    [Fact]
    public void TheWaveletTabBuildsARickerWaveletAndItsChartDrawsIt()
    {
        using (var form = new Form())
        {
            var tab = new WaveletTabControl();
            form.Controls.Add(tab);
            form.Show();
            tab.SetParameters(new WaveletParameters { WaveletType = WaveletTypeName.Ricker, RickerFrequencyInHz = 30, RickerSampleRateInMsec = 2 });

            Assert.True(tab.IsValid);
            var chart = Find<WaveletChartControl>(tab, "waveletChartRicker").Controls.OfType<TChart>().Single();
            var series = chart.Series[0];
            // The point with the largest amplitude, 1, sits at time 0, as in the zero-phase
            // wavelet of the logic tests.
            Assert.Equal(0, series.XValues[series.YValues.ToList().IndexOf(series.YValues.Max())], 6);
            Assert.Equal(1, series.YValues.Max(), 6);

            // The frequency box is reached as a field; non-numeric text gives one Frequency error
            // from GetParameters.
            tab.textBoxRickerFrequency.Text = "thirty";
            var errors = new List<ValidationError<WaveletErrorElement>>();
            tab.GetParameters(errors);
            Assert.Equal(WaveletErrorElement.Frequency, errors.Single().ErrorDescriptor);
            Assert.False(tab.IsValid);
        }
    }

    [Fact]
    public void TheCreateVerticalTvdDialogWritesTvdAndTvdssFromTheReferenceHeight()
    {
        using (var dialog = new CreateVerticalTvdForm(well))
        {
            dialog.Show();
            Find<TextBox>(dialog, "referenceHeightBox").Text = "25";
            Find<Button>(dialog, "createCurvesButton").PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
        // MAIN sample 10 is at 1010 m. A vertical well keeps TVD equal to that depth, and TVDSS
        // subtracts the 25 m reference height, giving 985.
        Assert.Equal(1010, well.FindCurve("TVD").Value(10), 6);
        Assert.Equal(985, well.FindCurve("TVDSS").Value(10), 6);
        Assert.Equal("Depth", well.FindCurve("TVDSS").CurveType);
    }
}
