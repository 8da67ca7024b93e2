using System;
using Callemex.ServiceModel.Contracts.Data;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// Event args container for DatabaseChanged event.
    /// </summary>
    public class DatabaseChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseChangedEventArgs"/> class.
        /// </summary>
        /// <param name="changeSet">The change set.</param>
        public DatabaseChangedEventArgs(ChangeSet changeSet)
        {
            // The change set is stored without a copy, so subscribers share one instance and can
            // see each other's edits.
            ChangeSet = changeSet;
        }

        /// <summary>
        /// Gets or sets the change set that contains all object types.
        /// </summary>
        /// <value>The object set collection.</value>
        public ChangeSet ChangeSet { get; set; }
    }
}
