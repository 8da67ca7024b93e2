/*
 * Pairs an encodeable with an object id and sends both over a channel, re-encoding the encodeable
 * on every send under its own export message type.
 */
namespace DALDELIO.Common.GenericMessageProcessor
{
    public class WithId<T> where T : BaseEncodeable
    {
        public T Encodeable { get; set; }

        public int ObjectId { get; set; }

        public WithId(T encodeable, int objectId)
        {
            Encodeable = encodeable;
            ObjectId = objectId;
        }

        public void SendOverChannel(IChannel channel)
        {
            channel.Send(Encodeable.ExportMessageType, ObjectId, Encodeable.EncodeInByteArray());
        }
    }
}
