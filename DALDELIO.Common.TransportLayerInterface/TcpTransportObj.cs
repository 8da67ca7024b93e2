using System;
using System.IO;
using System.Net.Sockets;

namespace DALDELIO.Common.TransportLayerInterface
{
    /// <summary>
    /// The TCP transport: a client end that connects to hostName:port on OpenChannel, or the server end of a
    /// connection already accepted (for instance by TcpServerChannelFactory).
    /// </summary>
    public class TcpTransportObj : IClientTransportObj
    {
        private readonly string hostName;
        private readonly int port;
        private TcpClient client;
        private NetworkStream stream;

        public TcpTransportObj(string hostName, int port)
        {
            this.hostName = hostName;
            this.port = port;
        }

        public TcpTransportObj(TcpClient acceptedClient)
        {
            client = acceptedClient;
            stream = acceptedClient.GetStream();
        }

        /// <summary>
        /// True from the opening of the link until CloseChannel, so that a peer that went away is still
        /// closed (and reported) by the channel that owns this transport.
        /// </summary>
        public bool IsConnected
        {
            get { return stream != null; }
        }

        public void OpenChannel()
        {
            if (IsConnected)
                return;
            var newClient = new TcpClient();
            newClient.Connect(hostName, port);
            client = newClient;
            stream = newClient.GetStream();
        }

        public byte[] Receive(int byteCount)
        {
            var source = stream;
            if (source == null)
                throw new IOException("The channel is closed");

            var buffer = new byte[byteCount];
            var received = 0;
            try
            {
                while (received < byteCount)
                {
                    var count = source.Read(buffer, received, byteCount - received);
                    if (count == 0)
                        throw new IOException("The peer closed the connection");
                    received += count;
                }
            }
            catch (ObjectDisposedException e)
            {
                // closed on this side while the read was waiting
                throw new IOException("The channel is closed", e);
            }
            return buffer;
        }

        public bool Send(byte[] data)
        {
            var target = stream;
            if (target == null)
                throw new InvalidOperationException("The channel is not open");

            target.Write(data, 0, data.Length);
            return true;
        }

        public void CloseChannel()
        {
            var closing = client;
            client = null;
            stream = null;
            if (closing != null)
                closing.Close();
        }
    }
}
