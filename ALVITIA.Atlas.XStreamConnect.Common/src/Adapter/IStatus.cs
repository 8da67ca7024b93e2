/*
 * Status of an adapter: session and global performance counters, its transfer state and a status
 * message.
 */
using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    public interface IStatus
    {
        PerformanceCounters SessionCounters { get; }

        PerformanceCounters GlobalCounters { get; }

        /// <summary>
        /// One overload records downloaded records, bytes and a timestamp; the other records an
        /// error count, each for one data type.
        /// </summary>
        void SetPerformanceCounters(EDataType dataType, uint recordsDownloaded, ulong bytesTransferred, DateTime timestamp);

        void SetPerformanceCounters(EDataType dataType, uint errorCount);

        void ResetPerformanceCounters();

        void SetGlobalCounters(PerformanceCounters counters);

        EAdapterTransferState TransferState { get; }

        string StatusMessage { get; }
    }
}
