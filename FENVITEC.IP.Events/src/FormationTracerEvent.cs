/*
 * Three queued events: two about windows closing, sharing an empty payload, and one announcing a
 * project rename, whose payload holds the new name read-only from construction.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class FTSetupWindowClosedEvent : QueuedEvent<FTCloseEventArgs> { }
    public class FTAnalysisWindowClosingEvent : QueuedEvent<FTCloseEventArgs> { }
    public class FTProjectNameUpdatedEvent : QueuedEvent<FTProjectNameUpdatedEventArgs> { }

    public class FTCloseEventArgs
    {
    }

    public class FTProjectNameUpdatedEventArgs
    {
        string _newName;
        public FTProjectNameUpdatedEventArgs(string newName)
        {
            _newName = newName;
        }

        public string NewName { get { return _newName; } }
    }
}
