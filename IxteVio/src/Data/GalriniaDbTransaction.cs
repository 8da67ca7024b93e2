using System;
using System.Data.Common;

namespace IxteVio.Data {
    /// <summary>
    /// Represents an IxteVio Database transaction. All the NX calls being performed by applications
    /// should be made within a transaction.
    /// </summary>
 
    public abstract class GalriniaDbTransaction : DbTransaction {

        /// <summary>
        /// Does this (IxteVio Database) favor use of savepoints over commits and rollbacks.
        /// </summary>
        public abstract bool SupportsSavepoints { get; }

        /// <summary>
        /// Creates a savepoint in the transaction that can be used to roll
        /// back a part of the transaction, and indicates the savepoint name.
        /// </summary>
        /// <param name="savePointName">Name of the save point.</param>
        public abstract void Save(String savePointName);

        /// <summary>
        /// Rolls back a transaction to a named savepoint. This is supported only
        /// on some IxteVio implementations. Not all environments support savepoints,
        /// so always check the SupportsSavepoints property before using
        /// this method and be prepared to catch an GalriniaException if the
        /// connection has been closed.
        /// </summary>
        /// <param name="savePointName">Name of the save point.</param>
        public abstract void Rollback(String savePointName);
    }
}
