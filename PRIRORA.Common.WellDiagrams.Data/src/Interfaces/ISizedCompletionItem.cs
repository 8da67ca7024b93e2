namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Interface representing a sized completion item.
    /// </summary>
    public interface ISizedCompletionItem : IDiameteredCompletionItem
    {
        /// <summary>
        /// Gets or sets the inside diameter of the section.
        /// </summary>
        /// <value>
        /// The inside diameter.
        /// </value>
        double InsideDiameter { get; set; }

        /// <summary>
        /// Gets the thickness of the section.
        /// </summary>
        /// <value>
        /// The thickness.
        /// </value>
        double Thickness { get; }

        /// <summary>
        /// Gets or sets the grade.
        /// </summary>
        /// <value>
        /// The grade.
        /// </value>
        string Grade { get; set; }
    }
}
