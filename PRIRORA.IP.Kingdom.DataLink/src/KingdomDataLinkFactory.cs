using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink
{
    /// <summary>
    /// Kingdom Data Link Factory
    /// </summary>
    internal class KingdomDataLinkFactory : IKingdomDataLinkFactory
    {
        /// <summary>
        /// Creates the data link
        /// </summary>
        /// <returns>The Kingdom Data Link</returns>
        public IKingdomDataLink CreateDataLink()
        {
            // Each call returns a new data link, so callers never share one instance.
            return new KingdomDataLink();
        }
    }
}
