using System;
using System.Collections.Generic;
using Callemex.ServiceModel;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex
{
    /// <summary>
    /// The client of the data access service that a running Kingdom (TKS) process offers over a
    /// named pipe: the visible authors and wells, refreshes and saves of the TKS session. Without
    /// such a process every call fails to connect, and callers fall back or ignore the failure.
    /// </summary>
    internal class TksDataAccessBase : ITksDataAccessCallback, IDisposable
    {
        private readonly ITksDataAccess _channel;

        internal TksDataAccessBase(int tksProcessId)
        {
            _channel = NamedPipeServiceHost.GetDuplexChannel<ITksDataAccess, ITksDataAccessCallback>(this, tksProcessId, ServiceName.TksDataAccessService);
        }

        internal IList<int> GetVisibleAuthors()
        {
            return _channel.GetVisibleAuthors();
        }

        internal IList<int> GetVisibleWells()
        {
            return _channel.GetVisibleWells();
        }

        internal void Refresh()
        {
            _channel.Refresh();
        }

        internal void RefreshFrom(DataChangedNotification.Origin application)
        {
            _channel.RefreshFrom(application);
        }

        internal void TksVisibleSurveySave()
        {
            _channel.TksVisibleSurveySave();
        }

        internal void TksReloadRasterLogAlias()
        {
            _channel.TksReloadRasterLogAlias();
        }

        void ITksDataAccessCallback.Shutdown()
        {
        }

        public void Dispose()
        {
            NamedPipeServiceHost.CloseChannel(_channel);
        }
    }
}
