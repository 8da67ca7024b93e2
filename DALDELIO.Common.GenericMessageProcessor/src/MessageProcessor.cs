using System;
using System.Collections.Generic;
using System.Linq;

namespace DALDELIO.Common.GenericMessageProcessor
{    
    /// <summary>
    /// Represent an operation that can be handled by a message processor. This encapsulates specifications for the parameters passed/recieved.
    /// </summary>
    public class Operation
    {
        public int MessageType { get; set; }
        public List<Type> InputParameters { get; set; }
        public List<Type> OutputParameters { get; set; }
    }

    /// <summary>
    /// Base class for a message processor. Handles subscribing to multiple channels and versioning.
    /// </summary>
    public abstract class MessageProcessor : IDisposable
    {
        public event EventHandler ChannelsListening;
        public event EventHandler NoChannelsListening;

        /// <summary>
        /// Starts false, so the first event raised is ChannelsListening. NoChannelsListening only
        /// fires after a channel has connected.
        /// </summary>
        bool signalledThatChannelsListening = false;

        protected abstract void RespondToMessage(IChannel sender, BaseMessageEventArgs e);

        /// <summary>
        /// Versioning. Describes the operations this message processor recognises.
        /// </summary>
        public MessageProcessorVersion Version { get; private set; }


        /// <summary>
        /// Always accessed under lockObject.
        /// </summary>
        List<IChannel> channels = new List<IChannel>();

        /// <summary>
        /// To lock on when modifying/listing channels.
        /// </summary>
        object lockObject = new object();


        protected MessageProcessor(MessageProcessorVersion version)
        {
            this.Version = version;
        }

        public void SubscribeToChannel(IChannel channel)
        {
            lock (lockObject)
            {
                // A channel subscribed twice is listed twice and its handlers attached twice, so
                // each message reaches RespondToMessage twice. One unsubscribe removes only one
                // listing.
                channels.Add(channel);
                channel.MessageReceived += this.channel_MessageReceived;
                channel.Connected += channels_ConnectedChanged;
                channel.Disconnected += channels_ConnectedChanged;
            }
            // Called outside the lock. It takes the lock itself.
            CheckWhetherChannelsConnected();
        }

        public void UnsubscribeFromChannel(IChannel channel)
        {
            lock (lockObject)
            {
                if (channels.Contains(channel))
                {
                    channels.Remove(channel);
                    channel.MessageReceived -= this.channel_MessageReceived;
                    channel.Connected -= this.channels_ConnectedChanged;
                    channel.Disconnected -= this.channels_ConnectedChanged;
                }
            }
            CheckWhetherChannelsConnected();
        }

        void channel_MessageReceived(object sender, BaseMessageEventArgs e)
        {
            // The sender must be the IChannel raising the event, or this cast throws.
            RespondToMessage((IChannel)sender, e);
        }

        void channels_ConnectedChanged(object sender, EventArgs e)
        {
            CheckWhetherChannelsConnected();
        }

        protected void DoWithAllConnectedChannels(Action<IChannel> action)
        {
            lock (lockObject)
            {
                var connected = from channel in channels
                                where channel.IsConnected
                                select channel;
                // The action runs while lockObject is held. The lock is reentrant on the same
                // thread, but other threads that touch the channel list wait.
                connected.ToList().
                ForEach(action);
            }
        }

        /// <summary>
        /// Disconnect all connected comms channels. This would be connected to some big red STOP button.
        /// </summary>
        public void DisconnectAll()
        {
            DoWithAllConnectedChannels((comm) => comm.Disconnect());
            // Re-checks after disconnecting so NoChannelsListening is raised even if a channel
            // does not raise Disconnected.
            CheckWhetherChannelsConnected();
        }

        void CheckWhetherChannelsConnected()
        {
            lock (lockObject)
            {
                // Events are raised only when the any-connected state flips, not on every connect
                // or disconnect.
                var isConnected = channels.Any((comm) => comm.IsConnected);
                // if changed
                if (signalledThatChannelsListening != isConnected)
                {
                    SignalWhetherChannelsAreListening(isConnected);
                }
                signalledThatChannelsListening = isConnected;
            }
        }

        /// <summary>
        /// Fire the all clear or alarm event
        /// </summary>
        /// <param name="channelsAreListening"></param>
        void SignalWhetherChannelsAreListening(bool channelsAreListening)
        {
            // Handlers run while lockObject is held by CheckWhetherChannelsConnected.
            var eventToSignal = (channelsAreListening) ? ChannelsListening : NoChannelsListening;
            if (eventToSignal != null)
            {
                eventToSignal.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Dispose all channels within this controller and clear the channel list.
        /// </summary>
        public void Dispose()
        {
            lock (lockObject)
            {
                foreach (IChannel comm in channels)
                {
                    // One failing channel does not stop the remaining channels from being
                    // disposed. Handlers are not detached and no listening event is raised.
                    try
                    {
                        comm.Dispose();
                    }
                    catch
                    {
                    }
                }
                channels.Clear();
            }
        }
    }
}
