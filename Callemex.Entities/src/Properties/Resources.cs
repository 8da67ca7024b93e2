/*
 * Holds the message texts of this assembly as static properties, each returning a fixed literal
 * that the rest of the code reads by name. Texts with {0} or {1} are composite format strings
 * meant to be filled through string.Format, while the others are used as they stand. Because every
 * property is expression-bodied over a literal, each read returns the same text and nothing is
 * looked up at run time.
 */
namespace Callemex.Entities.Properties
{
    /// <summary>
    /// The strings of this assembly (its resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Has one placeholder, so formatting it needs at least one argument; string.Format throws
        /// a FormatException when fewer arguments are given than the highest placeholder index plus
        /// one.
        /// </summary>
        internal static string ArgumentCannotBeNullOrEmpty => "Argument cannot be null or empty: {0}";
        internal static string AttemptToDeleteNotExistingObject => "Attempt to delete not existing object.";
        internal static string BinLocationsMustBeDistinct => "Bin locations must be distinct.";
        internal static string CompositeLogIntervalCannotOverlappedOnIntervals => "Composite log interval cannot overlapped on intervals.";
        internal static string ConvertLT2XYIsCalledWithInvalidSurvey3DMapping => "Convert LT2 XY is called with invalid survey3 D mapping.";
        internal static string ConvertXY2LTIsCalledWithInvalidSurvey3DMapping => "Convert XY2 LT is called with invalid survey3 D mapping.";
        internal static string DepthTypeNotSupportByZone => "Depth type not support by zone: {0}";
        internal static string DeviationSurveyStationsNotAvailable => "The stations of deviation surveys are not available.";
        internal static string EmptyOrNullStringNaturalKey => "Empty or null string natural key: {0}";
        internal static string EntityFrameworkFixupNotAllowedWithChangeTracking => "Entity framework fixup not allowed with change tracking.";
        /// <summary>
        /// Takes two arguments in order: string.Format(text, "Name", 50) gives "Entity framework
        /// string max length error: Name, 50".
        /// </summary>
        internal static string EntityFrameworkStringMaxLengthError => "Entity framework string max length error: {0}, {1}";
        internal static string EntityMustHaveAuthor => "Entity must have author.";
        internal static string EntityMustHaveClassGuid => "Entity must have class guid: {0}";
        internal static string EntityMustHaveEntityGuid => "Entity must have entity guid: {0}";
        internal static string EntityNotExisted => "Entity not existed: {0}";
        /// <summary>
        /// The seven IDS_ entries return text formed from their own property names and take no
        /// format arguments.
        /// </summary>
        internal static string IDS_AND => "IDS AND.";
        internal static string IDS_EMPTY_FIELD => "IDS EMPTY FIELD.";
        internal static string IDS_ENTER_A_NUMBER_BETWEEN => "IDS ENTER A NUMBER BETWEEN.";
        internal static string IDS_ENTER_A_POSITIVE_NUMBER => "IDS ENTER A POSITIVE NUMBER.";
        internal static string IDS_ENTER_ALPHANUMERIC => "IDS ENTER ALPHANUMERIC.";
        internal static string IDS_OILWATER_LESS_THAN_GASOIL => "IDS OILWATER LESS THAN GASOIL.";
        internal static string IDS_START_DATE_LESS_THAN_END_DATE_BY_MONTH => "IDS START DATE LESS THAN END DATE BY MONTH.";
        internal static string InvalidArrayIndices => "Invalid array indices.";
        internal static string InvalidControlPointsAlignment => "Invalid control points alignment.";
        internal static string InvalidDirectionalSurveyCalculationMethod => "Invalid directional survey calculation method.";
        internal static string InvalidIntervalAttributeType => "Invalid interval attribute type: {0}";
        internal static string InvalidNumberOfSps => "Invalid number of sps.";
        /// <summary>
        /// Also takes two arguments, filling {0} and then {1} after the colon.
        /// </summary>
        internal static string InvalidParent => "Invalid parent: {0}, {1}";
        internal static string InvalidSpXYArray => "Invalid sp XY array.";
        internal static string NotNullablePropertyIsSetToNull => "Not nullable property is set to null: {0}";
        internal static string PickedIntervalCannotOverlappedOnIntervals => "Picked interval cannot overlapped on intervals.";
        internal static string PropertyNameNotInTable => "Property name not in table: {0}";
        internal static string RuleFeatureIdCanOnlyBeChangedInAddedState => "Rule feature id can only be changed in added state.";
        internal static string SeismicFilesNotAvailable => "Seismic trace files cannot be written here.";
        /// <summary>
        /// Returns exactly the same text as SurveyGeometryNotAvailable further down, so the message
        /// alone does not show which of the two properties produced it.
        /// </summary>
        internal static string SeismicLineGeometryNotAvailable => "The geometry of seismic lines and surveys is not available.";
        internal static string SetRuleFeatureIdWhenRuleFeatureAttachedIsNotAllowed => "Set rule feature id when rule feature attached is not allowed.";
        internal static string WellMustHaveSurfaceLocation => "Well must have surface location.";
        /// <summary>
        /// The placeholder comes last, so the argument ends the message after "of: ".
        /// </summary>
        internal static string WellPlanCanOnlyHasMaxOneWellPlanPointTypeOf => "Well plan can only has max one well plan point type of: {0}";
        internal static string WellSurfaceLocationLocked => "Well surface location locked.";
        internal static string ZoneLowerDepthMustBeDeeperThanUpperDepth => "Zone lower depth must be deeper than upper depth.";
        internal static string ZoneMustHaveTheSameUpperDepthSurfaceTypeAndLowerDepthSurfaceType => "Zone must have the same upper depth surface type and lower depth surface type.";
        internal static string BoreholeIdIsInvalid => "The borehole id is invalid.";
        /// <summary>
        /// The placeholder opens the sentence: formatting with "Borehole" gives "A Borehole must
        /// have the owning author of its parent."
        /// </summary>
        internal static string ChildMustMatchParentOwningAuthor => "A {0} must have the owning author of its parent.";
        internal static string EntityNotSupportICallemexEntityWithDisplayInfo => "The entity has no display info.";
        internal static string GetModifiedItemIdsError => "The ids of the stored items could not be read.";
        internal static string InvalidSetType => "Invalid set type.";
        internal static string InvalidValue => "Invalid value.";
        internal static string LogAliasDisplaysNotAvailable => "The log displays and raster tracks of log aliases are not kept in this project database.";
        internal static string SurveyGeometryNotAvailable => "The geometry of seismic lines and surveys is not available.";
    }
}
