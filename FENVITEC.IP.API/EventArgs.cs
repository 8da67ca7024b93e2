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
        ImageAnalysisCorrectionApplied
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
    }
}

namespace FENVITEC.IP.API.UI.CrossPlot
{
    /// <summary>A cross plot window.</summary>
    public interface ICrossPlot
    {
    }
}
