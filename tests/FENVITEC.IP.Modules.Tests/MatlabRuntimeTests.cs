/*
 * Loads the MATLAB runtime wrapper from the test's output folder and calls a method it lacks,
 * which must leave a null result. The next call must still succeed and return its own one-element
 * array.
 */
using System;
using System.IO;
using FENVITEC.IP.Modules.Waveforms;
using Xunit;

public class MatlabRuntimeTests
{
    [Fact]
    public void ACallToAMethodTheRuntimeLacksLeavesTheNextCallItsResult()
    {
        var runtime = new MCRIntf(true, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modules", "Waveforms", "x64", "MLWaveformInterface.dll"));
        Assert.True(runtime.IsMCR);

        runtime.ExecuteMethod("OnNoSuchEvent", null, new string[0], new object[0], out object missing);
        Assert.Null(missing);

        Assert.True(runtime.ExecuteMethod("OnDeletePreviews", null, new[] { "Int32" }, new object[] { 1 }, out object result));
        Assert.Single((Array)result);
    }
}
