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
        Save
    }

    /// <summary>An entry sent to an audit log.</summary>
    public interface IAuditEventArgs
    {
    }
}

namespace FENVITEC.IP.API.UI.CrossPlot
{
    /// <summary>A cross plot window.</summary>
    public interface ICrossPlot
    {
    }
}
