/*
 * Wraps any IChannel so outgoing payloads are encrypted before they reach it and incoming payloads
 * are decrypted before subscribers see them. Connect, Disconnect, IsConnected and Dispose pass
 * straight through. The passcode callback is read on every encrypt or decrypt, so the cipher
 * follows passcode changes. Events from the inner channel are raised again with this wrapper as
 * the sender.
 */
using DALDELIO.Common.GenericMessageProcessor.Testing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALDELIO.Common.GenericMessageProcessor
{
    /// <summary>
    /// An encrypted channel wraps another channel and encrypts all of its data with a symmetric algorithm 
    /// (encryption password is supplied by a passcode callback)
    /// </summary>
    public class EncryptedChannel : IChannel
    {
        protected IChannel wrappedChannel;
        private Func<string> getPasscode;
        private string lastpasscode;

        /// <summary>
        /// Cached cipher. It is built lazily and read only through Encryption, so it stays in step
        /// with the latest passcode.
        /// </summary>
        private SymmetricEncryption encryption;
        private SymmetricEncryption Encryption
        {
            get
            {
                // The callback runs on every access, so each Send and each decrypted message
                // fetches the passcode again. For example, if it returns "a" and then "b", the
                // second access builds a new cipher from "b".
                var passcode = getPasscode();
                if (encryption == null || passcode != lastpasscode)
                {
                    encryption = new SymmetricEncryption(passcode);
                    lastpasscode = passcode;
                }
                return encryption;
            }
        }

        public EncryptedChannel(IChannel channelToWrap,  Func<string> getPasscode)
        {
            this.getPasscode = getPasscode;
            this.wrappedChannel = channelToWrap;

            // wire up events from underlying channel
            wrappedChannel.Connected += (o, e) => { if (Connected != null) Connected(this, e); };
            wrappedChannel.Disconnected += (o, e) => { if (Disconnected != null) Disconnected(this, e); };
            // Decryption happens only when a handler is subscribed. The message type and id are
            // copied unchanged; only the bytes are transformed.
            wrappedChannel.MessageReceived += (o, e) =>
            {
                if (MessageReceived != null)
                {
                    var decryptedMessage = new Testing.MockMessageEventArgs(
                        e.MessageType,
                        e.GetId(),
                        Encryption.Decrypt(e.GetByteArray()));

                    MessageReceived(this, decryptedMessage);
                }
            };
        }

        #region IChannel

        public bool IsConnected => wrappedChannel.IsConnected;

        public void Connect()
        {
            wrappedChannel.Connect();
        }

        public void Disconnect()
        {
            wrappedChannel.Disconnect();
        }

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public event EventHandler<BaseMessageEventArgs> MessageReceived;

        public bool Send(int messageType, int objectId, byte[] data)
        {
            // Only the payload is encrypted. The message type and object id reach the wrapped
            // channel as given, and its return value is passed back.
            return wrappedChannel.Send(messageType, objectId, Encryption.Encrypt(data));
        }
#endregion
        public void Dispose()
        {
            wrappedChannel.Dispose();
        }


        // create a linked pair of channels
        public static List<IChannel> GetEncryptedLinkedPair(string password)
        {
            // Both ends share one password, so bytes sent from one end are decrypted by the other
            // with the same key. The order matches PairChannel.GetLinkedPair.
            return DALDELIO.Common.GenericMessageProcessor.Testing.PairChannel.GetLinkedPair()
                .Select(channel => (IChannel)new EncryptedChannel(channel, () => password))
                .ToList();
        }
    }
}
