/*
 * Test double for IChannel that records every Send in parallel lists and sets flags on Disconnect
 * and Dispose instead of doing any real I/O. The Raise methods let a test fire the channel's
 * events by hand. ResetState clears the record so one instance can be reused between test cases.
 */
using System;
using System.Collections.Generic;

namespace DALDELIO.Common.GenericMessageProcessor.Testing
{
    // base implementation of the channel interface for testing
    public class MockChannel : IChannel
    {
        public MockChannel()
        {
            ResetState();
        }

        /// <summary>
        /// Replaces the lists with new ones rather than clearing them, so lists a test captured
        /// earlier keep their old contents.
        /// </summary>
        public void ResetState()
        {
            this.StringsSent = new List<string>();
            this.MessageTypesSent = new List<int>();
            this.ByteArraysSent = new List<byte[]>();
            this.ObjectIdsSent = new List<int>();
            this.WasDisconnected = false;
            this.WasDisposed = false;

        }

        public List<int> MessageTypesSent { get; private set; }

        public List<string> StringsSent { get; private set; }

        public List<byte[]> ByteArraysSent { get; private set; }

        public List<int> ObjectIdsSent { get; private set; }

        public bool WasDisposed { get; private set; }

        public bool WasDisconnected { get; private set; }

        public void RaiseConnected()
        {
            if (this.Connected != null)
            {
                this.Connected(this, new EventArgs());
            }
        }

        public void RaiseDisconnected()
        {
            if (this.Disconnected != null)
            {
                this.Disconnected(this, new EventArgs());
            }
        }

        public void RaiseMessageReceived(BaseMessageEventArgs msg)
        {
            if (MessageReceived != null)
            {
                this.MessageReceived(this, msg);
            }
        }

        #region IChannel

        public event EventHandler<BaseMessageEventArgs> MessageReceived;

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public void Disconnect()
        {
            this.WasDisconnected = true;
        }

        public bool Send(int messageType, int objectId, byte[] data)
        {
            // The three lists are appended together, so index i in each list describes the same
            // call. The array is stored by reference, not copied.
            this.MessageTypesSent.Add(messageType);
            this.ByteArraysSent.Add(data);
            this.ObjectIdsSent.Add(objectId);

            return true;
        }

        /// <summary>
        /// Publicly settable so a test can stage the connection state; Disconnect does not change
        /// it.
        /// </summary>
        public bool IsConnected { get; set; }

        #endregion

        public void Dispose()
        {
            this.WasDisposed = true;
        }

        public void Connect()
        {
            // Connecting is not simulated here. Tests set IsConnected or call RaiseConnected
            // instead.
            throw new NotSupportedException();
        }
    }
}
