/*
 * Queued event reporting total and loaded well counts as readonly fields.
 */
using System;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class WellCountChangedEvent : QueuedEvent<WellCountChangedEventArgs>
    {

    }

    public class WellCountChangedEventArgs : EventArgs
    {
        public readonly int WellCount;
        public readonly int LoadedWellCount;

        /// <summary>
        /// Takes the loaded count first and then the total, the reverse of the field order.
        /// </summary>
        public WellCountChangedEventArgs(int loadedWellCount, int wellCount)
        {
            WellCount = wellCount;
            LoadedWellCount = loadedWellCount;
        }
    }
}
