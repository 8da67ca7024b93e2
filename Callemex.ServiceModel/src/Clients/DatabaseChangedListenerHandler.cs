namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// A base class for listening to database changed events
    /// </summary>
    public class DatabaseChangedListenerHandler : DataChangedListenerBase
    {
        /// <summary>
        /// Notifies a database changed event.
        /// </summary>
        public event DatabaseChangedEventHandler DatabaseChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseChangedListenerHandler"/> class.
        /// </summary>
        /// <param name="processId">The process id.</param>
        public DatabaseChangedListenerHandler(int processId)
            : base(processId)
        {
            // The channel is opened during construction. A handler must be attached to
            // DatabaseChanged before any change is delivered, or that change is dropped.
            OpenChannel();
        }

        /// <summary>
        /// Called on database changed.
        /// Invokes the <see cref="DatabaseChanged"/> event.
        /// </summary>
        public override void OnDBChange(Contracts.Data.ChangeSet changeSet)
        {
            if (DatabaseChanged != null)
            {
                // A null change set is passed on unchanged, so subscribers should check it with
                // ChangeSet.IsNullOrEmpty.
                DatabaseChanged(this, new DatabaseChangedEventArgs(changeSet));
            }
        }
    }
}
