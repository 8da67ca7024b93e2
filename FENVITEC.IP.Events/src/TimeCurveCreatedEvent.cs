using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>
    /// Event fired when the synthetic seismic time curve generation (063) has written a one-way
    /// or two-way time curve
    /// </summary>
    public class TimeCurveCreatedEvent : QueuedEvent<CurveEventArgs>
    {
        public TimeCurveCreatedEvent()
        {
        }
    }
}
