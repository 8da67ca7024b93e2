using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.UserApps;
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
    public void TheSessionOpensAsAModuleUserProgramAndItsMatlabNumericsReachTheRuntime()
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
    /// Makes a well in a new database in the folder given, runs the Acoustic Waveforms user
    /// program over it through the program's user-application runner, and writes the titles of
    /// the windows it opened.
    /// </summary>
    public static int Main(string[] args)
    {
        string folder = args.Last(), profile = Path.Combine(folder, "profile"), tools = Path.Combine(profile, "AcousticWaveforms", "Tools");
        Directory.CreateDirectory(tools);
        foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcousticWaveforms", "Tools")))
            File.Copy(file, Path.Combine(tools, Path.GetFileName(file)));
        var api = new FenleVexAPI();
        FENVITEC.IP.Services.Services.Instance.AddService<IFilePath>(new FilePath(profile));
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        connection.CreateDatabase(out _);
        var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        database.Connect();
        var well = database.NewWell("W1", true);
        well.NewCurveSet("MAIN", 1000, 1010, 1).NewCurve("DTC");

        string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modules", "Waveforms", "FENVITEC.IP.Modules.dll");
        new UserApp(new UserAppInfo { Name = "Acoustic Waveforms", Path = program, IsModule = true }).Run(well, null);
        foreach (var window in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
        {
            Console.WriteLine(window.Text);
            window.Close();
        }
        database.Close(false);
        return 0;
    }
}
