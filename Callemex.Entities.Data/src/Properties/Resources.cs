/*
 * Supplies the message texts of the data access layer, each as a static read-only property that
 * returns a fixed English literal. Nothing is looked up by culture at run time, so every call
 * returns the same text whatever the thread's UI culture is. Messages without braces are complete
 * sentences. Those with {0} or {1} are composite format templates the caller fills, for example
 * with string.Format. Formatting a template with fewer arguments than its highest placeholder
 * index plus one makes string.Format throw a FormatException.
 */
namespace Callemex.Entities.Data.Properties
{
    /// <summary>
    /// The strings of this assembly (its resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// One placeholder: string.Format(ArgumentNullException, "x") gives "Argument null
        /// exception: x".
        /// </summary>
        internal static string ArgumentNullException => "Argument null exception: {0}";
        internal static string ContainsCoreRecoveryOperationIdOnly => "Contains core recovery operation id only.";
        internal static string DeleteChildEntityAloneNotAllowed => "Delete child entity alone not allowed: {0}";
        internal static string EntityFrameworkUnableToSave => "Entity framework unable to save.";
        /// <summary>
        /// No placeholder, so passing it to string.Format with extra arguments still returns the
        /// text unchanged.
        /// </summary>
        internal static string EntityMustHaveValidOwningAuthorId => "Entity must have valid owning author id.";
        internal static string FatalErrorReservingIds => "Fatal error reserving ids.";
        internal static string FaultCutPickMustMatchFaultCutNameOwningAuthor => "Fault cut pick must match fault cut name owning author.";
        internal static string GetGridConvergenceAngleFunctionNotDefined => "Get grid convergence angle function not defined.";
        internal static string InconsistentFormationTopPickOwningAuthorId => "Inconsistent formation top pick owning author id: {0}";
        internal static string InvalidCalculatedData => "Invalid calculated data.";
        internal static string InvalidDisplayInfoParentType => "Invalid display info parent type.";
        internal static string InvalidFaultVertexSurveyID => "Invalid fault vertex survey id.";
        /// <summary>
        /// Takes two arguments, {0} then {1}, and both must be supplied even when a caller has only
        /// one value to report.
        /// </summary>
        internal static string InvalidParentId => "Invalid parent id: {0}, {1}";
        internal static string IsNotValidId => "Is not valid id.";
        internal static string LogAliasHasNoChild => "Log alias has no child.";
        internal static string LogAliasNameCannotModify => "Log alias name cannot modify.";
        internal static string LogAliasNotValid => "Log alias not valid.";
        internal static string LogNameNotFound => "Log name not found: {0}";
        /// <summary>
        /// A two-argument template like InvalidParentId; swapping the argument order swaps the two
        /// values in the message and raises no error.
        /// </summary>
        internal static string MissingParentEntity => "Missing parent entity: {0}, {1}";
        internal static string MissingSymbol => "Missing symbol: {0}, {1}";
        internal static string MissingZoneAttribute => "Missing zone attribute.";
        /// <summary>
        /// Also needs two arguments; formatting it with one throws FormatException rather than
        /// leaving {1} in the text.
        /// </summary>
        internal static string ModifiedEntityNotFoundInStore => "Modified entity not found in store: {0}, {1}";
        internal static string NegativeMeridian => "Negative meridian.";
        internal static string NegativePressure => "Negative pressure.";
        internal static string NegativeRangeNumber => "Negative range number.";
        internal static string NegativeSectionNumber => "Negative section number.";
        internal static string NegativeTotalDepth => "Negative total depth.";
        internal static string NegativeTownshipNumber => "Negative township number.";
        internal static string NotAllowedUpdateAttributeForIntervalRuleGroup => "Not allowed update attribute for interval rule group.";
        internal static string OnlyAliasOrderModifiable => "Only alias order modifiable.";
        internal static string OrderCannotBeNull => "Order cannot be null.";
        internal static string OrderExisted => "Order existed: {0}";
        internal static string PickedIntervalCannotOverlappedOnIntervals => "Picked interval cannot overlapped on intervals.";
        internal static string PointSetAttributeNameIsNotUnique => "Point set attribute name is not unique: {0}, {1}";
        internal static string ReferenceIdInvalid => "Reference id invalid: {0}, {1}";
        internal static string RunNumberMustBeGraterThanZero => "Run number must be grater than zero.";
        internal static string SQLAndOracleSupportOnly => "Sql and oracle support only.";
        internal static string SurfaceMustExist => "Surface must exist: {0}";
        internal static string SurfaceObjectIdMustExist => "Surface object id must exist: {0}, {1}";
        /// <summary>
        /// Although the text speaks of supported types, it is built only from whatever single value
        /// the caller passes as {0}.
        /// </summary>
        internal static string SurfaceTypesSupported => "Surface types supported: {0}";
        internal static string UpdateEntityNotAllowed => "Update entity not allowed: {0}";
        internal static string WellElevationBeenLocked => "Well elevation been locked.";
        internal static string WellReferenceIsRequired => "Well reference is required.";
        internal static string WellSurfaceLocationBeenLocked => "Well surface location been locked.";
        internal static string WellSymbolBeenLocked => "Well symbol been locked.";
        internal static string ZoneAttributeTypeNotSet => "Zone attribute type not set.";
    }
}
