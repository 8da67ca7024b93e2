using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// This class provides a wrapper around the IDataChanged.NotifyDBChange method.
    /// </summary>
    internal class EntityDataChangedSender : DataChangedSenderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityDataChangedSender"/> class.
        /// </summary>
        /// <param name="kingdomProcessId">The kingdom process id.</param>
        public EntityDataChangedSender(int kingdomProcessId)
            : base(kingdomProcessId)
        {
        }
    }
}
