using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API.AuditLogging;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    /// <summary>
    /// The event types that steer logging (save points, pause and resume) and are kept but not
    /// shown: they get no display id and are left out of the event type lists.
    /// </summary>
    public static class NonVisibleEventTypes
    {
        private static readonly string[] eventTypes =
        {
            AuditingDecode.AuditEvent(AuditEventType.ModuleSavePoint),
            AuditingDecode.AuditEvent(AuditEventType.PauseAuditLogging),
            AuditingDecode.AuditEvent(AuditEventType.ResumeAuditLogging)
        };

        /// <summary>The stored texts of the event types.</summary>
        public static IEnumerable<string> Get()
        {
            return eventTypes;
        }

        /// <summary>A filter on the Events table that keeps the visible events only.</summary>
        public static string GetSQLFilter()
        {
            return "EventType not in (" + string.Join(", ", eventTypes.Select(t => "'" + t.Replace("'", "''") + "'")) + ")";
        }
    }
}
