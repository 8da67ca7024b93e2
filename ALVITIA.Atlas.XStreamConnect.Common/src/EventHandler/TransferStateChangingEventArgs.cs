/*
 * Carries the state a transfer moves from and the state it moves to. Both have private setters, so
 * handlers can read the states but cannot change them.
 */
using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.EventHandler
{
    [Serializable]
    public class TransferStateChangingEventArgs : EventArgs
    {
        public TransferStateChangingEventArgs(EAdapterTransferState fromState, EAdapterTransferState toState)
        {
            FromState = fromState;
            ToState = toState;
        }

        public EAdapterTransferState FromState { get; private set; }
        public EAdapterTransferState ToState { get; private set; }
    }
}
