namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// Numbered explicitly so stored values keep their meaning.
    /// </summary>
    public enum TrueDipFixType
    {
        Other = 0,
        TrueAzimuthZeroAngle = 1,
        TrueAzimuthExplicitAngle = 2,
    }

    /// <summary>
    /// Members after Quality and ContainerIDs are numbered implicitly, so inserting or reordering
    /// shifts every later value.
    /// </summary>
    public enum FieldType : int
    {
        /// things that appear in the Mechanical Strata Properties manager
        None = 0,       
        Comments = 1,
        Quality = 2,
        ContainerIDs = 3, //Bed Boundary IDs
        Lithology,
        Description,

        // vug strata
        VugRadialDepth,
        VugVolume,
        VugFluidConductivity,
        VugMineralFill,
        VugGeologicAge,
        VugRelativeAge,
        VugTypeName,

        // fossil strata
        FossilAxialOrientation,

        // Crystal 
        CrystalMinerology,
        CrystalShape,
        CrystalLongAxisOrientation,
        CrystalShortAxisOrientation,
        CrystalPlanarOrientation,
        CrystalTypeName,

        // CommonStrata
        CommonTruncation,
        CommonFeaturesAbuttedByFeature,
        CommonFeaturesThatAbutTheFeature,
        CommonLinkedBeds, // for erosion linkedbed1ID, linkedbed2ID
        CommonFractureTypeName,
        CommonFractureMeanOrientation,
        CommonFractureSet,

        // ContainedStrata
        ContainedContainingBedID,
        ContainedContainingFractureIDs,
        ContainedRelatedJointIDs,

        // PinnateStrata
        PinnateFaultSurfaceID,
        PinnateRelatedJointIDs,

        // StyoliteStrata
        StyoliteContractionalDirection,

        // DeformationBandStrata
        DeformationBandFractureMode,
         DeformationBandRelativeMovementDirection,
        DeformationBandExtensionSense,
        DeformationBandExtensionAmount,

        // PetalFractureStrata
        PetalFractureMeanSurface,
        PetalFractureCompressiveQuadrantVector,
        PetalFractureAssociatedBedID,

        //BedBoundaryStrata
        BedBoundaryFacingDirection,
        BedBoundaryFacies,
        BedBoundarySequenceStratigraphicClassification,

        // CrossbedStrata
        CrossBedFacingDirection,
        CrossBedCrossBedType,

        // UnconformityStrata
        UnconformityClassification,

        // Collection
        BedBoundaryIDs,
        BedContainedItemIDs,
        BedApparentApertureIDs,

        // breakouts

        BreakoutWidth,
        BreakoutRadialDepth,
        BreakoutUnbrokenDiameter,
        BreakoutDerivation,
        /// <summary>
        /// Implicit numbering gives this member 53; the trailing notes record that value.
        /// </summary>
        DipCreatedUsingCorrectMaths,              // 53

        BreakoutCreatedWithCorrectLogic,          // 54

        /// <summary>Fields the pick import (046) fills from curves: the departure hint and the zone.</summary>
        HINT = 55,
        ZONE = 56,
        /// <summary>The names the pick import (046) gives the comments field.</summary>
        COMMENTS = Comments,
        Comment = Comments,
    }
}
