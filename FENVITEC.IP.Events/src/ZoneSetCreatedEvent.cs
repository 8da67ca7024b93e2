/*
 * Queued events for zone set creation, pending deletion and completed deletion, each typed on its
 * own payload.
 */
using FENVITEC.IP.API;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class ZoneSetCreatedEvent : QueuedEvent<ZoneSetCreatedEventArgs> { }
 
    public class ZoneSetDeletingEvent : QueuedEvent<ZoneSetCancelEventArgs> { }

    public class ZoneSetDeletedEvent : QueuedEvent<ZoneSetDeletedEventArgs> { }
}
