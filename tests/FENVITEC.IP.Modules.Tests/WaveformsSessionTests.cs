using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using FENVITEC.IP.UI.ViewManager;
using Xunit;

public class WaveformsSessionTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "waveforms097-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    [Fact]
    public void TheModulesMenuEntryOpensTheSessionOnTheActiveWellAndItsMatlabNumericsReachTheRuntime()
    {
        // The module finds the MATLAB runtime's wrapper beside the running program, so the session
        // runs in a program of its own (this assembly), started as FenleVex is with -MatlabDLL.
        var start = new ProcessStartInfo("mono", "\"" + typeof(WaveformsSessionTests).Assembly.Location + "\" -MatlabDLL \"" + folder + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var session = Process.Start(start))
        {
            string output = session.StandardOutput.ReadToEnd();
            Assert.True(session.WaitForExit(60000));
            Assert.True(session.ExitCode == 0, output);
            Assert.Contains("Waveform Processing - W1", output);
        }
        string log = File.ReadAllText(Path.Combine(folder, "profile", "Logging", "MatlabLog.txt"));
        Assert.Contains("IPEvents instance created ok", log);
        Assert.Contains("OnInitialize found", log);
    }

    /// <summary>
    /// Makes the active well of a new database in the folder given, starts Modules > Acoustic
    /// Waveforms from the module's package file through the view manager, and writes the titles
    /// of the windows it opened.
    /// </summary>
    public static int Main(string[] args)
    {
        string folder = args.Last(), profile = Path.Combine(folder, "profile"), tools = Path.Combine(profile, "AcousticWaveforms", "Tools");
        Directory.CreateDirectory(tools);
        foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcousticWaveforms", "Tools")))
            File.Copy(file, Path.Combine(tools, Path.GetFileName(file)));
        var api = new FenleVexAPI(profile);
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        connection.CreateDatabase(out _);
        var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        database.Connect();
        var well = database.NewWell("W1", true);
        well.NewCurveSet("MAIN", 1000, 1010, 1).NewCurve("DTC");

        var packages = api.GetServiceThrowIfMissing<IPackageManager>();
        packages.UIReady();
        var module = packages.Modules.Single(m => m.Name == "AcousticWaveforms");
        ViewManager.StartForm(module.FormTypeName, module.EntryMethod);
        foreach (var window in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
        {
            Console.WriteLine(window.Text);
            window.Close();
        }
        database.Close(false);
        return 0;
    }
}
