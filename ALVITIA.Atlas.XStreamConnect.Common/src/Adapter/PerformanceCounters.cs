using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    /// <summary>
    /// Transfer counters of an adapter, per session and global (see IStatus); the adapters fill them.
    /// </summary>
    [Serializable]
    public class PerformanceCounters
    {
        public ulong LogRecords { get; set; }

        public ulong SurveyRecords { get; set; }

        public ulong BytesTransferred { get; set; }

        public ulong LogErrors { get; set; }

        public ulong SurveyErrors { get; set; }

        public DateTime? LastTransfer { get; set; }
    }
}
