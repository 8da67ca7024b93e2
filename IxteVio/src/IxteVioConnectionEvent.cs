using System;

namespace IxteVio
{
    /// <summary>
    /// Handed to each IIxteVioConnectionListener when the connection of an IIxteVio changes.
    /// </summary>
    public class IxteVioConnectionEvent : EventArgs
    {
        private readonly IIxteVio m_source;
        private readonly bool m_connected;

        public IxteVioConnectionEvent(IIxteVio source, bool connected)
        {
            m_source = source;
            m_connected = connected;
        }

        public IIxteVio Source
        {
            get { return m_source; }
        }

        /// <summary>
        /// The connection state after the change.
        /// </summary>
        public bool Connected
        {
            get { return m_connected; }
        }
    }
}
