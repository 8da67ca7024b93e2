using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Gives access to the slot table and the header hashes used to detect whether the file changed
    /// on disk.
    /// </summary>
    public interface ISlotFileWithHeader
    {
        IDictionary<int, ISlot> GetHeader();

        /// <summary>
        /// With some modern file systems, NTFS for example, the file system will 'optimise' the amount of disk space it uses 
        /// by deducing what the file size will be once flushed, and will therefore mean that the file size does not change
        /// when flushing cached data to disk. If, after flushing, we have updated data which needs to be written to the header 
        /// of the file, we will simply overwrite the old header in place - which would not update the CREATION or MODIFIED date
        /// of the file and cause bad things to happen for things that rely on that information. 
        /// 
        /// For this reason UpdateCachedHashForSlot allows clients to specify that the cache is stale
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="cachedHash"></param>
        void UpdateCachedHashForSlot(int slotId, byte[] cachedHash);

        IEnumerable<IHeaderHash> HeaderHashes { get; }

        /// <summary>
        /// Settable so the hash seen at open can be replaced, for example when session state is
        /// copied.
        /// </summary>
        IHeaderHash HeaderHashAtOpen { get; set; }

        IHeaderHash MostRecentHeaderHash { get; }

        /// <summary>
        /// Holds only the hashes recorded during the current session, not those read from the file.
        /// </summary>
        IEnumerable<IHeaderHash> HeaderHashesAddedInSession { get; }

        void AddHeaderHashAddedInSession(IHeaderHash headerHash);
            
        bool IsProtected { get; }

        /// <summary>
        /// Can differ from IsProtected, for a file whose protection changes when it is next saved.
        /// </summary>
        bool WillBeProtectedOnSave { get; }  
    }
}
