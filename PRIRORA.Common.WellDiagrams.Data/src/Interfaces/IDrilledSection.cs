namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Interface representing a drilled hole section.
    /// </summary>
    public interface IDrilledSection : IDiameteredCompletionItem
    {
        /// <summary>
        /// Marks a hole section as guessed rather than measured.
        /// </summary>
        bool Guessed { get; set; }
    }
}
