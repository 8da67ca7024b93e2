using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using Xunit;

public class ZoneParameterTests
{
    [Fact]
    public void AnUpdatedModeKeepsItsFrequencyVdlMethodInTheZone()
    {
        var zone = new ZoneParameter("Z1");
        zone.ZoneParameters.Add(new ModeParameter("Monopole"));

        zone.UpdateZoneModeParameter(new ModeParameter("Monopole") { FrequencyVDL = true, FrequencyVDLMethod = "Wavelet" });

        Assert.Equal("Wavelet", zone.ModeParameterForThisZone("Monopole").FrequencyVDLMethod);
    }
}
