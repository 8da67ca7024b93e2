namespace DALDELIO.Common.TransportLayerInterface
{
    /// <summary>
    /// A byte-stream link to one peer: Receive blocks until exactly byteCount bytes have arrived.
    /// </summary>
    public interface ITransportObj
    {
        byte[] Receive(int byteCount);

        bool Send(byte[] data);

        bool IsConnected { get; }

        void CloseChannel();
    }

    /// <summary>
    /// A transport that opens its own link to the peer (the client end).
    /// </summary>
    public interface IClientTransportObj : ITransportObj
    {
        void OpenChannel();
    }
}
