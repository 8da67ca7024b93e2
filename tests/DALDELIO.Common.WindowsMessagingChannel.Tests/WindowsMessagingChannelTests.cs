/*
 * Tests a copy-data messaging channel with no real window. A subclass records outgoing sends
 * instead of sending them. It also turns test structures into the unmanaged lParam that WndProc
 * reads. One test does the whole exchange in order: the peer's HELLO connects the channel and
 * draws a HELLO back, then a byte message, then a text message, then an outgoing send.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace DALDELIO.Common.WindowsMessagingChannel.Tests
{
    public class WindowsMessagingChannelTests
    {
        // user32's SendMessage is not there under Mono: outgoing copy-data messages are recorded, and incoming ones
        // are handed to WndProc as the window would receive them.
        class RecordingChannel : WindowsMessagingChannel
        {
            /// <summary>
            /// Message types handed to Send, in call order; index 0 is the HELLO answer and index 1
            /// the 801 send.
            /// </summary>
            public readonly List<int> Sent = new List<int>();

            public RecordingChannel() : base("channel", "well channel", "hello", "bye") { }

            /// <summary>
            /// Invokes finallyActions so the caller's cleanup still runs, and reports success only
            /// while the channel is connected.
            /// </summary>
            protected override bool Send(int msgType, COPYDATASTRUCT cds, Action finallyActions)
            {
                Sent.Add(msgType);
                finallyActions?.Invoke();
                return IsConnected;
            }

            public void Receive(int msgType, COPYDATASTRUCT cds)
            {
                // A WM_COPYDATA lParam points to a COPYDATASTRUCT, so the struct is copied into
                // unmanaged memory. That memory is freed as soon as WndProc returns, so handlers
                // must copy the data out during the call.
                var lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                try
                {
                    Marshal.StructureToPtr(cds, lParam, false);
                    // The message type travels in wParam, while dwData is left free for the handle
                    // of a HELLO or the id of a data message.
                    var m = Message.Create(Handle, WM_COPYDATA, (IntPtr)msgType, lParam);
                    WndProc(ref m);
                }
                finally
                {
                    Marshal.FreeHGlobal(lParam);
                }
            }
        }

        [Fact]
        public void PeerHelloConnectsAndCopyDataArrivesAsAMessage()
        {
            using (var channel = new RecordingChannel())
            {
                bool connected = false;
                int type = 0, id = 0;
                byte[] data = null;
                string text = null;
                channel.Connected += (s, e) => connected = true;
                channel.MessageReceived += (s, e) =>
                {
                    type = e.MessageType; id = e.GetId(); data = e.GetByteArray();
                    // Only type 802 carries text in this test; the other messages are read as
                    // bytes.
                    if (type == 802) text = ((WindowsMessageEventArgs)e).GetString();
                };

                // The peer's HELLO carries its window handle; one with no bits in the low 32 must still connect.
                var peer = new COPYDATASTRUCT { dwData = new IntPtr(0x100000000L) };
                channel.Receive(WindowsMessagingChannel.HELLO, peer);
                Assert.True(connected && channel.IsConnected);
                // Receiving HELLO makes the channel answer through Send with a HELLO of its own.
                Assert.Equal(new[] { WindowsMessagingChannel.HELLO }, channel.Sent);

                var payload = new byte[] { 1, 2, 3, 250 };
                // Pinned so the address passed in cbData's struct stays valid while WndProc copies
                // the four bytes.
                var pinned = GCHandle.Alloc(payload, GCHandleType.Pinned);
                try
                {
                    // dwData of -42 comes back as the id, and cbData of 4 as the byte count; 250
                    // checks that a byte above 127 survives unchanged.
                    channel.Receive(800, new COPYDATASTRUCT(-42, payload.Length, pinned.AddrOfPinnedObject()));
                }
                finally
                {
                    pinned.Free();
                }
                Assert.Equal(800, type);
                Assert.Equal(-42, id);
                Assert.Equal(payload, data);

                // A string is read as the cbData bytes sent, even with no zero byte among them.
                var chars = Marshal.StringToHGlobalAnsi("wellXYZ");
                try
                {
                    channel.Receive(802, new COPYDATASTRUCT(0, 4, chars));
                }
                finally
                {
                    Marshal.FreeHGlobal(chars);
                }
                Assert.Equal("well", text);

                // The channel is connected by now, so the recording Send returns true; id 3 and
                // the data are not inspected.
                Assert.True(channel.Send(801, 3, new byte[] { 9 }));
                Assert.Equal(801, channel.Sent[1]);
            }
        }
    }
}
