/*
 * Where a volume value can come from: the volume curve, the flow rate curve, or a model value.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    public enum VolumeValueSources
    {
        VolumeCurve,
        FlowRateCurve,
        ModelValue
    }
}
