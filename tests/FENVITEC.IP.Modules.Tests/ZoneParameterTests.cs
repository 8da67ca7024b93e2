/*
 * Two checks that a zone's Monopole mode parameter ends up with the FrequencyVDLMethod "Wavelet".
 * One replaces the whole stored mode through UpdateZoneModeParameter. The other applies the
 * difference between an original and an edited zone.
 */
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

    [Fact]
    public void ADiffUpdateAppliesAFrequencyVdlMethodSetFromNone()
    {
        var zone = new ZoneParameter("Z1");
        zone.ZoneParameters.Add(new ModeParameter("Monopole"));
        var original = new ZoneParameter("Z1");
        original.ZoneParameters.Add(new ModeParameter("Monopole"));
        var edited = new ZoneParameter("Z1");
        edited.ZoneParameters.Add(new ModeParameter("Monopole") { FrequencyVDLMethod = "Wavelet" });

        // Original and edited differ only in the method, which the original never sets, so only
        // the diff can carry "Wavelet" into the zone.
        zone.DiffUpdateZoneParameters(original, edited);

        Assert.Equal("Wavelet", zone.ModeParameterForThisZone("Monopole").FrequencyVDLMethod);
    }
}
