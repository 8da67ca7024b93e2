using System;
using System.Collections.Generic;
using FENVITEC.IP.Database.Auditing;

namespace FENVITEC.IP.Database.FileBased.Auditing.Database
{
    /// <summary>
    /// The store of a well's saved audit events, which an AuditLogger pushes its pending events
    /// into and reads them back from.
    /// </summary>
    public interface IHistoryDatabase : IDisposable
    {
        bool PullHistory(AuditLogger auditLogger, PendingHistoryDatabase pendingHistoryDatabase);

        IEnumerable<IEvent> GetEvents(AuditLogger auditLogger, string filter, int displayIdOffset);

        long GetMaximumDisplayId();

        string GetData(AuditLogger auditLogger, Guid eventEntryEventId);

        void DeleteEvent(AuditLogger auditLogger, Guid eventEntryEventId, Guid eventEntrySubEventId);

        IEnumerable<string> GetStringItems(AuditLogger auditLogger, string columnName, string filter);

        long GetEventCount(AuditLogger auditLogger);
    }

    /// <summary>A history store that is not a plain file and takes in the events of an old history file.</summary>
    public interface IUpgradeableHistoryDatabase
    {
        bool UpgradeDatabase(AuditLogger auditLogger, HistoryDatabase database);
    }

    /// <summary>A database that audit events can be read from: a history or a pending history file.</summary>
    public interface IHistoryDataProvider
    {
    }
}
