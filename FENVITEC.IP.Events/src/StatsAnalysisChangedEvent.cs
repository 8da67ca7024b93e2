/*
 * Queued event whose payload holds only the sender object, set by the constructor but still
 * writable afterward.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class StatsAnalysisChangedEvent : QueuedEvent<StatsAnalysisChangedEventArgs> { }

    public class StatsAnalysisChangedEventArgs
    {
        public StatsAnalysisChangedEventArgs(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; set; }
    }
}
