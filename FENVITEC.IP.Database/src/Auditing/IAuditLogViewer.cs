using System.Collections.Generic;
using System;

namespace FENVITEC.IP.Database.Auditing
{
    /// <summary>
    /// Pending events are logged but not yet written to the committed audit file.
    /// </summary>
    public enum EventState
    {
        Saved,
        Pending,
        /// <summary>Just logged, not yet stored.</summary>
        Local,
        /// <summary>Pushed into the well's history by a save.</summary>
        Changed
    }

    /// <summary>
    /// Reads, filters and deletes audit log events for display.
    /// </summary>
    public interface IAuditLogViewer
    {
        IList<IEvent> GetEvents(string filter);

        /// <summary>
        /// Returns the data attached to an event; check HasData first.
        /// </summary>
        string GetData(IEvent eventEntry);

        void DeleteEvent(IEvent eventEntry);

        IEnumerable<String> GetAllUserNames();

        IEnumerable<String> GetAllVisibleEventTypes();

        IEnumerable<String> GetAllObjectIds();

        Guid CurrentUserSessionId { get; }
    }
}
