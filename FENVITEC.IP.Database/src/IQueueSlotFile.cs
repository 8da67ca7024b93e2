using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using FENVITEC.Utils.LargeArray;
using AppConstants;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Chooses whether a read takes the queued, uncommitted operations into account or reads only
    /// what is on disk.
    /// </summary>
    public enum QueueReadingBehaviour
    {
        /// <summary>
        /// If normal, then you should expect the data you get back to be based on what is there in the file
        /// plus anything that you have written to the queue. If the slot has been deleted, then the data you get back will be null.
        /// </summary>
        Normal,

        /// <summary>
        /// If BypassQueue, then you should expect the data you get back to be based on what is there physically on the disk without
        /// the reader taking into account the pending operations in the queue.
        /// 
        /// This is required in cases where we need to actually obtain data from the disk only
        /// and want to perform completely unaltered I/O operations directly against the disk where 
        /// operations are valid for the situation at hand.
        /// 
        /// For example the audit logger's Save API reads uncommitted data from the slot file directly and then writes it
        /// out to a commited file. 
        /// 
        /// The actual operation of committing the queue for a given slotfile is a good example of this behaviour.
        /// 
        /// 
        /// A second use case for this behaviour is when you just want to read back what you have just written, without
        /// the commiting pending operations.
        /// 
        /// An example of this is the ZonesetDuplicator - when you need to duplicate a modified but uncommitted zoneset
        /// and have it include those last modifications as part of the duplication process.
        /// 
        /// 
        /// </summary>
        BypassQueue,

    
    }
        
    /// <summary>
    /// A slot file whose writes and deletes are queued as operations and only reach the file when
    /// Commit is called.
    /// </summary>
    public interface IQueueSlotFile : ISlotFile, ISimpleSlotFile, IDisposable, ISlotFileWithHeader
    {
        /// <summary>
        /// Writes the pending operations out to the file; returns false when the commit does not
        /// succeed.
        /// </summary>
        bool Commit();

        IEnumerable<IOperation> PendingOperations { get; }

        /// <summary>
        /// Count of the operations in PendingOperations that are still waiting to be committed.
        /// </summary>
        int PendingOperationsCount { get; }

        bool SetBlob(int slotId, byte[] buffer, long numberOfBytesToWrite, AppConstants.Database.TransactionType transactionType);

        bool SetBlob(int slotId, byte[] buffer, long numberOfBytesToWrite, AppConstants.Database.TransactionType transactionType, string name);

        /// <summary>
        /// Overload that sets AllowSaveOptimisation on the queued operation; see IOperation for
        /// when it may be enabled.
        /// </summary>
        bool SetBlob(int slotId, byte[] buffer, long numberOfBytesToWrite, bool allowSaveOptimisation);
     
        bool SetCurve(int slotId, ILargeArray sourceCurve, long numberOfSamples, bool allowSaveOptimisation);

        /// <summary>
        /// Deletes an object by slot, with the entity id passed alongside the slot id.
        /// </summary>
        bool DeleteEntityObject(int slotId, int entityId);

        /// <summary>
        /// With Normal, queued changes are applied on top of the file data and a slot deleted in
        /// the queue reads back as null.
        /// </summary>
        byte[] GetBlob(int slotId, QueueReadingBehaviour queueReadingBehaviour);

        Stream GetStream(int slotId, QueueReadingBehaviour queueReadingBehaviour);

        /// <summary>
        /// Copies session state, such as header hashes added in the session, from another open slot
        /// file.
        /// </summary>
        void CopySessionStateFrom(IQueueSlotFile sourceSlotFile);
    }
}
