/*
 * Accepts TCP connections on one port on all local interfaces, one accept at a time in the
 * background, and hands each accepted client to a callback.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace DALDELIO.Common.SocketCommsManager
{
    public class TcpServerChannelFactory : BackgroundProcessor
    {
        private readonly TcpListener myListener;
        private readonly Action<TcpClient> doWithClient;
        private bool isStarted;
        private readonly Action<Exception> onError;

        public TcpServerChannelFactory(Action<TcpClient> doWithClient, int portNumber, Action<Exception> onError)
        {
            myListener = new TcpListener(IPAddress.Any, portNumber);            
            this.doWithClient = doWithClient;
            this.onError = onError;
        }

        public void StartListening()
        {
            // The flag stops repeated calls from starting the listener or the accept loop a second
            // time.
            if (!isStarted)
            {
                isStarted = true;
                myListener.Start();
                ListenInBackground();
            }
        }

        private void ListenInBackground()
        {
            // onComplete calls this method again, so after each accept, whether it succeeded or
            // failed, the next accept is queued and listening goes on.
            NewBackgroundProcess(myListener.AcceptTcpClient, doWithClient, onError, ListenInBackground);
        }
    }
}
