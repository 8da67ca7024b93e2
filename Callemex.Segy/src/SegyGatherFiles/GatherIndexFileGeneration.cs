namespace Callemex.Segy.SegyGatherFiles
{
    /// <summary>
    ///     Class to hold the results of an index generation attempt
    /// </summary>
    public class GatherIndexFileGeneration
    {
        /// <summary>
        /// Gets or sets the gather index file.
        /// </summary>
        /// <value>
        /// The gather index file.
        /// </value>
        public GatherIndexFile GatherIndexFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GatherIndexFileGeneration"/> is success.
        /// </summary>
        /// <value>
        ///   <c>true</c> if success; otherwise, <c>false</c>.
        /// </value>
        public bool Success { get; set; }
    }
}
