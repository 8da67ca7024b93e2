/*
 * Links two channels so that each one's connect, disconnect and received messages are repeated on
 * the other, in both directions. Every forwarded action passes through a caller-supplied wrapper,
 * which lets the caller choose where it runs; a null wrapper runs it inline. Forwarded messages
 * keep their type, id and payload.
 */
using System;

namespace DALDELIO.Common.GenericMessageProcessor
{
    public static class ChannelBridge
    {
        public static void MakeSubscriberPair(IChannel channel1, IChannel channel2, 
            Action<Action> callbackWrapper)
        {
            if (callbackWrapper == null)
            {
                callbackWrapper = (a) => a.Invoke();
            }
            SubscribeToChannel(channel1, channel2, callbackWrapper);
            SubscribeToChannel(channel2, channel1, callbackWrapper);
        }

        static void SubscribeToChannel(IChannel publisher, IChannel subscriber, Action<Action> callbackWrapper)
        {
            publisher.Connected += (sender, args) =>
                callbackWrapper(subscriber.Connect);

            publisher.Disconnected += (sender, args) =>
                callbackWrapper(subscriber.Disconnect);

            publisher.MessageReceived += (sender, args) =>
                callbackWrapper(()=>SendWithChannel(subscriber, args));
        }

        static void SendWithChannel(IChannel subscriber, BaseMessageEventArgs args)
        {
            var messageType = args.MessageType;

            var data = new byte[0];
            var id = 0;

            // If GetId throws, id stays 0 and data stays empty; if only GetByteArray throws, the
            // id already read is kept with empty data. The message is still sent in either case.
            try
            {
                id = args.GetId();
                data = args.GetByteArray();
            }
            catch
            {
            }

            subscriber.Send(messageType, id, data);
        }
    }

    public interface IChannel : IDisposable
    {
        void Connect();
        void Disconnect();

        event EventHandler Connected;
        event EventHandler Disconnected;

        /// <summary>
        /// Send data over this channel. Throws exception if not connected.
        /// </summary>
        bool Send(int messageType, int objectId, byte[] data);
        event EventHandler<BaseMessageEventArgs> MessageReceived;

        bool IsConnected { get; }

    }
}
