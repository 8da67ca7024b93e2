/*
 * Chooses how often a mini plot is drawn: once per screen, at a specified or a fixed interval, or
 * once per zone.
 */
namespace FENVITEC.IP.Charting.MiniPlots
{
    public enum DisplayInterval
    {
        OnePerScreen,
        SpecifiedInterval,
        OnePerZone,
        FixedInterval
    }
}
