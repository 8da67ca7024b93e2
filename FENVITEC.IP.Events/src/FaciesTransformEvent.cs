/*
 * Queued event whose payload carries the index of the changed facies and the sender object.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class FaciesDefinitionChangedEvent : QueuedEvent<FaciesDefinitionChangedEventArgs> { }

    public class FaciesDefinitionChangedEventArgs
    {
        public int FaciesIndexChanged { get; set; }

        public object Sender { get; set; }
    }
}
