/*
 * Hosts TService for tests over a default NetNamedPipeBinding, with TInterface as its contract.
 * Start creates the host on first use and opens it if it is not already open. Stop closes it, and
 * Dispose calls Stop, so a using block covers the lifetime of a test's service.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Callemex.ServiceModel
{
    /// <summary>
    /// Convenience agent for internal WCF testing.
    /// </summary>
    /// <typeparam name="TInterface"></typeparam>
    /// <typeparam name="TService"></typeparam>
    public class TestServiceHostBase<TInterface, TService> : IDisposable
    {
        public TestServiceHostBase()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
            }
        }

        protected ServiceHost Host
        {
            get;
            set;
        }

        public bool SpecifyUri
        {
            get;
            private set;
        }

        public string BaseAddress
        {
            get
            {
                return "net.pipe://localhost";
            }
        }

        public string NamedPipeFullAddress
        {
            get
            {
                return BaseAddress + "/" + NamedPipeChannelAddress;
            }
        }

        public string NamedPipeChannelAddress
        {
            get
            {
                return typeof(TService).Name;
            }
        }

        public void Start()
        {
            // The host and its single endpoint are created only on the first Start, and later
            // calls reuse that same host object.
            if (Host == null)
            {
                Host = new ServiceHost(typeof(TService));
                Host.AddServiceEndpoint(typeof(TInterface), new NetNamedPipeBinding(), NamedPipeFullAddress);
            }
                 
            // Open is skipped when the host is already Opened, so a second Start does not reopen
            // it.
            if (Host.State != CommunicationState.Opened)
            {
                try
                {
                    Host.Open();
                }
                catch (InvalidOperationException)
                {
                    throw;
                }
                catch (CommunicationObjectFaultedException)
                {
                    throw;
                }

                // A host left Faulted is reported as a failure even though Open returned without
                // throwing.
                if (Host.State == CommunicationState.Faulted) 
                {
                    throw new CommunicationObjectFaultedException("Failed to open service host.");
                }
            }
        }

        public void Stop()
        {
            // Stop does nothing before the first Start, since Host is still null. Exceptions from
            // Close reach the caller, and also reach callers of Dispose.
            if (Host != null)
            {
                try
                {
                    Host.Close();
                }
                catch (CommunicationObjectFaultedException)
                {
                    throw;
                }
            }
        }
    }
}
