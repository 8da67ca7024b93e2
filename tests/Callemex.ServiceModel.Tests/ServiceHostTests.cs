/*
 * Tests the service hosting helpers over loopback: a TCP host on a fixed port and a named pipe
 * host, both keyed by the current process ID and serving a small version contract. Clients are
 * made as single channels or through channel bridges. The tests check the service address,
 * replies, faults, channel closing, and when a persisted bridge builds a new channel. Each test
 * opens its host in a using block and closes it before the block ends.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using Callemex.ServiceModel;
using Callemex.ServiceModel.Clients;
using Callemex.ServiceModel.Contracts.Service;
using Xunit;

namespace Callemex.ServiceModel.Tests
{
    /// <summary>
    /// One instance serves every call, matching hosts that are each handed a ready-made instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class VersionService : IVersionService
    {
        public string GetServiceVersion()
        {
            // Only "1.2" is reported and accepted, which keeps the replies easy to check.
            return "1.2";
        }

        public bool IsClientVersionSupported(string version)
        {
            return version == "1.2";
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class RefusingVersionService : IVersionService
    {
        public string GetServiceVersion()
        {
            // Every version request ends in a fault, which the client is expected to receive as a
            // FaultException.
            throw new FaultException("No version for this client");
        }

        public bool IsClientVersionSupported(string version)
        {
            return false;
        }
    }

    /// <summary>
    /// A persisted bridge to this process's TCP host that counts each channel it builds.
    /// </summary>
    public class TcpVersionBridge : PersistedServiceChannelBridge<IVersionService>
    {
        public int ChannelsCreated { get; private set; }

        protected override IVersionService CreateServiceChannel()
        {
            ChannelsCreated++;
            return TcpServiceHost.GetSingleChannel<IVersionService>(Process.GetCurrentProcess().Id, "VersionService", ServiceHostTests.Port);
        }
    }

    public class ServiceHostTests
    {
        /// <summary>
        /// One fixed port is shared by all TCP tests and by TcpVersionBridge, and each test closes
        /// its host so the next one can open it.
        /// </summary>
        internal const int Port = 48084;
        private static readonly int ProcessId = Process.GetCurrentProcess().Id;

        [Fact]
        public void TcpHostServesItsContractToAClientOnThisMachine()
        {
            using (var host = new TcpServiceHost(new VersionService(), ProcessId, Port))
            {
                host.AddServiceEndpoint(typeof(IVersionService));
                host.Open();
                // The address is a net.tcp URI on localhost built from the port, Tks followed by
                // the process ID, and the service name.
                Assert.Equal("net.tcp://localhost:" + Port + "/Tks" + ProcessId + "/VersionService", host.FullServiceAddress);

                var client = TcpServiceHost.GetSingleChannel<IVersionService>(ProcessId, "VersionService", Port);
                Assert.True(TcpServiceHost.IsConnected(client));
                Assert.Equal("1.2", client.GetServiceVersion());
                Assert.False(client.IsClientVersionSupported("1.0"));
                TcpServiceHost.CloseChannel(client);
                host.Close();
            }
        }

        [Fact]
        public void PersistedBridgeKeepsItsChannelUntilACallFails()
        {
            using (var host = new TcpServiceHost(new VersionService(), ProcessId, Port))
            {
                host.AddServiceEndpoint(typeof(IVersionService));
                host.Open();

                var bridge = new TcpVersionBridge();
                Assert.Equal("1.2", bridge.Invoke(service => service.GetServiceVersion()));
                Assert.True(bridge.Invoke(service => service.IsClientVersionSupported("1.2")));
                // Both calls through the bridge went over a single channel.
                Assert.Equal(1, bridge.ChannelsCreated);

                // The exception from the delegate reaches the caller, and the next call builds a
                // second channel, so a failed call discards the kept one.
                Assert.Throws<InvalidOperationException>(() => bridge.Invoke(service => { throw new InvalidOperationException(); }));
                Assert.Equal("1.2", bridge.Invoke(service => service.GetServiceVersion()));
                Assert.Equal(2, bridge.ChannelsCreated);
                bridge.Dispose();
                host.Close();
            }
        }

        [Fact]
        public void AFaultReturnedByTheServiceReachesTheCallerOfTheChannelBridge()
        {
            using (var host = new TcpServiceHost(new RefusingVersionService(), ProcessId, Port))
            {
                host.AddServiceEndpoint(typeof(IVersionService));
                host.Open();

                // The address segment is the service class name, here RefusingVersionService.
                var client = TcpServiceHost.GetSingleChannel<IVersionService>(ProcessId, "RefusingVersionService", Port);
                Assert.Throws<FaultException>(() => ServiceChannelBridge<IVersionService>.CloseChannelAfterUse(() => client.GetServiceVersion(), (IClientChannel)client));
                // The channel ends up closed even though the call threw.
                Assert.Equal(CommunicationState.Closed, ((IClientChannel)client).State);
                host.Close();
            }
        }

        [WindowsFact]
        public void NamedPipeHostServesItsContractThroughAChannelBridge()
        {
            using (var host = new NamedPipeServiceHost(new VersionService(), ProcessId))
            {
                host.AddServiceEndpoint(typeof(IVersionService));
                host.Open();

                // The relative address is derived from the process ID and the service type.
                var bridge = new ServiceChannelBridge<IVersionService>(NamedPipeServiceHost.GetRelativeServiceAddress(ProcessId, typeof(VersionService)));
                Assert.Equal("1.2", bridge.Invoke(service => service.GetServiceVersion()));
                host.Close();
            }
        }
    }
}
