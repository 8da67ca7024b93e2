using System;
using Callemex.ServiceModel.Contracts.Data;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.ServiceModel.Clients
{
    /// <summary>
    /// Listens to the database changes of a Kingdom process: OpenChannel subscribes this callback
    /// to the process's IDataChanged service over named pipes, and each change arrives in OnDBChange.
    /// </summary>
    public abstract class DataChangedListenerBase : IDataChangedCallback, IDisposable
    {
        private IDataChanged _channel;

        protected DataChangedListenerBase(int processId)
        {
            ProcessId = processId;
            SubscriptionKey = Guid.NewGuid();
        }

        public int ProcessId { get; private set; }

        public Guid SubscriptionKey { get; private set; }

        public abstract void OnDBChange(ChangeSet changeSet);

        protected void OpenChannel()
        {
            _channel = NamedPipeServiceHost.GetDuplexChannel<IDataChanged, IDataChangedCallback>(this, ProcessId, typeof(IDataChanged));
            _channel.Subscribe(SubscriptionKey);
        }

        public void Dispose()
        {
            if (_channel != null)
            {
                if (NamedPipeServiceHost.IsConnected(_channel))
                {
                    _channel.Unsubscribe(SubscriptionKey);
                }

                NamedPipeServiceHost.CloseChannel(_channel);
                _channel = null;
            }
        }
    }
}
