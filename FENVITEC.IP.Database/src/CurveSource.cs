namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Represents the source of a curve.
    /// </summary>
    public enum CurveSource
    {
        /// <summary>
        /// The curve's source is unknown. It could be that this curve has been loaded from
        /// an existing well source. It could also be that the curve's source is either from
        /// a curve loaded from an existing well source or an existing file source (e.g., LAS 
        /// or LIS).
        /// </summary>
        Unknown,

        /// <summary>
        /// The curve was loaded from an existing well source.
        /// </summary>
        LoadedFromFile,

        /// <summary>
        /// The curve was created from within the current session.
        /// </summary>
        CreatedInCurrentSession
    }
}
