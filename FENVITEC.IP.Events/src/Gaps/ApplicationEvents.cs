using FENVITEC.IP.API;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>Payload of the event raised when the program is about to close.</summary>
    public class ApplicationClosingEventArgs
    {
    }

    /// <summary>The program is closing: services let go of what they hold.</summary>
    public class ApplicationClosingEvent : QueuedEvent<ApplicationClosingEventArgs> { }
}

namespace FENVITEC.IP.Events.Misc
{
    /// <summary>A well's data changed outside its displays, which reload it from the well.</summary>
    public class DBRefreshEvent : QueuedEvent<WellEventArgs> { }
}
