using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>Payload of the request that every window redraws from its data.</summary>
    public class UpdateAllWindowsEventArgs
    {
    }

    /// <summary>Data shown in many windows changed: each window redraws.</summary>
    public class UpdateAllWindowsEvent : QueuedEvent<UpdateAllWindowsEventArgs> { }
}
