/*
 * Holds one audit event as a read-only value; the setters are private, so entries come only from
 * the three factories. FromDataReader turns a row shaped like GetEventsReader's result into an
 * entry with the state the caller gives, FromArgs builds a new Local entry from raw audit
 * arguments, and CloneToNewEvent copies an entry under a new event id. The payload sits in the
 * internal Data property, which only the two in-memory factories fill. Entries read from a
 * database carry only HasData.
 */
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.Database.Auditing;
using System;
using System.Data.Common;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    public class EventEntry : IEvent
    {
        public EventState State { get; private set; }

        /// <summary>
        /// Zero when the source row had no display number.
        /// </summary>
        public long DisplayId { get; private set; }

        public Guid EventId { get; private set; }

        public Guid SubEventId { get; private set; }

        public string EventType { get; private set; }

        public DateTime DateTime { get; private set; }

        public string ObjectId { get; private set; }

        public string ObjectType { get; private set; }

        public string UserName { get; private set; }

        public string Comments { get; private set; }

        public string UniqueId { get; private set; }

        public bool HasData { get; private set; }

        /// <summary>
        /// The placeholders are numbered out of argument order so that DisplayId ({9}) and State
        /// ({7}) come first. ObjectType and Comments are left out. The time prints as day,
        /// abbreviated month, year and 24-hour time with milliseconds.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Display Id: {9}, State: {7}, Id: {0}, SubId: {1}, Type: {2}, DateTime: {3}, ObjectId: {4}, UserName: {5}, UniqueId: {6}, Has Data: {8}",
                EventId,
                SubEventId,
                EventType,
                DateTime.ToString("d MMM yyyy H:mm:ss.fff"),
                ObjectId,
                UserName,
                UniqueId,
                State,
                HasData,
                DisplayId);
        }

        internal string Data
        {
            get;
            private set;
        }

        /// <summary>
        /// Needs the DisplayId and DataCount columns besides the Events columns. The Guid
        /// constructor throws when EventId or SubEventId is null or malformed, while the other text
        /// columns become null for database nulls through the as string casts.
        /// </summary>
        internal static EventEntry FromDataReader(DbDataReader reader, EventState state)
        {
            return new EventEntry
            {
                State = state,
                DisplayId = reader.IsDBNull(reader.GetOrdinal("DisplayId")) ? 0 : (long)reader["DisplayId"],
                EventId = new Guid(reader["EventId"] as string),
                SubEventId = new Guid(reader["SubEventId"] as string),
                EventType = reader["EventType"] as string,
                DateTime = (DateTime)reader["DateTime"],
                ObjectId = reader["ObjectId"] as string,
                ObjectType = reader["ObjectType"] as string,
                UserName = reader["UserName"] as string,
                Comments = reader["Comments"] as string,
                UniqueId = reader["UniqueId"] as string,
                HasData = ((long)reader["DataCount"]) > 0,
            };
        }

        /// <summary>
        /// Inside a running module, every event takes the module's EventId and differs only by a
        /// fresh SubEventId, so they later share one display number; without a module, each event
        /// gets its own EventId. UserName comes from the current process account, not from args.
        /// HasData is true for any non-null Data, even an empty string.
        /// </summary>
        internal static EventEntry FromArgs(IAuditEventArgs args, CodeModule runningModule)
        {
            var result = new EventEntry();
            result.State = EventState.Local;
            if (runningModule != null)
            {
                result.EventId = runningModule.EventId;
            }
            else
            {
                result.EventId = Guid.NewGuid();
            }
            result.SubEventId = Guid.NewGuid();
            result.EventType = AuditingDecode.AuditEvent(args.EventType, args.ExtraInfo);
            result.DateTime = DateTime.Now.ToLocalTime();
            result.ObjectId = args.ObjectID;
            result.ObjectType = args.ObjectType;
            result.UserName = Environment.UserName;
            result.Comments = args.Comments;
            result.Data = args.Data;
            result.HasData = result.Data != null;
            result.UniqueId = args.UniqueID;

            return result;
        }

        /// <summary>
        /// Keeps SubEventId, type, time, user and comments, but replaces EventId, ObjectId,
        /// UniqueId and Data, and resets State to Local. HasData is copied from the source, not
        /// computed from the data argument.
        /// </summary>
        internal static EventEntry CloneToNewEvent(EventEntry cloneMe, string data, Guid newEventGuid, string newUid, string newObjID)
        {
            var result = new EventEntry();
            result.State = EventState.Local;
            result.EventId = newEventGuid;
            result.SubEventId = cloneMe.SubEventId;
            result.EventType = cloneMe.EventType;
            result.DateTime = cloneMe.DateTime;
            result.ObjectId = newObjID;
            result.ObjectType = cloneMe.ObjectType;
            result.UserName = cloneMe.UserName;
            result.Comments = cloneMe.Comments;
            result.UniqueId = newUid;
            result.Data = data;
            result.HasData = cloneMe.HasData;

            return result;
        }
    }
}
