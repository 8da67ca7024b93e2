/*
 * Four choices for what to do when a write meets an existing item.
 */
namespace PRIRORA.IP.Kingdom.DataLink
{
    public enum ConflictHandlingStrategy
    {
        Skip,
        Overwrite,
        Rename,
        CreateNew
    }
}
