/*
 * Declares the COM-visible audit logging contract. An IAuditable exposes its logger and history ID
 * and raises events through SendEvent. Loggers take events through LogEvent overloads, which range
 * from a single event-args object to explicit object ID, type, comments, data and unique ID.
 * IEvent is the read-only shape of one logged entry, and IFileBasedAuditLogger adds saving to a
 * named file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using FENVITEC.IP.Database;
using FENVITEC.IP.API.AuditLogging;

namespace FENVITEC.IP.Database.Auditing
{
    [ComVisible(true)]
    [Guid("DDCC8579-8360-42b4-B54F-F6800E39D123")]
    public interface IAuditLogger : IDisposable
    {
        /// <summary>
        /// This overload is kept out of COM even though the interface is COM-visible, so COM
        /// callers use the string-based overloads.
        /// </summary>
        [ComVisible(false)]
        void LogEvent(Object sender, IAuditEventArgs args);
        void LogEvent(string objectID, string objectType, AuditEventType eventType, string comments);
        void LogEvent(string objectID, string objectType, AuditEventType eventType, string comments, string data);
        /// <summary>
        /// This is the fullest overload; the shorter ones leave out uniqueID, then data.
        /// </summary>
        void LogEvent(string uniqueID, string objectID, string objectType, AuditEventType eventType, string comments, string data);
        void WaitForSave(IEnumerable<IAuditLogger> auditLoggers);
        long LoggedEventCount { get; }
        Guid CurrentUserSessionId { get; }
        void CloneEvents(IAuditable sourceItem, IAuditable destinationItem);
        /// <summary>
        /// Unlike the two-argument overload, this one names the logger that receives the cloned
        /// events.
        /// </summary>
        void CloneEvents(IAuditable sourceItem, IAuditable destinationItem, IAuditLogger destinationAuditLogger);
    }

    [ComVisible(true)]
    [Guid("29024FA6-50C9-4eb3-B73C-EE12AF2E9731")]
    public interface IAuditable
    {
        IAuditLogger AuditLogger { get; }

        string HistoryID { get; }

        void SendEvent(IAuditEventArgs args);
    }

    public interface IEvent
    {
        /// <summary>
        /// EventState tells whether the entry is saved, pending, only local, or changed by a save.
        /// </summary>
        EventState State { get; }
        long DisplayId { get; }
        Guid EventId { get; }
        Guid SubEventId { get; }
        string EventType { get; }
        DateTime DateTime { get; }
        string ObjectId { get; }
        string ObjectType { get; }
        string UserName { get; }
        string Comments { get; }
        string UniqueId { get; }
        bool HasData { get; }
    }

    public interface IFileBasedAuditLogger
    {
        void Save(string fileName);
        void SaveCopyAs(string fileName);
    }
}
