namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// Classifies a point for info display; Unknown (0) is the default.
    /// </summary>
    public enum TernaryPointInfoType
    {
        /// <summary>
        /// No point info.
        /// </summary>
        Unknown = 0, 

        /// <summary>
        /// Plot data.
        /// </summary>
        Plotted = 1, 

        /// <summary>
        /// Discriminated data.
        /// </summary>
        Discriminated = 2, 

        /// <summary>
        /// Outlier data.
        /// </summary>
        Outlier = 3,

        /// <summary>
        /// Null data.
        /// </summary>
        Null = 4
    }
}
