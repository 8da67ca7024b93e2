namespace FENVITEC.IP.Charting.MiniPlots
{
    /// <summary>
    /// Defines the types of aggregated interval markers.
    /// </summary>
    public enum IntervalMarker
    {
        None,
        Tick,
        Line
    }
}
