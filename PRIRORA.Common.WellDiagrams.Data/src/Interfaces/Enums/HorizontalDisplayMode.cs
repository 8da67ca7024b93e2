namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums
{
    /// <summary>
    /// Chooses a full-width or a narrow horizontal layout.
    /// </summary>
    public enum HorizontalDisplayMode
    {
        Full,
        Narrow,
        /// <summary>The diagram spread over twice the track width.</summary>
        Cluster
    }
}
