namespace Callemex.Segy.SegyGatherFiles
{
    /// <summary>
    /// Hold offset value and disk location.
    /// </summary>
    public class Offset
    {
        /// <summary>
        /// Gets or sets the offset value.
        /// </summary>
        /// <value>
        /// The offset value.
        /// </value>
        public double OffsetValue { get; set; }

        /// <summary>
        /// Gets or sets the disk offset.
        /// </summary>
        /// <value>
        /// The disk offset.
        /// </value>
        public long DiskOffset { get; set; }
    }
}
