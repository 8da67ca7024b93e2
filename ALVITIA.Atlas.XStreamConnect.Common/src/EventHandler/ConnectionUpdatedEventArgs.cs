using System;
using ALVITIA.Atlas.XStreamConnect.Common.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.EventHandler
{
    [Serializable]
    public class ConnectionUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor for new connection, updated connection,
        /// or removing a connection. If a connection is being
        /// removed, set connection to null.
        /// </summary>
        /// <param name="configurationType">New, updated, or remove.</param>
        /// <param name="connection">Connection that is being added or updated, or null if the connection is being removed.</param>
        /// <param name="oldConnectionId">ID of old connection being updated, or null if the connection is being removed or added.</param>
        public ConnectionUpdatedEventArgs(EConfigurationType configurationType, AdapterBase connection,
            Guid? oldConnectionId)
        {
            EConfigurationType = configurationType;
            Connection = connection;
            OldConnectionId = oldConnectionId;
        }

        /// <summary>
        /// Setters are public, so a handler can change these values before later handlers read
        /// them.
        /// </summary>
        public EConfigurationType EConfigurationType { get; set; }

        public AdapterBase Connection { get; set; }

        public Guid? OldConnectionId { get; set; }
    }
}
