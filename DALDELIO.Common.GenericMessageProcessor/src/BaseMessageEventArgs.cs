/*
 * Received message data: a message type plus an object id and payload supplied by subclasses,
 * which PopulateObject feeds straight into an encodeable's decoder.
 */
using System;

namespace DALDELIO.Common.GenericMessageProcessor
{
    public abstract class BaseMessageEventArgs : EventArgs
    {
        public int MessageType { get; protected set; }

        public abstract int GetId();
        public abstract byte[] GetByteArray();

        public BaseMessageEventArgs()
        {
            
        }

        public void PopulateObject(BaseEncodeable encodeable)
        {
            encodeable.DecodeFromByteArray(GetByteArray());
        }
    }
}
