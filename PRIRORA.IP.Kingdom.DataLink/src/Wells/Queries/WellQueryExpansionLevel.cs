/*
 * Ordered levels: CachedItem.IsValid compares them with <=, so declaration order matters.
 */
namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    public enum WellQueryExpansionLevel
    {
        None,
        ForGetSummaryInfo,
        ForGetWellInfo
    }
}
