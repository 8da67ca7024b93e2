using System;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    #region enumerators

   

    /// <summary>
    /// Tool subtype enumerator.
    /// </summary>
    [Flags]
    public enum PickToolSubType : int
    {
        /// <summary>
        /// Subtype bits stay clear of the PickToolType bits (0x80 to 0x20000), though
        /// ApparentAperture and TensileFeature skip values.
        /// </summary>
        Undefined = 0x00,
        None = Undefined,
        Simple = 0x01,
        Point = 0x002,
        Trace = 0x004, //polyline
        Interval = 0x008,
        AutoPick = 0x010,
        Select = 0x20,
        Partial = 0x40,
        ApparentAperture=0x010000,
        TensileFeature = 0x040000,
    }

    /// <summary>
    /// Pick tool type enumerator.
    /// </summary>
    [Flags]
    public enum PickToolType : int
    {
        /// <summary>
        /// Visibility tests AND these bits with an item's tool type, so each value must remain a
        /// distinct single bit.
        /// </summary>
        Undefined = 0x00,
        None = Undefined,
        Area = 0x80,
        BreakoutVector = 0x100,
        BreakoutAxis = 0x200,
        Hole = 0x400,
        KeySeat = 0x800,
        Surface = 0x1000,
        Zone = 0x2000,
        Parallel = 0x4000,
        Select = 0x8000,
        BreakoutOmega = 0x20000,
        /// <summary>Breakout axis and vector picked by their two edges in the bore viewer (044).</summary>
        BreakoutAxis2 = 0x40000,
        BreakoutVector2 = 0x80000
    }

    /// <summary>
    /// Column types.
    /// </summary>
    [Flags]
    public enum ColumnTypes : ulong
    {
        /// <summary>
        /// Despite the Flags attribute these values are sequential identifiers, not bits; combining
        /// them with OR gives meaningless results, e.g. Well | DataTypeID equals Interpreter.
        /// </summary>
        Undefined = 0x0,
        Well = 0x1,
        DataTypeID = 0x2,
        Interpreter = 0x3,
        Timestamp = 0x4,
        ModifiedBy = 0x5,
        Modified = 0x6,
        ImageType = 0x7,
        Quality = 0x8,
        Depth = 0x9,
        TopDepth = 0x0A,
        BottomDepth = 0x0B,
        Thickness = 0x0C,
        PickBase = 0x0D,
        Symbol = 0x0E,
        WellDeviationAngle = 0x0F,
        WellDeviationAzimuth = 0x10,
        WellP1AZ = 0x11,
        WellRelativeBearing = 0x12,
        WellCaliper = 0x13,
        DepthOfInvestigationID = 0x14,
        MagDecID = 0x15,
        MagDecAppliedID = 0x16,
        ActualDipAngle = 0x17,
        ActualDipAzimuth = 0x18,
        HighSideDipAzimuth = 0x19,
        ApparentDipAngle = 0x1A,
        ApparentDipAzimuth = 0x1B,
        StartDipAngle = 0x1C,
        EndDipAngle = 0x1D,
        DerotatedDipAngle = 0x1E,
        DerotatedDipAzimuth = 0x1F,
        DerotationAngleValue = 0x20,
        DerotationAzimuthValue = 0x21,
        BreakoutWidthValue = 0x22,
        BreakoutHeightValue = 0x23,
        BreakoutPlungeValue = 0x24,
        OmegaAngle = 0x25,
        BreakoutUpperLeftValue = 0x26,
        BreakoutLowerLeftValue = 0x27,
        AreaValue = 0x28,
        TST = 0x29,
        TVT = 0x2A,
        Facing = 0x2B,
        TrueThicknessOrAperture = 0x2C,
        ExactOrOtherProperty = 0x2D,
        SimpleOrOtherProperty = 0x2E,
        Lithology = 0x2F,
        OtherQualitativeInfo = 0x30,
        OtherClassification = 0x31,
        TracesYesNo = 0x32,
        DataTypesContained = 0x33,
        ContainedByIDs = 0x34,
        ContainsIDs = 0x35,
        RelatedToIDs = 0x36,
        TruncatedYesNo = 0x37,
        TruncatingIDs = 0x38,
        TruncatingDirection = 0x39,
        Comments = 0x3A,
        Description = 0x3B,
        CombinedPartial = 0x3C,
        TruncatingUPIDs = 0x3D,
        TruncatingDownIDs = 0x3E,
        CriticallyStressedID = 0x3F,
        TerzaghiFactorID = 0x40,
        SourceImageToolID = 0x41,
        /// <summary>
        /// Written as offsets from SourceImageToolID; 0x41+1 is 0x42, 0x41+4 is 0x45 and 0x41+5 is
        /// 0x46, leaving 0x43 and 0x44 unused.
        /// </summary>
        TensileFractureUpperAngle =0x41+1, //don't mess with the addition operators on this enum, they matter
        TensileFractureLowerAngle =0x41+4, //don't mess with the addition operators on this enum, they matter
        TensileFractureHeight =0x41 + 5, //don't mess with the addition operators on this enum, they matter

        /// <summary>
        /// The kinds of curve the pick import (046) maps to pick properties, each its own value so
        /// that it is listed once.
        /// </summary>
        StartDip = 0x47,
        EndDip = 0x48,
        BreakoutWidth = 0x49,
        BreakoutHeight = 0x4A,
        BreakoutUpperLeft = 0x4B,
        BreakoutLowerLeft = 0x4C,
        TensileFracUpper = 0x4D,
        TensileFracLower = 0x4E,
        TensileFracHeight = 0x4F,
        Dip = 0x50,
        Azimuth = 0x51,
        TrueDip = 0x52,
        TrueAzimuth = 0x53,
        CoreOrient = 0x54,
        Date = 0x55,
        Scaling = 0x56,
        StartFixedAngle = 0x57,
        EndFixedAngle = 0x58,
        BeginAzimuth = 0x59,
        BeginAngle = 0x5A,
        EndAzimuth = 0x5B,
        EndAngle = 0x5C,
        Aperture = 0x5D,
        Strike = 0x5E,
        DipAngle = 0x5F,
        DepartureType = 0x60,
        DepositionalEvent = 0x61,
        Zone = 0x62,

    }

    [Serializable]
    public enum ReferenceDisplayTypes
    {
        None, Abbreviation, Full,
        Short = Abbreviation
    }

    #endregion
}
