using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;

// A well of the folder database, 1000 m to 1100 m every metre, of two layers meeting at 1050 m;
// the services come from the module's package file, as the program's package manager registers them.
public sealed class SeismicWell : IDisposable
{
    public const double Interface = 1050;

    private readonly string folder = Path.Combine(Path.GetTempPath(), "seismic063-" + Guid.NewGuid().ToString("N"));

    public SeismicWell()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        string error;
        if (!connection.CreateDatabase(out error))
            throw new InvalidOperationException(error);
        Database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Database.Connect();
        Well = Database.NewWell("S-1");
        Main = Well.NewCurveSet("MAIN", 1000, 1100, 1);
        Main.DepthCurve.CurveType = "Depth";
        new PackageManager().Initialize(AppDomain.CurrentDomain.BaseDirectory, folder);
    }

    public IDatabase Database { get; private set; }

    public IWell Well { get; private set; }

    public ICurveSet Main { get; private set; }

    public string Folder
    {
        get { return folder; }
    }

    /// <summary>A curve of the main set whose value at each depth is value(depth).</summary>
    public ICurve NewCurve(string name, string units, Func<double, double> value)
    {
        var curve = Main.NewCurve(name);
        curve.Units = units;
        for (int i = 0; i < Main.NumberOfDepthSamples; i++)
            curve.SetValue(value(Main.DepthCurve.Value(i)), i);
        return curve;
    }

    /// <summary>The layers: upper Vp 2500 m/s, Vs 1200 m/s, 2.3 g/cm3; lower 3000 m/s, 1500 m/s, 2.4 g/cm3.</summary>
    public static double Layer(double depth, double upper, double lower)
    {
        return depth < Interface ? upper : lower;
    }

    public void Dispose()
    {
        Database.Close(false);
        Directory.Delete(folder, true);
    }
}
