/*
 * Checks that a client-side WMExternalBridge forwards window messages from its legacy peer to a
 * TCP socket server on loopback. FromPeer builds each WM_COPYDATA by hand and passes it straight
 * to the bridge. The server side collects what arrives and flags its disconnect, and the test
 * waits on both with a time limit.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALDELIO.Common.GenericMessageProcessor;
using DALDELIO.Common.SocketCommsManager;
using DALDELIO.Common.TransportLayerInterface;
using Xunit;
using Message = System.Windows.Forms.Message;

namespace DALDELIO.Common.ExternWmBridge.Tests
{
    public class BridgeTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        static int FreePort()
        {
            // Port 0 makes the system choose a free port, which is read back and released for the
            // test's own listener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // A WM_COPYDATA from the legacy peer, handed to the bridge as its window does, in the
        // native COPYDATASTRUCT layout (dwData and lpData pointer-sized).
        static void FromPeer(WMExternalBridge bridge, int code, int numeric, byte[] data)
        {
            // Pinning keeps the byte array from moving while the native structure points at it;
            // both it and the unmanaged block are freed once the bridge call has returned.
            var pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            var lParam = Marshal.AllocHGlobal(IntPtr.Size * 3);
            try
            {
                // dwData carries the numeric value, cbData holds the byte count one pointer width
                // in, and lpData holds the data address two pointer widths in.
                Marshal.WriteIntPtr(lParam, 0, (IntPtr)numeric);
                Marshal.WriteInt32(lParam, IntPtr.Size, data.Length);
                Marshal.WriteIntPtr(lParam, IntPtr.Size * 2, pinned.AddrOfPinnedObject());
                // The message code travels in wParam.
                var m = Message.Create(IntPtr.Zero, WMExternalBridge.WM_COPYDATA, (IntPtr)code, lParam);
                bridge.ReadCopyDataMessage(ref m);
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
                pinned.Free();
            }
        }

        [Fact]
        public async Task ClientBridgeRelaysThePeersWindowMessagesOverTheSocket()
        {
            var port = FreePort();
            var serverGot = new BlockingCollection<BaseMessageEventArgs>();
            var serverGone = new ManualResetEventSlim();
            // The socket server listens off the test runner's synchronisation context, so its events come on workers.
            await Task.Run(() => new TcpServerChannelFactory(client =>
            {
                var server = new CSocketCommsManager(new TcpTransportObj(client), e => { });
                server.MessageReceived += (s, e) => serverGot.Add(e);
                server.Disconnected += (s, e) => serverGone.Set();
            }, port, e => { }).StartListening());

            var bridge = new WMExternalBridge(null, isClient: true);
            bridge.SetClientObject(new TcpTransportObj("127.0.0.1", port));
            FromPeer(bridge, 100, 0x2A0, new byte[0]);                  // HELLO with the peer's window: opens the socket
            FromPeer(bridge, 300, 12, new byte[0]);                     // numeric message
            FromPeer(bridge, 800, 0, new byte[] { 5, 6, 7 });           // data message
            FromPeer(bridge, WMExternalBridge.GOODBYE, 0, new byte[0]); // ends the session

            Assert.True(serverGot.TryTake(out var numeric, Wait));
            Assert.Equal(300, numeric.MessageType);
            // A numeric message reaches the server as the four BitConverter bytes of its value.
            Assert.Equal(BitConverter.GetBytes(12), numeric.GetByteArray());
            Assert.True(serverGot.TryTake(out var data, Wait));
            Assert.Equal(800, data.MessageType);
            Assert.Equal(new byte[] { 5, 6, 7 }, data.GetByteArray());
            Assert.True(serverGone.Wait(Wait));
            // Only the numeric and data messages are relayed; HELLO and GOODBYE add nothing to the
            // server's queue.
            Assert.Empty(serverGot);
        }
    }
}
