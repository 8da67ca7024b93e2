namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Where a slot's contents sit in the file, with hashes of the cached and persisted contents.
    /// </summary>
    public interface ISlot
    {
        /// <summary>
        /// The position of the slot in the file
        /// </summary>
        long Position { get; }

        /// <summary>
        /// The size of the slot's contents
        /// </summary>
        long Size { get; }

       /// <summary>
        /// The hash against the current slot's contents, not necessarily reflecting what is on disk 
        /// at a given moment in time
        /// </summary>
        byte[] CachedHash { get; }

        /// <summary>
        /// The hash against what is persisted on disk
        /// </summary>
        byte[] PersistedHash { get; }

    }
}
