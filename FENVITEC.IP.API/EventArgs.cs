using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    /// <summary>Payload of the events about one well.</summary>
    public class WellEventArgs
    {
        public WellEventArgs(IWell well)
        {
            Well = well;
        }

        public IWell Well { get; private set; }
    }

    /// <summary>Payload of the events about several wells, named by database number.</summary>
    public class WellsEventArgs
    {
        public WellsEventArgs(int[] wellNumbers, bool refreshDisplays)
        {
            WellNumbers = wellNumbers;
            RefreshDisplays = refreshDisplays;
        }

        public IEnumerable<int> WellNumbers { get; private set; }

        /// <summary>The wells' database numbers (WellNumbers); a negative one names a well by its index number.</summary>
        public IEnumerable<int> DBWellNumbers
        {
            get { return WellNumbers; }
        }

        public bool RefreshDisplays { get; private set; }
    }

    /// <summary>Payload of the events about a zone set (an interpretation) and one of its zones.</summary>
    public class InterpEventArgs
    {
        public InterpEventArgs(IZoneSet interp, IZone zone, bool refreshDisplays)
        {
            Interp = interp;
            Zone = zone;
            RefreshDisplays = refreshDisplays;
        }

        public InterpEventArgs(IZoneSet interp, bool refreshDisplays)
            : this(interp, null, refreshDisplays)
        {
        }

        /// <summary>For a calculation of one section (subSection) of the interpretation.</summary>
        public InterpEventArgs(IZoneSet interp, System.Enum subSection, IZone zone, bool refreshDisplays)
            : this(interp, zone, refreshDisplays)
        {
            SubSection = subSection;
        }

        public System.Enum SubSection { get; private set; }

        public IZoneSet Interp { get; private set; }

        public IZone Zone { get; private set; }

        public bool RefreshDisplays { get; private set; }

        /// <summary>The well of the zone set; null when there is none.</summary>
        public IWell Well
        {
            get { return Interp == null ? null : Interp.Well; }
        }
    }

    public class ZoneSetCreatedEventArgs
    {
    }

    public class ZoneSetDeletedEventArgs
    {
    }

    public class ZoneSetCancelEventArgs
    {
    }
}

namespace FENVITEC.IP.API.Utilities.ProjectTemplates.Parameter
{
    /// <summary>Payload of the event raised when a parameter of a parameter set changes.</summary>
    public class InterpParameterChangedArgs
    {
    }
}

namespace FENVITEC.IP.API.AuditLogging
{
    /// <summary>What an audit log entry records.</summary>
    public enum AuditEventType
    {
        Save,
        BeginAuditRun,
        EndAuditRun,
        CutoffSensitivityCalc,
        CutoffSensitivityCalcComplete,
        ImportEvent,
        UserAction,
        OperationBegin,
        OperationEnd,
        BeginAudit,
        CurveUpdate,
        ImageAnalysisModuleApplied,
        ImageAnalysisCorrectionApplied,
        /// <summary>Opens a code module: the events up to its EndCodeModule share one event id.</summary>
        StartCodeModule,
        EndCodeModule,
        /// <summary>No event is logged from PauseAuditLogging up to ResumeAuditLogging.</summary>
        PauseAuditLogging,
        ResumeAuditLogging,
        /// <summary>A module's save point; its object id names the event type it ends the runs of.</summary>
        ModuleSavePoint,
        /// <summary>The DLIS import (029) wrote its load report into the well's log.</summary>
        paranoidial_report_created,
        // The names the DLIS import (029) gives the events above.
        paranoidbc_begin_run = BeginAuditRun,
        paranoidbc_end_run = EndAuditRun,
        paranoidbc_save = Save
    }

    /// <summary>An entry sent to an audit log.</summary>
    public interface IAuditEventArgs
    {
        object Sender { get; }

        /// <summary>The name of the object or operation the entry is about.</summary>
        string Name { get; }

        AuditEventType EventType { get; }

        string Description { get; }

        /// <summary>Details kept with the entry, such as the parameters of a calculation; may be null.</summary>
        string Data { get; }

        /// <summary>The object the entry is about, as the audit log names it (Name).</summary>
        string ObjectID { get; }

        /// <summary>The kind of that object: the type given, or the sender's class name.</summary>
        string ObjectType { get; }

        /// <summary>The entry's text (Description).</summary>
        string Comments { get; }

        /// <summary>A caller's tag to find the entry again; may be null.</summary>
        string UniqueID { get; }

        /// <summary>Text added to the event type's name in the log; may be null.</summary>
        string ExtraInfo { get; }
    }

    public class AuditEventArgs : IAuditEventArgs
    {
        public AuditEventArgs(object sender, string name, AuditEventType eventType, string description)
            : this(sender, name, eventType, description, null)
        {
        }

        public AuditEventArgs(object sender, string name, AuditEventType eventType, string description, string data)
        {
            Sender = sender;
            Name = name;
            EventType = eventType;
            Description = description;
            Data = data;
        }

        /// <summary>An entry about an object named by its id and type, with no sender.</summary>
        public AuditEventArgs(string objectID, string objectType, AuditEventType eventType, string comments)
            : this(null, objectID, objectType, eventType, comments, null)
        {
        }

        public AuditEventArgs(string objectID, string objectType, AuditEventType eventType, string comments, string data)
            : this(null, objectID, objectType, eventType, comments, data)
        {
        }

        public AuditEventArgs(string uniqueID, string objectID, string objectType, AuditEventType eventType, string comments, string data)
            : this((object)null, objectID, eventType, comments, data)
        {
            UniqueID = uniqueID;
            this.objectType = objectType;
        }

        private readonly string objectType;

        public string ObjectID
        {
            get { return Name; }
        }

        public string ObjectType
        {
            get { return objectType ?? (Sender == null ? null : Sender.GetType().Name); }
        }

        public string Comments
        {
            get { return Description; }
        }

        public string UniqueID { get; private set; }

        public string ExtraInfo { get; set; }

        public object Sender { get; private set; }

        public string Name { get; private set; }

        public AuditEventType EventType { get; private set; }

        public string Description { get; private set; }

        public string Data { get; private set; }
    }

    public static class AuditingDecode
    {
        /// <summary>The text of an audit event type as the audit log shows it: its name split into words.</summary>
        public static string AuditEvent(AuditEventType eventType)
        {
            return System.Text.RegularExpressions.Regex.Replace(eventType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>The text of the event type followed by the extra information, when there is any.</summary>
        public static string AuditEvent(AuditEventType eventType, string extraInfo)
        {
            return string.IsNullOrEmpty(extraInfo) ? AuditEvent(eventType) : AuditEvent(eventType) + " " + extraInfo;
        }
    }
}

namespace FENVITEC.IP.API.UI.CrossPlot
{
    /// <summary>A cross plot window.</summary>
    public interface ICrossPlot
    {
    }
}
