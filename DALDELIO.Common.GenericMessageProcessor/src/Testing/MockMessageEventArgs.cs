/*
 * Event args that simply return the message type, id and payload given to the constructor, so
 * message handling can be driven without a real channel.
 */
namespace DALDELIO.Common.GenericMessageProcessor.Testing
{
    class MockMessageEventArgs : BaseMessageEventArgs
    {
        int id;
        byte[] data;

        public MockMessageEventArgs(int messageType, int id, byte[] data)
        {
            this.MessageType = messageType;
            this.id = id;
            this.data = data;
        }

        public override int GetId()
        {
            return id;
        }

        public override byte[] GetByteArray()
        {
            return data;
        }
    }
}
