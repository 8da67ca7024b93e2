/*
 * Queued events: one carries well activity arguments, and the other signals a service update with
 * plain EventArgs.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Database
{
    public class WellActivityEvent : QueuedEvent<WellActivityEventArgs>
    {
    }

    public class WellActivityServiceUpdatedEvent : QueuedEvent<System.EventArgs>
    {
    }
}
