using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Events
{
    /// <summary>
    /// Event fired while a well is opening
    /// </summary>
    public class WellOpeningEvent : QueuedEvent<WellOpeningEventArgs>
    {
        public WellOpeningEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well has been successfully opened
    /// </summary>
    public class WellOpenedEvent : QueuedEvent<WellEventArgs>
    {
        public WellOpenedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired while a well is in the process of closing
    /// </summary>
    public class WellClosingEvent : QueuedEvent<WellClosingEventArgs>
    {
        public WellClosingEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well has been closed
    /// </summary>
    public class WellClosedEvent : QueuedEvent<WellDBNumberEventArgs>
    {
        /// <summary>
        /// Carries only the database number, since the well object is closed when this is raised.
        /// </summary>
        public WellClosedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well has been created, but before anything has been written to the database
    /// </summary>
    public class WellCreatedEvent : QueuedEvent<WellEventArgs>
    {
        public WellCreatedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well has been renamed
    /// </summary>
    public class WellRenamedEvent : QueuedEvent<WellEventArgs>
    {
        public WellRenamedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired just before a well is saved to the database
    /// </summary>
    public class WellSavingEvent : QueuedEvent<WellSavingEventArgs>
    {
        public WellSavingEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well is saved to the database
    /// </summary>
    public class WellSavedEvent : QueuedEvent<WellSavedEventArgs>
    {
        public WellSavedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well is written to the database, but before everything has been committed
    /// </summary>
    public class WellCommittedEvent : QueuedEvent<WellEventArgs>
    {
        public WellCommittedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired before a well is loaded from the database
    /// </summary>
    public class WellLoadingEvent : QueuedEvent<WellLoadingEventArgs>
    {
        public WellLoadingEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well is loaded from the database
    /// </summary>
    public class WellLoadedEvent : QueuedEvent<WellEventArgs>
    {
        public WellLoadedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well's units have been changed
    /// </summary>
    public class WellUnitsChangedEvent : QueuedEvent<WellUnitsChangedEventArgs>
    {
        public WellUnitsChangedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after the well's default depth curve was created due to a loading problem, or
    /// a save-as operation
    /// </summary>
    public class WellDefaultDepthCurveCreatedEvent : QueuedEvent<WellEventArgs>
    {
        public WellDefaultDepthCurveCreatedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well's depth range changes
    /// </summary>
    public class WellDepthRangeChangedEvent : QueuedEvent<WellEventArgs>
    {
        public WellDepthRangeChangedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a different well is set to be the active well
    /// </summary>
    public class WellActiveChangedEvent : QueuedEvent<WellEventArgs>
    {
        public WellActiveChangedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired when a different well is about to become the active well
    /// </summary>
    public class WellActiveChangingEvent : QueuedEvent<WellActiveChangingEventArgs>
    {
        public WellActiveChangingEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a well's depth reference (KB) has changed
    /// </summary>
    public class WellDepthReferenceChangedEvent : QueuedEvent<WellEventArgs>
    {
        public WellDepthReferenceChangedEvent()
        {
        }
    }

    /// <summary>
    /// Raised when the curve used for TVD changes; the payload is that curve rather than the well.
    /// </summary>
    public class WellTvdCurveChangedEvent : QueuedEvent<CurveEventArgs>
    {
        public WellTvdCurveChangedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired when there was an error opening the database - bad access, corrupted, etc.
    /// </summary>
    public class DatabaseOpeningErrorsEvent : QueuedEvent<string>
    {
        public DatabaseOpeningErrorsEvent()
        {
        }
    }

    /// <summary>
    /// Raised after a well's data set has loaded.
    /// </summary>
    public class WellDataSetLoadedEvent : QueuedEvent<WellEventArgs>
    {
        public WellDataSetLoadedEvent()
        {
        }
    }

    /// <summary>
    /// Raised once after a bulk update of well header information, rather than once per field.
    /// </summary>
    public class WellHeaderInfoBulkUpdatedEvent : QueuedEvent<WellEventArgs>
    {
        public WellHeaderInfoBulkUpdatedEvent()
        {
        }
    }

}
