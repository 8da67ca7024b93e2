/*
 * Two in-memory channel ends wired to each other, so whatever one end sends or does becomes an
 * event on the other end with no transport in between. GetLinkedPair is the only way to get
 * instances, since the constructor is private, and it links both ends before returning them.
 */
using System;
using System.Collections.Generic;

namespace DALDELIO.Common.GenericMessageProcessor.Testing
{
    /// <summary>
    // These channels are designed to fire sent messages 
    // in the receiving channel, simulating what would happen
    // if these channels were hooked up by a real channel 
    // like a TCP connection or Websocket exchange
    /// </summary>
    public class PairChannel : IChannel
    {
        /// <summary>
        /// The partner end; every outgoing action is forwarded here.
        /// </summary>
        private PairChannel channel;

        private PairChannel() { }

        private void LinkToChannel(PairChannel channel)
        {
            this.channel = channel;
        }

        public void Connect()
        {
            // The guard makes repeat calls do nothing. The calling end sets its own flag but
            // raises Connected only on the partner, so a subscriber on the caller's side is not
            // notified of its own Connect.
            if (!this.IsConnected)
            {
                this.IsConnected = true;
                this.channel.RaiseConnected();
            }
        }

        public void Disconnect()
        {
            if (this.IsConnected)
            {
                this.IsConnected = false;
                this.channel.RaiseDisconnected();
            }
        }

        public event EventHandler Connected;

        private void RaiseConnected()
        {
            // Marks the partner as connected too, so after a.Connect() both a and b report
            // IsConnected.
            this.IsConnected = true;

            if (this.Connected != null)
            {
                this.Connected(this, new EventArgs());
            }
        }

        public event EventHandler Disconnected;

        private void RaiseDisconnected()
        {
            // Mirrors RaiseConnected, so after either end disconnects, both ends report not
            // connected.
            this.IsConnected = false;

            if (this.Disconnected != null)
            {
                this.Disconnected(this, new EventArgs());
            }
        }

        public bool Send(int messageType, int objectId, byte[] data)
        {
            // Delivered synchronously on the caller's thread, whatever the value of IsConnected.
            // The partner's handlers run before Send returns true.
            this.channel.RaiseMessageReceived(new MockMessageEventArgs(messageType, objectId, data));
            return true;
        }

        public event EventHandler<BaseMessageEventArgs> MessageReceived;

        private void RaiseMessageReceived(BaseMessageEventArgs args)
        {
            if (this.MessageReceived != null)
            {
                this.MessageReceived(this, args);
            }
        }

        public bool IsConnected { get; private set; }

        public void Dispose()
        {
            // don't need to do anything
        }

        // create a linked pair of PairChannels
        public static List<PairChannel> GetLinkedPair()
        {
            var client = new PairChannel();
            var server = new PairChannel();

            client.LinkToChannel(server);
            server.LinkToChannel(client);

            // Index 0 is the client and index 1 the server, and each is linked to the other.
            return new List<PairChannel>() { client, server };
        }
    }
}
