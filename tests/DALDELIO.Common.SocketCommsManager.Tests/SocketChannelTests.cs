/*
 * Runs a real TCP link on loopback between a CSocketCommsManager client and one that the server
 * factory builds for each accepted connection. The server greets at once, the client sends a large
 * payload back, and then a GOODBYE message ends the link on both sides. Messages and disconnects
 * are collected in thread-safe containers, so the test can wait on them with a time limit.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DALDELIO.Common.GenericMessageProcessor;
using DALDELIO.Common.TransportLayerInterface;
using Xunit;

namespace DALDELIO.Common.SocketCommsManager.Tests
{
    public class SocketChannelTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and released before the
            // server binds it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public async Task MessagesCrossTheLoopbackBothWaysAndGoodbyeEndsTheLink()
        {
            // Off the test runner's synchronisation context: with none captured, events are raised on the workers.
            await Task.Run(() =>
            {
                var port = FreePort();
                var errors = new ConcurrentQueue<Exception>();
                var serverGot = new BlockingCollection<BaseMessageEventArgs>();
                var serverGone = new ManualResetEventSlim();
                new TcpServerChannelFactory(client =>
                {
                    // Every error reported by either side goes into one queue, which is checked
                    // empty at the end.
                    var server = new CSocketCommsManager(new TcpTransportObj(client), errors.Enqueue);
                    server.MessageReceived += (s, e) => serverGot.Add(e);
                    server.Disconnected += (s, e) => serverGone.Set();
                    server.Send(1, 7, Encoding.UTF8.GetBytes("well a"));
                }, port, errors.Enqueue).StartListening();

                var clientGot = new BlockingCollection<BaseMessageEventArgs>();
                var clientGone = new ManualResetEventSlim();
                bool connected = false;
                var channel = new CSocketCommsManager(new TcpTransportObj("127.0.0.1", port), errors.Enqueue);
                channel.MessageReceived += (s, e) => clientGot.Add(e);
                channel.Connected += (s, e) => connected = true;
                channel.Disconnected += (s, e) => clientGone.Set();
                channel.Connect();
                // Connect returns with the link up and Connected already raised.
                Assert.True(connected && channel.IsConnected);

                // The greeting sent from the server's factory callback arrives with its type, id
                // and text intact.
                Assert.True(clientGot.TryTake(out var greeting, Wait));
                Assert.Equal(1, greeting.MessageType);
                Assert.Equal(7, greeting.GetId());
                Assert.Equal("well a", Encoding.UTF8.GetString(greeting.GetByteArray()));

                // a payload larger than one segment, and a negative object id
                var payload = Enumerable.Range(0, 200000).Select(i => (byte)i).ToArray();
                Assert.True(channel.Send(2, -5, payload));
                Assert.True(serverGot.TryTake(out var reply, Wait));
                Assert.Equal(2, reply.MessageType);
                Assert.Equal(-5, reply.GetId());
                Assert.Equal(payload, reply.GetByteArray());

                // GOODBYE closes the server end without reaching its listeners; the client then sees the link go
                channel.Send(999, 0, new byte[0]);
                Assert.True(serverGone.Wait(Wait));
                Assert.True(clientGone.Wait(Wait));
                Assert.False(channel.IsConnected);
                Assert.Empty(serverGot);
                Assert.Empty(errors);
            });
        }
    }
}
