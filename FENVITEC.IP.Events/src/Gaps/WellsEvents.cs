using FENVITEC.IP.API;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>Wells (by database number) were opened in the session.</summary>
    public class WellsOpenedEvent : QueuedEvent<WellsEventArgs> { }

    /// <summary>Wells (by database number) were saved to the database.</summary>
    public class WellsSavedEvent : QueuedEvent<WellsEventArgs> { }

    /// <summary>Wells are about to close; a negative number names a well by its index number.</summary>
    public class WellsClosingEvent : QueuedEvent<WellsEventArgs> { }

    /// <summary>Wells were deleted from the database; a negative number names a well by its index number.</summary>
    public class WellsDeletedEvent : QueuedEvent<WellsEventArgs> { }

    /// <summary>Payload of the event raised when a database has been opened as the project database.</summary>
    public class DatabaseLoadedEventArgs
    {
        public DatabaseLoadedEventArgs(string databasePath)
        {
            DatabasePath = databasePath;
        }

        public string DatabasePath { get; private set; }
    }

    /// <summary>A database was opened as the project database: what belonged to the one before is let go.</summary>
    public class DatabaseLoadedEvent : QueuedEvent<DatabaseLoadedEventArgs> { }
}
