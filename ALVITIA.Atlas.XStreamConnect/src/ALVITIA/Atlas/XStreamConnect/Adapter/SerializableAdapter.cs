using System;
using ALVITIA.Atlas.XStreamConnect.Common.Adapter;

namespace ALVITIA.Atlas.XStreamConnect.Adapter
{
    /// <summary>
    /// One saved connection, as XStreamConnect.Save writes it and Load reads it.
    /// </summary>
    internal class SerializableAdapter
    {
        public string SourceId { get; set; }

        public AdapterConfig Config { get; set; }

        public PerformanceCounters GlobalCounters { get; set; }

        public Guid ConnectionId { get; set; }
    }

    /// <summary>
    /// Changes to the connection list, with the values of the matching EConfigurationType.
    /// </summary>
    internal enum ConfigurationType
    {
        Updated = EConfigurationType.EditConnection,
        Added = EConfigurationType.NewConnection,
        Deleted = EConfigurationType.DeleteConnection
    }
}
