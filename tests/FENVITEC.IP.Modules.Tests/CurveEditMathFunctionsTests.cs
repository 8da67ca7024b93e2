using System;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms.Classes;
using Xunit;

public class CurveEditMathFunctionsTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "curveedit097-" + Guid.NewGuid().ToString("N"));
    private IDatabase database;

    public void Dispose()
    {
        database?.Close(false);
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    [Fact]
    public void AnFsvdl2TroughIsFoundAgainstTheMaxOfTheWholeTrace()
    {
        var well = TestDatabase.NewWell(folder, out database);
        var set = well.NewCurveSet("MAIN", 1000, 1010, 1);
        var vdl = set.NewArrayCurve("FSVDL2", 10, 1, false);
        vdl.Attribute["wfStart"] = "40";
        vdl.Attribute["wfStop"] = "58";
        vdl.SetXValues(set.DepthCurve.GetIndex(1005), 1, new[] { 9.0, 9, 9, 6, 9, 9, 4, 7, 7, 7 });

        // Against the max of 9 the deepest trough, 4 at 52 us/ft, gives 5 and its neighbours 0 and
        // 2, so the refined trough lies at element 6.4, 0.8 us/ft past it.
        double trough = new CurveEditMathFunctions().FindVDLTroughInRange(vdl, 1005, new[] { 40.0, 58 });

        Assert.Equal(52.8, trough, 6);
    }
}
