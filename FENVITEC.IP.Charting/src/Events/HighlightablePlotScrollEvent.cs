/*
 * Queued event type carrying HighlightablePlotScrollEventArgs through the event aggregator.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Charting.Events
{
    public class HighlightablePlotScrollEvent : QueuedEvent<HighlightablePlotScrollEventArgs>
    {
    }
}
