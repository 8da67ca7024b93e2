/*
 * Queued event carrying plain EventArgs, with no payload data of its own.
 */
using System;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class CurrentDatabasePrimaryWellIdentifierOptionChangedEvent : QueuedEvent<EventArgs> { }
}
