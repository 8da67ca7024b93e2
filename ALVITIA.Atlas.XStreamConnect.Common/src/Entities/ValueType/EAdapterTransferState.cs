/*
 * States an adapter passes through while transferring; Idle is 0 and so the default.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    public enum EAdapterTransferState
    {
        Idle = 0,
        Waiting = 1,
        Starting = 2,
        Stopping = 3,
        Transferring = 4,
        Suspended = 5
    }
}
