using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Events
{
    /// <summary>
    /// Event fired after a zone has been added to a zone set
    /// </summary>
    public class ZoneAddedEvent : QueuedEvent<ZoneAddedEventArgs>
    {
    }

    /// <summary>
    /// Event fired when a zone is being deleted from a zone set
    /// </summary>
    public class ZoneDeletingEvent : QueuedEvent<ZoneDeletingEventArgs>
    {
        /// <summary>
        /// Raised before a zone is deleted from its set; cancelling keeps the zone.
        /// </summary>
        public ZoneDeletingEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a zone has been resized (either its name or depths change) but before the 
    /// resizing is saved
    /// </summary>
    public class ZoneResizedEvent : QueuedEvent<ZoneResizedEventArgs>
    {
        /// <summary>
        /// Covers name changes as well as depth changes, and is raised before the change is saved.
        /// </summary>
        public ZoneResizedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a zone has been deleted from a zone set
    /// </summary>
    public class ZoneDeletedEvent : QueuedEvent<ZoneDeletedEventArgs>
    {
        /// <summary>
        /// Payload holds the zone's name and depths, since the zone object is gone.
        /// </summary>
        public ZoneDeletedEvent()
        {
        }
    }
}
