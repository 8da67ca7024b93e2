/*
 * Modes that IWellQueries.BeginCachedOperations and EndCachedOperations take to open and close a
 * cached session.
 */
namespace PRIRORA.IP.Kingdom.DataLink.Caching
{
    public enum CacheMode
    {
        WellLoad,
        WellReload,
        WellClose
    }
}
