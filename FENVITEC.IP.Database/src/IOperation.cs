using System;
using System.IO;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Modify and Delete are the only kinds of queued change; a delete still carries a slot id so
    /// the queue can be searched per slot.
    /// </summary>
    public enum OperationType
    {
        Modify,
        Delete
    }

    /// <summary>
    /// One queued change to a single slot, held until the owning slot file commits its queue.
    /// </summary>
    public interface IOperation : IDisposable
    {
        /// <summary>
        /// Returns false when the change could not be written to the given stream.
        /// </summary>
        bool Commit(Stream operationStore);

        /// <summary>
        /// Lets the queue check whether this operation may be committed before any of it is
        /// written.
        /// </summary>
        bool CanCommit();

        int SlotID { get; }
        byte[] PendingHash { get; }
        AppConstants.Database.TransactionType TransactionType { get; }

        OperationType OperationType { get; }

        /// <summary>
        /// Each operation decides which hash values count as empty, so callers ask here rather than
        /// compare bytes themselves.
        /// </summary>
        bool IsHashConsideredEmpty(byte[] hash);

        string Tag { get; }

        /// <summary>
        /// Controls whether an optimisation within the saving mechanism is used
        /// </summary>
        /// <remarks>
        /// 
        /// 1) The optimisation can be disabled if you need the file header to have exact information up front before the transaction completes, and are able to accept the degradaded performance.
        /// 
        /// 2) Conversely, it should be enabled if you know that the transaction will complete normally and you are not interested in being 100% up to date with the state of the file
        /// until the next file open.
        /// 
        ///   For example, the audit logging uses this optimisation specifically, because update and delete events are not reliant
        ///   on having correct information in the header at all until the next file open, so performance can therefore be improved by switching this optimisation on.
        /// 
        /// </remarks>
        bool AllowSaveOptimisation { get; }
    }

    /// <summary>
    /// Lets a caller find the pending operation for a slot without walking the whole queue.
    /// </summary>
    public interface IQueueAssistant
    {
           IOperation FindOperationForSlot(int slotid);

    }
}
