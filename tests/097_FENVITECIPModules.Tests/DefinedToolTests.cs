using FENVITEC.IP.Modules.Waveforms.Tools;
using Xunit;

public class DefinedToolTests
{
    [Fact]
    public void AnInputSetChangeMovesCurveShiftsAndKeepsNumericOnes()
    {
        var tool = new DefinedTool();
        var mode = new ModeSettings(null, "Monopole", "", 2, "", "");
        mode.ReceiverCurves[0] = "RX1";
        mode.TimeShifts[0] = "1.5";
        mode.GainShifts[1] = "MAIN:GAIN2";
        tool.Modes.Add(mode);

        tool.ChangeInputSet("RUN2");

        Assert.Equal("RUN2:RX1", mode.ReceiverCurves[0]);
        Assert.Equal("1.5", mode.TimeShifts[0]);
        Assert.Equal("0", mode.GainShifts[0]);
        Assert.Equal("RUN2:GAIN2", mode.GainShifts[1]);
    }
}
