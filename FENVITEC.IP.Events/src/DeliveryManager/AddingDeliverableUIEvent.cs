/*
 * Queued event whose payload pairs a delivery template with a well, both fixed at construction;
 * Handled is the one writable property, so subscribers can mark the payload as dealt with.
 */
using FENVITEC.IP.API;
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.Services.Interfaces.DeliveryManager;

namespace FENVITEC.IP.Events.DeliveryManager
{
    public class AddingDeliverableUIEvent : QueuedEvent<AddingDeliverableUIEventArgs>
    {
    }

    public class AddingDeliverableUIEventArgs
    {
        public AddingDeliverableUIEventArgs(IDeliveryTemplate deliveryTemplate, IWell well)
        {
            DeliveryTemplate = deliveryTemplate;
            Well = well;
        }

        public IDeliveryTemplate DeliveryTemplate { get; private set; }
        public bool Handled { get; set; }
        public IWell Well { get; private set; }
    }
}
