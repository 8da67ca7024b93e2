/*
 * Frames messages for a transport. Transmit writes a 12-byte header of three little-endian 32-bit
 * integers (type, payload length, object id) followed by the payload. Receive reads that same
 * header and then asks for the announced number of payload bytes. A null payload counts as empty
 * in both directions, so it is sent with a length of zero and read back as an empty array.
 */
using System.Linq;
using DALDELIO.Common.GenericMessageProcessor;
using DALDELIO.Common.TransportLayerInterface;

namespace DALDELIO.Common.SocketCommsManager
{
    public class Message : BaseMessageEventArgs
    {
        public Message()
        {
        }

        public Message(int messageType, int objectId, byte[] payload)
        {
            MessageType = messageType;
            this.objectId = objectId;
            this.payload = payload;
        }

        #region Other

        private int objectId;
        private byte[] payload;

        #endregion Other

        #region Template Methods

        public static Message Receive(ITransportObj commsChannelInterface)
        {
            var message = new Message();
            const int intSize = 4;

            // The whole header is read in one call. Type, length and id take four bytes each,
            // least significant first: the bytes 0x10 0x01 0x00 0x00 give 16 + 1*256 = 272.
            var converterArray = commsChannelInterface.Receive(3*intSize);
            message.MessageType = converterArray[0] + converterArray[1]*256 + converterArray[2]*256*256 +
                                      converterArray[3]*256*256*256;
            var payloadByteCount = converterArray[intSize + 0] + converterArray[intSize + 1]*256 +
                                   converterArray[intSize + 2]*256*256 + converterArray[intSize + 3]*256*256*256;
            message.objectId = converterArray[intSize*2] + converterArray[intSize*2 + 1]*256 +
                                   converterArray[intSize*2 + 2]*256*256 + converterArray[intSize*2 + 3]*256*256*256;

            // A zero or negative length reads nothing more and gives an empty payload.
            if (payloadByteCount > 0)
                message.payload = commsChannelInterface.Receive(payloadByteCount);
            else
                message.payload = new byte[0];

            return message;
        }

        public bool Transmit(ITransportObj commsInterface)
        {
            // Each int is split into four bytes by shifting and truncating, the reverse of the
            // decoding in Receive, so 272 becomes 0x10 0x01 0x00 0x00.
            var transmitArray = new[] {MessageType, PayLoadByteCount, objectId}
                .SelectMany(i => new[]
                {
                    (byte) i, (byte) (i >> 8), (byte) (i >> 16), (byte) (i >> 24)
                })
                .Concat(GetByteArray())
                .ToArray();

            return commsInterface.Send(transmitArray);
        }

        #endregion Template Methods

        #region Autonomic

        private int PayLoadByteCount
        {
            get
            {
                if (payload != null)
                    return payload.Length;
                return 0;
            }
        }

        #endregion Autonomic

        #region BaseMessageEventArgs abstract

        public override int GetId()
        {
           return objectId;
        }

        public override byte[] GetByteArray()
        {
            return payload??new byte [0];
        }

        #endregion BaseMessageEventArgs
    }
}
