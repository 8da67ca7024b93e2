using System;

namespace FENVITEC.IP.API
{
    /// <summary>How a curve's samples are held.</summary>
    public enum CurveDataType
    {
        Single,
        Text,
        /// <summary>The names the image-analysis parts use for text curves.</summary>
        String = Text,
        NonNumericType = Text,
        /// <summary>The names the DLIS import (029) uses for number and text curves.</summary>
        Real = Single,
        Alpha = Text,
        /// <summary>The names the pick import (046) uses for number and text curves.</summary>
        Float = Single,
        JString = Text,
        /// <summary>The name the Kingdom Connector (093) uses for number curves.</summary>
        CDT_Float = Single
    }

    /// <summary>
    /// The older description of a curve's values, kept beside CurveDataType.
    /// </summary>
    public enum DataType
    {
        None,
        Float,
        String,
        /// <summary>The name the charting part uses for floating-point values.</summary>
        Real = Float,
        /// <summary>Values logged against depth, as modules create their result curves.</summary>
        Logging,
        /// <summary>The name the DLIS import (029) gives a curve whose values it cannot store.</summary>
        UNKNOWN = None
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
        Deleted,
        /// <summary>The name the image-analysis parts test a loaded well by.</summary>
        InquestIn = Loaded,
        /// <summary>A well being imported, and one just imported: neither is edited by modules.</summary>
        Imported,
        PostImport,
        /// <summary>Made in this session and not yet saved to the database.</summary>
        New
    }

    /// <summary>The kinds of zone set; a zone set may be of several kinds at once.</summary>
    [Flags]
    public enum ZoneSet
    {
        Zones = 0,
        DepthZone = 1,
        CoreZone = 2,
        PotentialZone = 4,
        /// <summary>The Cutoff and Summation interpretation's parameter set, named "Int".</summary>
        Int = 8,
        CutoffAndSummation = Int,
        /// <summary>A parameter set that image analysis makes, such as the structural de-rotation zones.</summary>
        ImageAnalysis = 16,
        /// <summary>Zones between surfaces, whose thicknesses are mapped.</summary>
        ISOPACH = 32,
        /// <summary>Zones of one lithology each.</summary>
        LithologySet = 64,
        /// <summary>The zones that a module's results are kept for, such as the curve auto edit's.</summary>
        Results = 128,
        /// <summary>The zones of an acoustic waveform processing session, each with its modes' parameters.</summary>
        tAcoustic = 256,
        /// <summary>A well's formation tops (picks), such as those the Kingdom Connector imports and exports.</summary>
        PickSet = 512,
        WellPicks = PickSet
    }

    /// <summary>Which zones of a zone set a list offers: all of them, or those below the surface.</summary>
    public enum ZoneSetFilter
    {
        AllZones,
        SubSurface
    }
}
