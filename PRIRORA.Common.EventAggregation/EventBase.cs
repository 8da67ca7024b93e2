namespace PRIRORA.Common.EventAggregation
{
    /// <summary>
    /// Base of every event that an aggregator hands out: the aggregator keeps one instance per
    /// event class and gives the same one to publishers and subscribers.
    /// </summary>
    public abstract class EventBase
    {
    }
}
