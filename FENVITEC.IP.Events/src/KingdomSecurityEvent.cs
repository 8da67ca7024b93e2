/*
 * Two queued events: a security event whose payload carries an event type from an enum with one
 * member, fixed at construction, and a disconnect event with plain EventArgs.
 */
using System;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class KingdomSecurityEvent : QueuedEvent<KingdomSecurityEventArgs> { }
    public class KingdomDisconnectedEvent : QueuedEvent<EventArgs> { }

    public class KingdomSecurityEventArgs
    {
        public enum SecurityEventType
        {
            KingdomDisconnected
        }

        public SecurityEventType EventType { get; private set; }

        public KingdomSecurityEventArgs(SecurityEventType eventType)
        {
            EventType = eventType;
        }
    }
}
