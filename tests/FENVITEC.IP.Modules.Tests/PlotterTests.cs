using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Modules.Waveforms;
using FENVITEC.IP.Modules.Waveforms.Classes;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using Xunit;

public class PlotterTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "plotter097-" + Guid.NewGuid().ToString("N"));
    private IDatabase database;

    public void Dispose()
    {
        database?.Close(false);
        // The MatlabInterface turned the MATLAB log on in this folder; it is turned off so that no
        // later test of this process writes there once the folder is gone.
        MLLogging.Enabled = false;
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    [Fact]
    public void TheFirstBreakPlotShadesEachWaveOverTheAmplitudesOfItsMidDepthRow()
    {
        var well = TestDatabase.NewWell(folder, out database);
        var set = well.NewCurveSet("MAIN", 1000, 1010, 1);
        var wave = set.NewArrayCurve("WAVE", 4, 1, false);
        // The top and bottom rows are at depth indexes 0 and 10, so the row read is index 5.
        for (int i = 0; i < set.NumberOfDepthSamples; i++)
            wave.SetXValues(i, 1, i == 5 ? new[] { -0.4, 0.1, 0.6, 0.2 } : new[] { -2.0, 1, 3, 2 });

        var tool = new DefinedTool();
        var mode = new ModeSettings(well, "Monopole", "", 1, "", "");
        mode.ReceiverCurves[0] = "WAVE";
        tool.Modes.Add(mode);
        var session = new Session(tool, well) { MostRecentActiveTab = "Monopole" };
        Plotter.Instance.Plot(session, Plotter.PlotType.FirstBreak, new MatlabInterface(true));

        var vdl = Plotter.Instance.Plots.Keys.Last().Tracks.Single(t => t.TrackTitle == "Wave 1").GetVDLSettings();
        Assert.Equal(-0.4f, vdl.DataRangeLowValue, 5);
        Assert.Equal(0.6f, vdl.DataRangeHighValue, 5);
    }

    [Fact]
    public void TheAnisotropyTrackKeepsTheEnergyOutputOnItsOwnScale()
    {
        var well = TestDatabase.NewWell(folder, out database);
        var set = well.NewCurveSet("MAIN", 1000, 1010, 1);
        var energy = set.NewCurve("AnisoEnergy");
        var aniso = set.NewCurve("Aniso");

        // The plotter reuses one scale object: 0..1 for the energy output, then 0..50 for the other.
        var tool = new DefinedTool { PrimaryOutputCurves = "AnisoEnergy;Aniso" };
        Plotter.Instance.Plot(new Session(tool, well), Plotter.PlotType.Anisotropy, new MatlabInterface(true));

        // The 2 inch track is 192 pixels wide: its middle is the middle of each curve's scale.
        var track = (FENVITEC.IP.Kernel.LogPlot.Track)Plotter.Instance.Plots.Keys.Last().Tracks.Single(t => t.TrackTitle == "Anisotropy");
        Assert.Equal(0.5, track.PixelValueToScale(96, energy), 6);
        Assert.Equal(25, track.PixelValueToScale(96, aniso), 6);
    }
}
