namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
    /// <summary>
    /// Enum that defines how we should view points and it's colour.
    /// </summary>
    public enum TernaryPlotPointColourMode
    {
        /// <summary>
        /// Points are coloured either by well or by zone.
        /// </summary>
        Well,
        Zone
    }
}
