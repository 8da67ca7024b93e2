namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Type of mean.
    /// </summary>
    public enum MeanMethod
    {
        /// <summary>
        /// Arithmetic mean.
        /// </summary>
        Arithmetic,
        /// <summary>
        /// Geometric mean.
        /// </summary>
        Geometric,
        /// <summary>
        /// Harmonic mean.
        /// </summary>
        Harmonic
    }
}
