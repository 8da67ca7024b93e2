/*
 * A disposable operation that also lets the caller wait until it is complete.
 */
using System;

namespace FENVITEC.IP.Database
{
    public interface IBackgroundOperation : IOperation, IDisposable
    {
        void WaitUntilComplete();
    }
}
