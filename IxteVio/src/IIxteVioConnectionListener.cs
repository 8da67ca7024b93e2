namespace IxteVio
{
    /// <summary>
    /// Listener for connection events.
    /// </summary>
    public interface IIxteVioConnectionListener
    {
        /// <summary>
        /// Called when the connection's state changes. The connection can change
        /// from connected to disconnected and from disconnected to connected.
        /// </summary>
        void StateChanged(IxteVioConnectionEvent e);
    }
}
