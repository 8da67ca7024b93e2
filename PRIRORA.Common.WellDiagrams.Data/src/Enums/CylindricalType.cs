namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
    /// <summary>
    /// The member values may be stored or compared, so new types go at the end.
    /// </summary>
    public enum CylindricalType
    {
        /// <summary>
        /// The unknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The casing
        /// </summary>
        Casing,
        /// <summary>
        /// The liner
        /// </summary>
        Liner,
        /// <summary>
        /// The sliding sleeve
        /// </summary>
        SlidingSleeve,
        /// <summary>
        /// The tubing
        /// </summary>
        Tubing,
    }
}
