using Callemex.ServiceModel.Contracts.Data;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// Sends database changes to the IDataChanged service of a Kingdom process over named pipes,
    /// one channel per notification. The service's contract is duplex, so the sender is also its
    /// (silent) callback.
    /// </summary>
    internal abstract class DataChangedSenderBase : IDataChangedCallback
    {
        protected DataChangedSenderBase(int kingdomProcessId)
        {
            KingdomProcessId = kingdomProcessId;
        }

        public int KingdomProcessId { get; private set; }

        public void NotifyDBChange(ChangeSet changeSet)
        {
            var channel = NamedPipeServiceHost.GetDuplexChannel<IDataChanged, IDataChangedCallback>(this, KingdomProcessId, typeof(IDataChanged));
            try
            {
                channel.NotifyDBChange(changeSet);
            }
            finally
            {
                NamedPipeServiceHost.CloseChannel(channel);
            }
        }

        void IDataChangedCallback.OnDBChange(ChangeSet changeSet)
        {
        }
    }
}
