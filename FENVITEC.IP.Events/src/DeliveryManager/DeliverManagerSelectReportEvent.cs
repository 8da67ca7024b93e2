/*
 * Two queued events: one carries a report item setting, the other a workflow module with a well.
 * Neither payload has a constructor, and all properties have public setters, so they are filled by
 * object initializers.
 */
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.Services.Interfaces.DeliveryManager;

namespace FENVITEC.IP.Events.DeliveryManager
{
    public class DeliverManagerSelectReportEvent : QueuedEvent<DeliverManagerSelectReportEventArgs>
    {
    }

    public class DeliverManagerWorkflowUpdatedEvent : QueuedEvent<DeliverManagerWorkflowUpdatedEventArgs>
    {
    }

    public class DeliverManagerSelectReportEventArgs
    {
        public IReportItemSettings ReportItem { get; set; }
    }

    public class DeliverManagerWorkflowUpdatedEventArgs
    {
        public IWorkflowModule WorkflowModule { get; set; }
        public API.IWell Well { get; set; }
    }
}
