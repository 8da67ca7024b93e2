/*
 * A per-well transaction handle with a Guid id, the access options it was opened with, and an
 * EndTransaction call.
 */
using System;

namespace FENVITEC.IP.Database
{
    public interface IDatabaseSession : IDisposable
    {
        int WellId { get; }
        Guid Id { get; }
        AppConstants.Database.AccessOptions Options { get; }

        void EndTransaction();
    }
}
