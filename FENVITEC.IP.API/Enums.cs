using System;

namespace FENVITEC.IP.API
{
    /// <summary>How a curve's samples are held.</summary>
    public enum CurveDataType
    {
        Single,
        Text
    }

    /// <summary>
    /// The older description of a curve's values, kept beside CurveDataType.
    /// </summary>
    public enum DataType
    {
        None,
        Float,
        String
    }

    /// <summary>
    /// A well's state in this session. Copy means it was loaded as a private copy because it
    /// could not be locked, so it cannot be saved back over the original.
    /// </summary>
    public enum WellStatus
    {
        Undefined,
        Loaded,
        Copy,
        Deleted
    }

    /// <summary>The kinds of zone set; a zone set may be of several kinds at once.</summary>
    [Flags]
    public enum ZoneSet
    {
        Zones = 0,
        DepthZone = 1,
        CoreZone = 2,
        PotentialZone = 4
    }
}
