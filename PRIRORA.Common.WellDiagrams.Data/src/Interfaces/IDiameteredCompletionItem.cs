namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Interface representing a completion item with an outside diameter.
    /// </summary>
    public interface IDiameteredCompletionItem : ICompletionItem
    {
        /// <summary>
        /// Gets or sets the outside diameter of the item.
        /// </summary>
        double OutsideDiameter { get; set; }
    }
}
