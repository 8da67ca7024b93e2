namespace Callemex
{
    /// <summary>
    /// The mode to use for choosing appropriate formation tops alias.
    /// </summary>
    public enum FormationTopAliasMode
    {
        /// <summary>
        /// No alias mode.
        /// </summary>
        None = 0,

        /// <summary>
        /// Choose aliases by default
        /// </summary>
        UseAliases = 1,

        /// <summary>
        /// Choose formation tops picks based on author priority.
        /// </summary>
        UseAuthorPriority = 2
    }
}
