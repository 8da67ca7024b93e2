namespace Callemex
{
    /// <summary>
    /// Specific constants used for method names.
    /// </summary>
    public static class KingdomDataServiceConstants
    {
        /// <summary>
        /// RawGrid's GetPartialGrid.
        /// </summary>
        public const string GetPartialGrid = "GetPartialGrid";

        /// <summary>
        /// Max chunk size to compute the number of rows per chunk.
        /// </summary>
        public const int KingdomDataServiceChunkSize = 12500000;

        /// <summary>
        /// Max to be transmitted for formation top picks.
        /// </summary>
        public const int KdsTransmitFormationTopPicks = 1000000;

        /// <summary>
        /// Default max chunk that KDS can read.
        /// </summary>
        public const int DefaultMaxChunkSize = 1000;
    }
}
