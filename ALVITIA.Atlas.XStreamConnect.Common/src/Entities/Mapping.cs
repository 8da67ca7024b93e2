using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
    /// <summary>
    /// One available data object mapped to the requested data it fills; RequestedData is null for
    /// the always-visible entry.
    /// </summary>
    [Serializable]
    public class Mapping
    {
        public AvailableDataDescription AvailableData { get; set; }

        public RequestedDataDescription RequestedData { get; set; }
    }
}
