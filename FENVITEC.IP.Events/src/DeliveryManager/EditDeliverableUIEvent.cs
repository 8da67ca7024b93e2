/*
 * Queued event shaped like the adding-deliverable event: its payload fixes a delivery template and
 * a well at construction and leaves only Handled writable, so subscribers can flag that they acted
 * on it.
 */
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.Services.Interfaces.DeliveryManager;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Events.DeliveryManager
{
    public class EditDeliverableUIEvent : QueuedEvent<EditDeliverableUIEventArgs>
    { }

    public class EditDeliverableUIEventArgs
    {
        public EditDeliverableUIEventArgs(IDeliveryTemplate deliveryTemplate, IWell well)
        {
            DeliveryTemplate = deliveryTemplate;
            Well = well;
        }

        public IDeliveryTemplate DeliveryTemplate { get; private set; }
        public bool Handled { get; set; }
        public IWell Well { get; private set; }
    }
}
