/*
 * Chooses whether flow rate values come from the flow rate curve or the volume curve.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    public enum FlowRateValueSources
    {
        FlowRateCurve,
        VolumeCurve
    }
}
