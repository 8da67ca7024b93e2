/*
 * Queued event type carrying HighlightablePlotInteractionModeChangedEventArgs through the event
 * aggregator.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Charting.Events
{
    public class HighlightablePlotInteractionModeChangedEvent : QueuedEvent<HighlightablePlotInteractionModeChangedEventArgs>
    {
    }
}
