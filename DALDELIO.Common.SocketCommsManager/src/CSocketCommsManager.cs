/*
 * Wraps a transport object as a message channel. A background read loop pulls one Message at a
 * time from the transport. Each non-null result either disconnects the channel as a goodbye or is
 * raised as a MessageReceived event. Events are marshalled to the SynchronizationContext captured
 * in the constructor, so handlers run on the constructing thread when that thread had one. The
 * constructor and Connect both start the read loop, which stops scheduling reads once the
 * transport reports itself closed.
 */
using DALDELIO.Common.GenericMessageProcessor;
using DALDELIO.Common.TransportLayerInterface;
using System;
using System.Threading;

namespace DALDELIO.Common.SocketCommsManager
{
    public class CSocketCommsManager : BackgroundProcessor, IChannel
    {
        /// <summary>
        /// A received message of this type is taken as the peer hanging up, so ParseMessage
        /// disconnects instead of raising MessageReceived.
        /// </summary>
        const int MESSAGETYPE_GOODBYE = 999;

        TransportLayerLogger myLogger;

        readonly ITransportObj commsChannelInterface;
        /// <summary>
        /// This is captured once, at construction. It is null when the constructing thread has no
        /// context, and then events fire on whichever thread raises them.
        /// </summary>
        readonly SynchronizationContext myInitialisationContext;
        readonly Action<Exception> onError;

        public CSocketCommsManager(ITransportObj passedChannelObject, Action<Exception> onError)
        {
            if (passedChannelObject == null)
                throw new ArgumentException("Cannot accept a null channel");

            commsChannelInterface = passedChannelObject;

            this.myInitialisationContext = SynchronizationContext.Current;

            this.onError = onError;
            // Reading starts before SetLogger can be called, so the log lines from this first call
            // are dropped. If the transport is not connected yet, nothing is scheduled until
            // Connect.
            this.WaitForMessageAsync();
        }

        private void ParseMessage(Message message)
        {
            // A null read result is ignored and no event is raised.
            if (message != null)
            {
                if (message.MessageType == MESSAGETYPE_GOODBYE)
                {
                    this.Disconnect();
                    return;
                }
                this.RaiseMessageReceived(message);
                return;
            }
            // We're waiting for a message, but haven't received anything
        }

        private void WaitForMessageAsync()
        {
            if (this.IsConnected)
            {
                DoWithOriginalSyncContext(() =>
                {
                    // WaitForMessageAsync passes itself as the last callback, after the read,
                    // parse and error steps. Each call re-checks IsConnected, so a closed
                    // transport schedules no further read.
                    NewBackgroundProcess(this.ReadMessage, this.ParseMessage, OnErrorWhileWaitingForMessage, WaitForMessageAsync);
                    Log("Waiting for message");
                });
                return;
            }
            Log("Channel is closed. Stopping thread.");
        }

        /// <summary>
        /// Serialises Message.Receive so that two overlapping background reads cannot pull from the
        /// transport at the same time.
        /// </summary>
        readonly object readLockObject = new object();

        private Message ReadMessage()
        {
            // Make sure I don't have to rethink this process and think about threading!
            lock (readLockObject)
            {
                return Message.Receive(this.commsChannelInterface);
            }
        }

        public void SetLogger(TransportLayerLogger logger)
        {
            this.myLogger = logger;
        }

        public void CloseChannel()
        {
            this.commsChannelInterface.CloseChannel();
            this.Log("Communications channel closed");
        }

        private void OnErrorWhileWaitingForMessage(Exception ex)
        {
            try
            {
                // These exception types are expected when the transport is closed during a
                // blocking read, so they are only logged and onError is not called.
                if (ex is System.IO.IOException || ex is System.Net.Sockets.SocketException)
                {
                    // Socket has been disconnected during blocking read, all rather normal
                    Log(String.Format("Underlying socket is closed: {0}", ex));
                }
                else
                {
                    Log(String.Format("Error on channel - closing: {0}", ex));
                    onError(ex);
                }

                // Disconnect runs for every error type, but it only closes the transport and
                // raises Disconnected while the transport still reports connected.
                this.Disconnect();
            }
            catch (Exception exception)
            {
                // Failures while logging or disconnecting are passed to onError.
                onError(exception);
            }
        }

        private void RaiseDisconnected()
        {
            DoWithOriginalSyncContext(() =>
            {
                if (Disconnected != null)
                {
                    Disconnected(this, new EventArgs());
                }
            });
        }

        private void RaiseConnected()
        {
            DoWithOriginalSyncContext(() =>
            {
                if (Connected != null)
                {
                    Connected(this, new EventArgs());
                }
            });
        }

        private void RaiseMessageReceived(Message message)
        {
            DoWithOriginalSyncContext(() =>
            {
                if (MessageReceived != null)
                {
                    var args = (BaseMessageEventArgs)message;
                    MessageReceived(this, args);
                }
            });
        }

        public void DoWithOriginalSyncContext(Action action)
        {
            // Runs the action inline when there is no captured context or the caller is already on
            // it. Otherwise Send marshals the action and blocks the caller until it finishes.
            if (myInitialisationContext is null || myInitialisationContext == SynchronizationContext.Current)
            {
                action();
                return;
            }
            myInitialisationContext.Send((obj) =>
            {
                action();
            }, null);
        }

        public event EventHandler<BaseMessageEventArgs> MessageReceived;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        public bool Send(int msgType, int objID, byte[] dataToSend)
        {
            Message msg = new Message(msgType, objID, dataToSend);
            // Makes no connection check and returns whatever Transmit reports.
            return msg.Transmit(commsChannelInterface);
        }

        public bool IsConnected
        {
            get
            {
                return commsChannelInterface.IsConnected;
            }
        }

        public void Connect()
        {
            if (this.IsConnected)
            {
                Log("Attempting to connect a channel that is already connected");
                return;
            }
            // A non-client transport is not opened here, yet Connected is still raised and the
            // read loop restarted. A read is scheduled only if the transport reports connected.
            if (!(this.commsChannelInterface is IClientTransportObj))
            {
                Log("Attempted to open a non-client TransportObj (only IClientTransportObj can be opened)");
            }
            else
            {
                (this.commsChannelInterface as IClientTransportObj).OpenChannel();
            }

            RaiseConnected();
            WaitForMessageAsync();
        }

        public void Disconnect()
        {
            if (IsConnected)
            {
                // Unlike a direct call to CloseChannel, this path raises Disconnected.
                CloseChannel();
                RaiseDisconnected();
                return;
            }
            Log("Attempting to disconnect a channel that is already disconnected");
        }

        private void Log(string message)
        {
            if (this.myLogger != null)
            {
                this.myLogger.WriteLogLine(message);
                return;
            }
        }

        public override void Dispose()
        {
            if (this.IsConnected)
            {
                // Closes the channel without raising Disconnected before the base class disposes.
                this.CloseChannel();
            }
            base.Dispose();
        }
    }
}
