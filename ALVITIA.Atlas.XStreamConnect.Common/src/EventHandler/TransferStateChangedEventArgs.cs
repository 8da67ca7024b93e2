/*
 * Carries the EAdapterTransferState that a transfer has reached. The public setter lets any
 * handler overwrite it.
 */
using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.EventHandler
{
    [Serializable]
    public class TransferStateChangedEventArgs : EventArgs
    {
        public TransferStateChangedEventArgs(EAdapterTransferState transferState)
        {
            TransferState = transferState;
        }

        public EAdapterTransferState TransferState { get; set; }
    }
}
