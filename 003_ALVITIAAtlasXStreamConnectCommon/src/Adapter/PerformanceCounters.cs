using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    /// <summary>
    /// Transfer counters of an adapter, per session and global (see IStatus); the adapters fill them.
    /// </summary>
    [Serializable]
    public class PerformanceCounters
    {
    }
}
