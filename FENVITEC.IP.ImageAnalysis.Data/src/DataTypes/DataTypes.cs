using System;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// Each feature category is one bit of a 64-bit value, letting a set of categories be stored in
    /// a single ulong; no more than 64 members fit.
    /// </summary>
    [Flags]
    public enum DataTypes : ulong
    {
        Undefined = 0x0,
        Unassigned = Undefined,
        Surface = 0x1,
        Unclassified = 0x2,
        Bedding = 0x4,
        BedBoundary = 0x8,
        ErosionSurface = 0x10,
        BoundingSurface = 0x20,
        ScourSurface = 0x40,
        LithologyBoundary = 0x80,
        Unconformity = 0x100,
        PlanarBedding = 0x200,
        LowAngleCrossbed = 0x400,
        HighAngleCrossbed = 0x800,
        DeformedBedding = 0x1000,
        SlumpedBedding = 0x2000,
        SlumpAxialPlane = 0x4000,
        DetachmentSurface = 0x8000,
        Injectite = 0x10000,
        Bed = 0x20000,
        Vug = 0x40000,
        Clast = 0x80000,
        Fossil = 0x100000,
        Crystal = 0x200000,
        Fracture = 0x400000,
        MixedModeFracture = 0x800000,
        ClosedFracture = 0x1000000,
        OpenFracture = 0x2000000,
        TensionGash = 0x4000000,
        Joint = 0x8000000,
        PinnateJoint = 0x10000000,
        ContainedJoint = 0x20000000,
        FaultPlane = 0x40000000,
        NormalFault = 0x80000000,
        /// <summary>
        /// From here on the values exceed 32 bits, so they cannot be held in an int.
        /// </summary>
        ReverseFault = 0x100000000,
        PolyphaseSlip = 0x200000000,
        FaultDamageZone = 0x400000000,
        Stylolite = 0x800000000,
        Slickolite = 0x1000000000,
        DeformationBand = 0x2000000000,
        PolyphaseFracture = 0x4000000000,
        DrillingInducedFracture = 0x8000000000,
        DrillingEnhancedFracture = 0x10000000000,
        PetalFracture = 0x20000000000,
        Production = 0x40000000000,
        Breakout = 0x80000000000,
        BreakoutVector = 0x100000000000,
        BreakoutAxis = 0x200000000000,
        KeySeat = 0x400000000000,
        Hole = 0x800000000000,
        Strain = 0x1000000000000,
        TectonicStrain = 0x2000000000000,
        InducedStrain = 0x4000000000000,
        Zone = 0x8000000000000,
        UnknownPlanarFeature = 0x10000000000000,
        UnknownFeature = 0x20000000000000,
        Filler = 0x40000000000000,
        AutoDip = 0x80000000000000,
        ComputedDip = 0x100000000000000,
        TensileFracture = 0x200000000000000,
        MeanDip = 0x400000000000000,
        TensileFeature = 0x800000000000000,
        SurfaceTrace = 0x1000000000000000,
        StylolitePeak = 0x2000000000000000,
        StackedBedBoundaries = 0x4000000000000000,
        /// <summary>
        /// No single bit is left for these (the top bit does not fit the XML files' 64-bit
        /// signed numbers), so they take combinations of the three bits above.
        /// </summary>
        Suture = 0x3000000000000000,
        Core = 0x5000000000000000,
        Line = 0x6000000000000000,
        /// <summary>The names the fracture analysis (051) uses for the fault kinds above.</summary>
        NormalFaultPlane = NormalFault,
        ReverseFaultPlane = ReverseFault,
        /// <summary>
        /// Kinds the fracture analysis tells apart and no pick menu offers: combinations of the
        /// fracture bits above, which no single pick type holds.
        /// </summary>
        AberrantFracture = Fracture | UnknownFeature,
        TightJoint = Joint | ClosedFracture,
        SealedJoint = Joint | Filler,
        OpenJoint = Joint | OpenFracture,
        /// <summary>
        /// The names the pick import (046) gives the breakout, tensile and unknown kinds above,
        /// including the codes of breakout and tensile-failure text files.
        /// </summary>
        Slough = Breakout,
        WasteBreakout = Breakout,
        B_Breakout1 = Breakout,
        B_Breakout3 = Breakout,
        B_Breakout4 = Breakout,
        T_Breakout = Breakout,
        Tensile = TensileFracture,
        T_TensileFailure = TensileFracture,
        DrillingInducedFractures = DrillingInducedFracture,
        Unknown = UnknownFeature,
        IntegerUnknown = UnknownFeature,
        /// <summary>The kind the DLIS import (029) gives the dips of correlation (CORR) files: a dip picked at a point, of no other kind.</summary>
        Point = UnknownPlanarFeature,
        /// <summary>The names the bore viewer (044) gives the kinds of the picks it adds.</summary>
        PickType_BreakoutAxis = BreakoutAxis,
        PickType_BreakoutVector = BreakoutVector,
        PickType_Hole = Hole,
    }
}
