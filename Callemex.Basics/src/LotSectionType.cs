namespace Callemex
{
    /// <summary>
    /// Specifies the lot or section type.
    /// </summary>
    public enum LotSectionType
    {
        /// <summary>
        /// Lot.
        /// </summary>
        Lot,

        /// <summary>
        /// Section.
        /// </summary>
        Section,
    }
}
