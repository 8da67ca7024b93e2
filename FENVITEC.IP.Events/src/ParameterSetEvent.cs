/*
 * Declares five queued events for parameter sets with no payload classes of their own: the
 * list-changed event carries WellsEventArgs, the parameter-changed event
 * InterpParameterChangedArgs, and the other three InterpEventArgs.
 */
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Utilities.ProjectTemplates.Parameter;

namespace FENVITEC.IP.Events
{
    public class ParameterSetsChangedEvent : QueuedEvent<WellsEventArgs>
    {
    }

    public class ParameterSetChangedEvent : QueuedEvent<InterpEventArgs>
    {
    }

    public class ParameterSetParameterChangedEvent : QueuedEvent<InterpParameterChangedArgs>
    {
    }

    public class ParameterSetRecalculatedEvent : QueuedEvent<InterpEventArgs>
    {
    }

    public class ParameterSetFailedToLoadAsDataMissingFromDatabaseEvent : QueuedEvent<InterpEventArgs>
    {
    }
}
