/*
 * Defines the shared enumerations and string constants of the Callemex namespace: value sets for
 * time-depth references, tree item kinds, unit systems, variant data kinds, visibility bits,
 * well-plan points and Z domains. Several members are aliases that share one value.
 * TimeDepthTypeTemplates packs separate fields into one integer that callers read back through its
 * masks.
 */
namespace Callemex
{
    using System;

    /// <summary>
    /// Each value packs three fields: depth kind in bits 0-3, reference level in bits 4-7 and time
    /// kind in bits 8-11. Read a field by masking and comparing for equality, because a bare bit
    /// test can mislead: Seismic (0x23) holds every bit of MDSeismic (0x21).
    /// </summary>
    [Flags]
    public enum TimeDepthTypeTemplates
    {
        /// <summary>
        /// All bits are set, so each mask yields 0xf in its field, which matches no defined field
        /// value.
        /// </summary>
        Invalid = -1,
        None = 0x0000,

        DepthTypeMask = 0x000f, // Bits 0 - 3
        MeasuredFromMask = 0x00f0, // Bits 4 - 7
        TimeTypeMask = 0x0f00, // Bits 8 - 11

        FromKB = 0x0010,
        FromSeismic = 0x0020,
        FromSeaLevel = 0x0030,
        FromSurface = 0x0040,

        MD = FromKB + 0x0001,
        MDSeismic = FromSeismic + 0x0001,
        TVD = FromKB + 0x0002,
        Seismic = FromSeismic + 0x0003,
        TVDSeismic = FromSeismic + 0x0002,
        Subsea = FromSeaLevel + 0x0004,
        TVDSubsea = FromSeaLevel + 0x0002,
        SubseaPositive = FromSeaLevel + 0x0005,
        Surface = FromSurface + 0x0006,

        /// <summary>
        /// Both time values also set 0x2000, which lies outside TimeTypeMask, so masking leaves
        /// 0x0100 or 0x0200.
        /// </summary>
        OneWayTime = 0x2100,
        TwoWayTime = 0x2200,

        OneWayMD = OneWayTime + MD,
        OneWayTVD = OneWayTime + TVD,
        OneWaySeismic = OneWayTime + Seismic,
        OneWaySubsea = OneWayTime + Subsea,

        /// <summary>
        /// Worked example: TwoWaySubsea is 0x2200 + 0x0030 + 0x0004 = 0x2234, which masks back to
        /// FromSeaLevel, depth kind 4 and time kind 0x0200.
        /// </summary>
        TwoWayMD = TwoWayTime + MD,
        TwoWayTVD = TwoWayTime + TVD,
        TwoWaySeismic = TwoWayTime + Seismic,
        TwoWaySubsea = TwoWayTime + Subsea
    }

    /// <summary>
    /// Values run up from zero in declaration order, as the trailing comments record, so inserting
    /// a member shifts every value after it.
    /// </summary>
    public enum TreeItemType
    {
        ObjectNone = 0,
        ObjectProj, // 1
        ObjectGroup, // 2
        ObjectHorizon, // 3
        ObjectCulture, // 4
        ObjectSurvey, // 5
        ObjectSeismicType, // 6
        ObjectSeismicZType, // 7
        ObjectFaultLine, // 8
        ObjectFaultSurface, // 9
        ObjectFaultPolygonSet, // 10
        ObjectWell, // 11
        ObjectGrid, // 12
        ObjectPolygon, // 13
        ObjectAuthor, // 14
        ObjectModel, // 15
        ObjectContour, // 16
        ObjectBorehole, // 17
        ObjectLog, // 18
        ObjectTimeDepth, // 19
        ObjectFormationTop, // 20
        ObjectSynthetic, // 21
        ObjectWavelet_Filter, // 22
        ObjectCTrace, // 23
        ObjectWorkingSet, // 24
        ObjectQueriedSubsets, // 25
        ObjectSurface, // 26
        ObjectNote, // 27
        ObjectSubsets, // 28
        ObjectGroupMix, // 29
        ObjectGroupAll, // 30
        ObjectGroupSubFolder, // 31
        ObjectQueriedResult, // 32
        ObjectRasterLog, // 33
        ObjectPickedInterval, // 34
        ObjectControlPointSet, // 35
        ObjectFaultCut, // 36
        ObjectInterval, // 37
        ObjectRule, // 38
        ObjectFaultPolyline, // 39
        ObjectFaultPolylineSet, // 40
        ObjectGeobody, // 41
    }

    public enum UnitSystem
    {
        None = 0,
        English,
        Metric,
        /// <summary>
        /// Unknown shares the value 0 with None, so the two cannot be told apart once stored.
        /// </summary>
        Unknown = None
    }

    public static class UnityConstants
    {
        public const string TKSProcessId = "TKSProcessId";
        public const string TKSWindowHandle = "TKSWindowHandle";
    }

    public enum VariantType
    {
        None = 0x0000,
        Null = 0x0001,
        Short = 0x0002,
        Integer = 0x0003,
        Single = 0x0004,
        Double = 0x0005,
        DateTime = 0x0007,
        String = 0x0008,
        Boolean = 0x000b,
        Variant = 0x000c,
        Byte = 0x0010,
        UnsignedByte = 0x0011,
        UnsignedShort = 0x0012,
        UnsignedInteger = 0x0013,
        Void = 0x0018,
        UserDefined = 0x001d,
        Image = 0x0041,
        Guid = 0x0048,
        /// <summary>
        /// Array sits above every other code here, so it can be OR-ed with an element code; for
        /// example, Array | Double gives 0x2005.
        /// </summary>
        Array = 0x2000
    }

    [Flags]
    public enum VisibilityTemplates
    {
        None = 0x0000,
        Map = 0x0001,
        VerticalSeismic = 0x0002,
        Project = 0x0004,
        Synthetic = 0x0008,
        VuPAK = 0x0010,
        ModPAK = 0x0020,
        LogEditor = 0x0040,
        AVOPAK = 0x0080,
        /// <summary>
        /// Default is 0x006B, which leaves Project, VuPAK and AVOPAK clear.
        /// </summary>
        Default = Map | VerticalSeismic | Synthetic | ModPAK | LogEditor,
        All = ~0,
        /// <summary>
        /// The bit that makes an item visible to the user and on plots.
        /// </summary>
        User = Map,
        VisibleDataOnPlot = Map,
        Visibility = Map
    }

    public enum WellPlanMethodType
    {
        Undefined = 0,
        Method1,
        Method2
    }

    public enum WellPlanPointType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no point type.
        /// </summary>
        Surface = 1,
        Kickoff,
        Landing,
        TD,

        GriddedTarget,
        DigitizedTarget,

        Computed,

        /// <summary>
        /// The end of the build section, a dogleg-severity point and the abandonment point of a plan.
        /// </summary>
        EOB,
        DoglegSeverity,
        Abandonment
    }

    public enum WellPlanZType
    {
        Undefined = 0,
        MD,
        TVD,
        Seismic,
        Subsea,
        Surface,
        Time
    }

    public enum WellPropertyForZone
    {
        ReferenceElevation = 1,
        TotalDepth,
    }

    public enum ZDomainType
    {
        /// <summary>
        /// Time is 0 and so is the default value, not Undefined.
        /// </summary>
        Time,
        Depth,
        Undefined,
        NonSeismic
    }
}
