using System;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>A well diagram was changed; views of it rebuild from it.</summary>
    public class WellDiagramUpdatedEvent : QueuedEvent<WellDiagramEventArgs> { }

    /// <summary>Payload of the events about one well diagram, named by its Id.</summary>
    public class WellDiagramEventArgs : EventArgs
    {
        public WellDiagramEventArgs(Guid wellDiagramId)
        {
            WellDiagramId = wellDiagramId;
        }

        public Guid WellDiagramId { get; private set; }
    }
}
