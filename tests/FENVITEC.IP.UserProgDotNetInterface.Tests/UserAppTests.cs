/*
 * Runs a user program from start to finish. IPLink is the program: once the host has passed it
 * curve numbers, parameters, a sample range and a proxy, its Run reads the input curve and writes
 * the output through that proxy. The test builds a file-based database with one well, a six-sample
 * GR curve and two zones. It copies this test assembly in as UserProgram.dll beside a Parameters
 * file, and then lets UserApp load the program and run it over each zone.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.UserApps;
using FENVITEC.IP.UserProgDotNetInterface;
using Xunit;

/// <summary>A user's program: OUT = IN * Scale + the zone's number, over the zone's samples.</summary>
public class IPLink : IUserProgram
{
    private IIntPet ip;
    private int[] inputs, outputs;
    private float[] parameters;
    /// <summary>
    /// top and bottom are sample indexes, both included in Run's loop. zone is the zone number the
    /// host passes in.
    /// </summary>
    private int top, bottom, zone;

    public void SetupParameters(int[] cnIn, int[] cnOut, float[] parIn, string[] txtParIn, bool[] flagIn, int stIndex, int spIndex, int zoneNum,
        int totZones, int[] axIn, int[] ayIn, int[] axOut, int[] ayOut, int[] paramCrvIn)
    {
        inputs = cnIn; outputs = cnOut; parameters = parIn; top = stIndex; bottom = spIndex; zone = zoneNum;
    }

    public void ResetZoneParameters(float[] parIn, string[] txtParIn, bool[] flagIn, int[] paramCrvIn, int stIndex, int spIndex, int zoneNum)
    {
        parameters = parIn; top = stIndex; bottom = spIndex; zone = zoneNum;
    }

    public void SetupIPProxy(IIntPet proxy) => ip = proxy;

    public void Run()
    {
        for (int i = top; i <= bottom; i++)
            ip.SetCurveData(outputs[0], i, ip.GetCurveData(inputs[0], i) * parameters[0] + zone);
        // Text slot 3 of the output curve is what the test later reads back as the curve's
        // Comments.
        ip.SetCurveText(outputs[0], 3, ip.GetUnit(inputs[0]).DisplayName + " scaled");
    }
}

public class UserAppTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "userapp069-" + Guid.NewGuid().ToString("N"));

    public void Dispose() => Directory.Delete(folder, true);

    /// <summary>
    /// Pads a section to count rows with empty " ,  , " rows. For example, Padded(3, "IN , Input ,
    /// GR") gives that row followed by two empty ones, and Padded(3) gives three empty rows.
    /// </summary>
    private static string Padded(int count, params string[] lines) => string.Join("\n", lines.Concat(Enumerable.Repeat(" ,  , ", count - lines.Length)));

    [Fact]
    public void AUserProgramRunsOverEachZoneOfTheWellThroughTheLoaderAndTheHost()
    {
        var api = new FenleVexAPI();
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        Assert.True(connection.CreateDatabase(out var error), error);
        var database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        Assert.True(database.Connect());
        var well = database.NewWell("W1");
        var gr = well.NewCurveSet("MAIN", 1000, 1005, 1).NewCurve("GR");
        gr.Units = "ohm.m";
        for (int i = 0; i < 6; i++)
            gr.SetValue(10 * (i + 1), i);
        var zones = well.ZoneSetManager.CreateZoneSet("Beds", ZoneSet.Zones);
        zones.AddZone(1003, 1005, "Lower");
        zones.AddZone(1000, 1002, "Upper");

        // The program's folder: its assembly and the Parameters file that describes it.
        string appFolder = Path.Combine(folder, "Scaler");
        Directory.CreateDirectory(appFolder);
        string program = Path.Combine(appFolder, "UserProgram.dll");
        File.Copy(typeof(IPLink).Assembly.Location, program);
        // The file lists header lines, then the input section, the parameter section and two more
        // sections, each padded to three rows. These are followed by the Zones and Parameters
        // markers, the output section, and the closing section markers.
        File.WriteAllText(Path.Combine(appFolder, UserApp.ParametersFileName), string.Join("\n",
            "~V9", "useZones=true", "Compiler=VB", "3 , 2",
            Padded(3, "IN , Input , GR"),
            Padded(3, "Scale , Scale , 2 ,  ,  , Parameters , 2"), Padded(3), Padded(3),
            "Zones", "Parameters",
            Padded(3, "OUT , Output , GRX , ohm.m ,  ,  ,  ,  ,  , False , 1 , 1"),
            "$Tracks", "$Curves", "$Shade", "$XPlots"));

        var app = new UserApp(new UserAppInfo { Name = "Scaler", Path = program });
        app.set_InCrvName(1, "GR");
        // Setting the first parameter to 3 replaces the default of 2 written in the Parameters
        // file.
        app.ReadParaSet(new StringReader("Par 1=3"));
        app.Run(well, zones);

        var grx = well.FindCurve("GRX");
        // The curve runs from 1000 to 1005 in steps of 1, giving six samples valued 10 to 60.
        // Upper gets 10×3+1 = 31, and Lower gets 40×3+2 = 122, so Upper has zone number 1 even
        // though it was added second.
        Assert.Equal(new double[] { 31, 61, 91, 122, 152, 182 }, Enumerable.Range(0, 6).Select(i => grx.Value(i)));
        Assert.Equal("ohm.m", grx.Units);
        Assert.Equal("ohm.m scaled", grx.Comments);
        database.Close(false);
    }
}
