/*
 * Queued event type carrying HighlightablePlotClosedEventArgs through the event aggregator.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Charting.Events
{
    public class HighlightablePlotClosedEvent : QueuedEvent<HighlightablePlotClosedEventArgs>
    {
    }
}
