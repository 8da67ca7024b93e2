/*
 * Carries a received message's type code, object id and raw payload as event data. The payload is
 * available either as the stored byte array or decoded as UTF-8 text.
 */
using System;
using System.Text;
using DALDELIO.Common.GenericMessageProcessor;

namespace DALDELIO.Common.SocketCommsManager
{
    public class BaseMessageReceivedEventArgs : BaseMessageEventArgs
    {
        private readonly int myObjectId;
        private readonly byte[] myMessagePayload;

        #region Constructor

        public BaseMessageReceivedEventArgs(int messageCode, int objectId, Byte[] messagePayload)
        {
            myMessagePayload = messagePayload;
            myObjectId = objectId;
            MessageType = messageCode;
        }

        #endregion Constructor

        #region Build Out

        /// <summary>
        /// Decodes every payload byte as UTF-8, so the bytes 0x48 0x69 give "Hi".
        /// </summary>
        public String GetString()
        {
            return Encoding.UTF8.GetString(myMessagePayload);
        }

        public override int GetId()
        {
            return myObjectId;
        }

        public override byte[] GetByteArray()
        {
            return myMessagePayload;
        }

        #endregion Build Out
    }
}
