/*
 * Validates entity data held in a KingdomContextWrapped. One-line entry points forward each entity
 * type to its VerifyDatabaseIntegrity overload, while private helpers enforce single-field rules
 * such as value ordering, depth presence and a Y/N flag. The rule-element lookup follows a chain
 * of three foreign keys and, at each hop, prefers an entry the context is tracking over a store
 * query, so unsaved edits in the same batch are seen. Zone checks confirm that each bounding
 * surface has the value or referenced object its surface type needs, and that a zone name row
 * exists. The zone-attribute check gathers definitions and intervals into two dictionaries before
 * testing each item, and reports each fault through ValidationErrorHandler.
 */
#pragma warning disable 1591

using System.Linq;

namespace Callemex.Entities.Data {
    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    internal static partial class KingdomContextValidator {

        #region Methods

        /// <summary>
        /// Verify the database integrity of <see cref="RasterLogTrack"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, RasterLogTrack entity) {
            // Forwards to the VerifyDatabaseIntegrity overload whose second parameter matches this
            // entity type. The compiler picks that overload from the static type of entity, so
            // passing a base-typed reference would select a different overload.
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Throws InvalidDataException when num1 is greater than or equal to num2, so callers use
        /// it to require num1 to be strictly below num2. If either value is null the check is
        /// skipped. For example, 4 and 5 pass, 5 and 5 throw, and null with 5 passes. The two
        /// property names only fill the resource message.
        /// </summary>
        private static void TestGreaterThanOrEqualCondition(int? num1, string propertyName1, int? num2, string propertyName2) {
            // Both HasValue tests must come first. A lifted comparison with a null operand yields
            // false, but the explicit guards make the skip-on-null rule visible.
            if (num1.HasValue && num2.HasValue && (num1 >= num2)) {
                throw new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeGreaterThanOrEqual, propertyName1, propertyName2));
            }
        }

        /// <summary>
        /// Verify the database integrity of <see cref="RuleElement"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, RuleElement entity) {
            // Same forwarding pattern as the other entry points. It is kept as a separate method
            // so tests can reach the private overload for RuleElement directly.
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Resolves the attribute type for a rule element by following RuleElement.RuleFeatureId to
        /// a RuleFeature, then its IntervalRuleGroupId to an IntervalRuleGroup, then its
        /// IntervalAttributeId to an IntervalAttribute. Each hop looks among tracked entries first
        /// and falls back to the PocoContext set. Each missing hop throws InvalidOperationException
        /// with its own resource message, so the message names the broken link.
        /// </summary>
        private static Callemex.AttributeType GetIntervalAttributeTypeFromRuleElement(KingdomContextWrapped context, RuleElement entity) {
            // Prepare variables to store 
            //   RuleFeature.IntervalRuleGroupId
            //   IntervalRuleGroup.IntervalAttributeId
            var ruleFeatureRuleGroupId = 0;
            // Both ids start at zero but are overwritten on every path that does not throw, so
            // zero never reaches a lookup.
            var ruleGroupIntervalAttributeId = 0;

            // IMPORTANT: Idea is to assume context may have RuleElement, RuleFeature, IntervalRulegroup, and IntervalAttribute
            //            requested in add or modify states (but no record yet).
            // Below follows "Create SQL" and acquire "IntervalAttribute.IntervalAttributeType" to go with interval system 
            var ruleFeature = context.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified | System.Data.EntityState.Unchanged)
                                                                .Cast<CallemexEntity>()
                                                                .FirstOrDefault(item => item.GetType() == typeof(RuleFeature) && item.Id == entity.RuleFeatureId);
            // A null result means the feature is not tracked in any of the three states. This
            // includes a tracked feature marked Deleted, since Deleted is not in the state flags,
            // so the store copy is queried instead.
            if (ruleFeature == null) {
                var temp = context.PocoContext.RuleFeatureSet.FirstOrDefault(x => x.Id == entity.RuleFeatureId);
                if (temp == null) {
                    throw new System.InvalidOperationException(Callemex.Properties.Resources.RuleElementRequiresRuleFeature);
                }
                // Taken from the stored row. A tracked row takes precedence only when it was found
                // above.
                ruleFeatureRuleGroupId = temp.IntervalRuleGroupId;
            } else {
                // The cast is safe here because the filter matched on exact runtime type. A
                // subclass or proxy type would not have matched and would have gone to the store
                // branch instead.
                ruleFeatureRuleGroupId = ((RuleFeature)ruleFeature).IntervalRuleGroupId;
            }
            // Second hop: finds the interval rule group named by the feature, using the same
            // tracked-first search with the id obtained above.
            var intervalRuleGroup = context.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified | System.Data.EntityState.Unchanged)
                                                                       .Cast<CallemexEntity>()
                                                                       .FirstOrDefault(item => item.GetType() == typeof(IntervalRuleGroup) && item.Id == ruleFeatureRuleGroupId);
            // The group must exist either in the context or in the store, or the rule element is
            // rejected.
            if (intervalRuleGroup == null) {
                var temp = context.PocoContext.IntervalRuleGroupSet.FirstOrDefault(x => x.Id == ruleFeatureRuleGroupId);
                if (temp == null) {
                    throw new System.InvalidOperationException(Callemex.Properties.Resources.RuleElementRequiresIntervalRuleGroup);
                }
                ruleGroupIntervalAttributeId = temp.IntervalAttributeId;
            } else {
                ruleGroupIntervalAttributeId = ((IntervalRuleGroup)intervalRuleGroup).IntervalAttributeId;
            }
            // Third hop: finds the interval attribute named by the group.
            var intervalAttribute = context.GetObjectStateEntries(System.Data.EntityState.Added | System.Data.EntityState.Modified | System.Data.EntityState.Unchanged)
                                                                     .Cast<CallemexEntity>()
                                                                     .FirstOrDefault(item => item.GetType() == typeof(IntervalAttribute) && item.Id == ruleGroupIntervalAttributeId);
            if (intervalAttribute == null) {
                var temp = context.PocoContext.IntervalAttributeSet.FirstOrDefault(x => x.Id == ruleGroupIntervalAttributeId);
                if (temp == null) {
                    throw new System.InvalidOperationException(Callemex.Properties.Resources.RuleElementRequiresIntervalAttribute);
                }
                // The stored row supplies its VariantType, cast to AttributeType. A tracked row
                // supplies IntervalAttributeType directly, so the two branches read different
                // properties.
                return (Callemex.AttributeType)temp.VariantType;
            } else {
                return ((IntervalAttribute)intervalAttribute).IntervalAttributeType;
            }
        }

        /// <summary>
        /// Verify the database integrity of <see cref="RuleFeature"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, RuleFeature entity) {
            // RuleFeature validation is delegated entirely to its overload. Any rule-element
            // lookup is reached only through the RuleElement path.
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="TestProduction"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, TestProduction entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="TestInitialPotential"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, TestInitialPotential entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellOffshore"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellOffshore entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellFootage"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellFootage entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellNEandOhio"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellNEandOhio entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellTownshipRange"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellTownshipRange entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="CoreAnalysis"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CoreAnalysis entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="CompletionSqueeze"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionSqueeze entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Rejects a squeeze only when both StartDepth and EndDepth are Callemex-null. Either one
        /// alone is enough to pass. The entity's runtime type name fills the message.
        /// </summary>
        private static void ValidateStartAndEndDepth(CompletionSqueeze entity) {
            if (Converter.IsCallemexNull(entity.StartDepth) && Converter.IsCallemexNull(entity.EndDepth)) {
                throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.StartDepthEndDepthCannotBothBeNull, entity.GetType().Name));
            }
        }

        /// <summary>
        /// Accepts an empty, whitespace-only or null flag unchanged. Otherwise the flag must be
        /// exactly one of y, Y, n or N, and lower case is rewritten to upper case in place, so this
        /// check also mutates the entity.
        /// </summary>
        private static void ValidateSuccessFlag(CompletionSqueeze entity) {
            if (string.IsNullOrWhiteSpace(entity.SuccessFlag)) {
                // Blank values are allowed and left unchanged, so for example a three-space flag
                // is stored as is, not trimmed or cleared.
                return;
            }

            // The comparison is exact and ordinal, so "yes", " Y" and "Yes" all throw.
            if ((entity.SuccessFlag != "y") && (entity.SuccessFlag != "Y") && (entity.SuccessFlag != "n") && (entity.SuccessFlag != "N")) {
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.SuccessFlagMustBeTheLetterYOrTheLetterN);
            }

            // Normalisation runs only after the flag has passed the check above. For example, "y"
            // becomes "Y" and "N" stays "N".
            if (entity.SuccessFlag == "y") {
                entity.SuccessFlag = "Y";
            }

            if (entity.SuccessFlag == "n") {
                entity.SuccessFlag = "N";
            }
        }

        /// <summary>
        /// Verify the database integrity of <see cref="CompletionPacker"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionPacker entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="CompletionPerf"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionPerf entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="CoreRecoveryOperation"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CoreRecoveryOperation entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="DatumShift"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, DatumShift entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="DatumShiftDetail"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, DatumShiftDetail entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="DrillLog"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, DrillLog entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="FaultCutName"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, FaultCutName entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Only non-negative ids are checked. Any negative id is accepted without a lookup, while 0
        /// and above must match a row in context.SeismicTypeSet or an ArgumentException is thrown.
        /// This helper queries the wrapper's own set, not PocoContext.
        /// </summary>
        private static void ValidateSeismicTypeId(KingdomContextWrapped context, int seismicTypeId) {
            if (seismicTypeId >= 0) {
                // FirstOrDefault on the id returns null when no seismic type matches, which is the
                // only failure condition.
                var seismicType = context.SeismicTypeSet.FirstOrDefault(t => t.Id == seismicTypeId);
                if (seismicType == null) {
                    throw new System.ArgumentException("invalid seismic type id.");
                }
            }
        }

        /// <summary>
        /// Verify the database integrity of <see cref="ProductionDispositionHistory"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionDispositionHistory entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="SeismicData2D"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, SeismicData2D entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="SeismicData3D"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, SeismicData3D entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="SeismicType"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, SeismicType entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="SurveyDetails"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, SurveyDetails entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="TestBottomHolePressure"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, TestBottomHolePressure entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="TestFormation"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, TestFormation entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellPlan"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellPlan entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellPlanPoint"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellPlanPoint entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="WellTexas"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, WellTexas entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="Zone"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, Zone entity) {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Checks one bounding surface of a zone. isUpperSurface selects both the surface and the
        /// depth to inspect, and supplies the "Upper" or "Lower" label used in every message.
        /// </summary>
        internal static void VerifyZoneSurface(KingdomContextWrapped context, Zone zone, bool isUpperSurface) {
            var surfaceTypeName = isUpperSurface ? "Upper" : "Lower";
            var zoneAbstractSurface = isUpperSurface ? zone.UpperSurface : zone.LowerSurface;
            // Each supported surface type needs different evidence. Depth needs a usable number,
            // while the object-based types need the defining object to exist. Any other type
            // reaches default and throws.
            switch (zoneAbstractSurface.SurfaceType) {
                case Callemex.SurfaceType.Depth:
                    // The label and the float constant are passed as the two format arguments of
                    // the resource message. The message is built before the check, so it is
                    // formatted even when the depth is valid.
                    var message = string.Format(Callemex.Properties.Resources.SurfaceDepthValueMustNotBeNullNorNaN, surfaceTypeName, -1e+34f);
                    // Passes the upper or lower depth that matches the chosen surface, so a valid
                    // upper depth cannot satisfy a check on the lower surface.
                    zone.MustNotBeNullNorNan(isUpperSurface ? zone.UpperDepth : zone.LowerDepth, message);
                    break;
                case Callemex.SurfaceType.FormationTop:
                    // For the object-based types, DefiningObjectId must name an existing row of
                    // the matching entity type, found through the generic helper below.
                    NonDepthObjectIdMustBeExist<Callemex.Entities.FormationTopName>(context, zoneAbstractSurface.DefiningObjectId, surfaceTypeName);
                    break;
                case Callemex.SurfaceType.Grid:
                    NonDepthObjectIdMustBeExist<Callemex.Entities.Grid>(context, zoneAbstractSurface.DefiningObjectId, surfaceTypeName);
                    break;
                case Callemex.SurfaceType.Horizon:
                    NonDepthObjectIdMustBeExist<Callemex.Entities.Horizon>(context, zoneAbstractSurface.DefiningObjectId, surfaceTypeName);
                    break;
                // For Well surfaces only DefiningObjectId values 1 and 2 lead to a check. Any
                // other id passes this case with nothing checked.
                case Callemex.SurfaceType.Well:
                    if (zoneAbstractSurface.DefiningObjectId == 1) {
                        // First throws InvalidOperationException if WellSet is empty, so the null
                        // test below applies only if First returns a null element.
                        var well = context.WellSet.First();
                        if (well != null) {
                            // With id 1, the surface is rejected when the first well has a null
                            // ElevationReference.
                            if (well.ElevationReference.IsNull()) {
                                throw new System.IO.InvalidDataException(string.Format(Entities.Data.Properties.Resources.SurfaceMustExist, surfaceTypeName));
                            }
                        }
                    } else if (zoneAbstractSurface.DefiningObjectId == 2) {
                        // With id 2, the same rule applies to the first borehole, and it is
                        // rejected when BottomDepth is null.
                        var borehole = context.BoreholeSet.First();
                        if (borehole != null) {
                            if (borehole.BottomDepth.IsNull()) {
                                throw new System.IO.InvalidDataException(string.Format(Entities.Data.Properties.Resources.SurfaceMustExist, surfaceTypeName));
                            }
                        }
                    }
                    break;
                default:
                    // Reached for any SurfaceType not listed above.
                    throw new System.IO.InvalidDataException(string.Format(Entities.Data.Properties.Resources.SurfaceTypesSupported, surfaceTypeName));
            }
        }

        /// <summary>
        /// Finds an object of type TType by id in whichever object set the context exposes for that
        /// type, and throws InvalidDataException naming the surface label and the id when none
        /// exists.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Code Generator")]
        internal static void NonDepthObjectIdMustBeExist<TType>(KingdomContextWrapped context, int objectId, string surfaceTypeName)
            where TType : CallemexEntity {
            // Selects the first set in GetObjectSetList that is an IQueryable of TType. First
            // throws if the context exposes no such set.
            var set = context.GetObjectSetList().OfType<System.Linq.IQueryable<TType>>().First();
            // Queries by Id through the selected set.
            var data = set.FirstOrDefault(f => f.Id == objectId);
            if (data == null) {
                throw new System.IO.InvalidDataException(string.Format(Entities.Data.Properties.Resources.SurfaceObjectIdMustExist, surfaceTypeName, objectId));
            }
        }

        /// <summary>
        /// Accepts a zone when its ZoneName object is present and tracked as Added, because a newly
        /// added name would not be returned by a query on the shared name set. Otherwise ZoneNameId
        /// must match a SharedNameBase whose NameSpaceName is "IID_IZone".
        /// </summary>
        internal static void VerifyZoneName(KingdomContextWrapped context, Zone entity) {
            if (entity.ZoneName.IsNotNull() && (entity.ZoneName.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)) {
                return;
            }

            // Both conditions must hold on the same row. A name with the right id but another
            // namespace is still rejected.
            if (context.Context.SharedNameBaseSet.FirstOrDefault(x => (x.Id == entity.ZoneNameId) && x.NameSpaceName == "IID_IZone").IsNull()) {
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.InvalidZoneNameId);
            }
        }

        /// <summary>
        /// Chech the database integrity on the given entity collection.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void VerifyDatabaseIntegrity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<IZoneAttribute> entities, Callemex.AttributeType zoneAttributType) {
            // Seeds a lookup of definitions keyed by Id from items whose navigation object is
            // attached, keeping only Id, VariantType and ZoneId. Distinct works on object
            // references, so two separate objects that share an Id would make ToDictionary throw.
            var zoneDefDataDirectory = (from e in entities where e.ZoneAttributeDefinition.IsNotNull() select e.ZoneAttributeDefinition).Distinct().Select(d => new { d.Id, d.VariantType, d.ZoneId }).ToDictionary(d => d.Id);
            // Does the same for attached zone intervals, keeping Id and ZoneId.
            var zoneInvDataDirectory = (from e in entities where e.ZoneInterval.IsNotNull() select e.ZoneInterval).Distinct().Select(d => new { d.Id, d.ZoneId }).ToDictionary(d => d.Id);

            // Collects the definition ids of items without an attached definition, removing ids
            // already in the dictionary. This way each definition is loaded from the store at most
            // once and never added to the dictionary twice.
            var zoneDefDataInDbIds = (from e in entities where e.ZoneAttributeDefinition.IsNull() select e.ZoneAttributeDefinitionId).Distinct().Where(e => !zoneDefDataDirectory.ContainsKey(e)).ToList();
            // Collects interval ids the same way for items without an attached interval.
            var zoneInvDataInDbIds = (from e in entities where e.ZoneInterval.IsNull() select e.ZoneIntervalId).Distinct().Where(e => !zoneInvDataDirectory.ContainsKey(e)).ToList();

            // The store is queried only when something is still missing. For example, three items
            // that all share one unattached definition id produce a single id in the list.
            if (zoneDefDataInDbIds.Any()) {
                // Loads the missing definitions through WhereIn, projecting to the same anonymous
                // shape as the seeded entries so both can share one dictionary.
                var defs = context.PocoContext.ZoneAttributeDefinitionSet.WhereIn(z => z.Id, zoneDefDataInDbIds).Select(d => new { d.Id, d.VariantType, d.ZoneId }).ToList();
                foreach (var def in defs) {
                    zoneDefDataDirectory.Add(def.Id, def);
                }
            }

            // The intervals get the same batched fill.
            if (zoneInvDataInDbIds.Any()) {
                var invs = context.PocoContext.ZoneIntervalSet.WhereIn(z => z.Id, zoneInvDataInDbIds).Select(d => new { d.Id, d.ZoneId }).ToList();
                foreach (var inv in invs) {
                    zoneInvDataDirectory.Add(inv.Id, inv);
                }
            }

            // Every item is checked for a value, a matching attribute type and a consistent zone.
            // Faults go to ValidationErrorHandler, and the loop moves on only if the handler
            // returns.
            foreach (var item in entities) {
                // An item with no value is reported, but the type and zone checks below still run
                // for it if the handler returns.
                if (!item.HasValue()) {
                    ValidationErrorHandler.Invoke((CallemexEntity)item, new System.IO.InvalidDataException(Callemex.Entities.Data.Properties.Resources.MissingZoneAttribute));
                }

                // The indexer throws KeyNotFoundException when a definition id was neither
                // attached nor returned by the store query.
                var zoneDef = zoneDefDataDirectory[item.ZoneAttributeDefinitionId];
                // The stored VariantType must equal the attribute type the caller expects. For
                // example, a definition with variant type 2, checked against a type whose value is
                // 1, is reported, and both types appear in the message.
                if (zoneDef.VariantType.Value != (int)zoneAttributType) {
                    ValidationErrorHandler.Invoke((CallemexEntity)item, new System.IO.InvalidDataException(string.Format(Callemex.Properties.Resources.ZoneAttributeHasWrongType, (Callemex.AttributeType)zoneDef.VariantType.Value, zoneAttributType)));
                }

                // Interval lookup follows the same rule: an id absent from both sources throws at
                // this indexer.
                var zoneInv = zoneInvDataDirectory[item.ZoneIntervalId];
                // A definition and an interval belonging to different zones cannot describe the
                // same attribute value, so a mismatch in ZoneId is reported.
                if (zoneDef.ZoneId != zoneInv.ZoneId) {
                    ValidationErrorHandler.Invoke((CallemexEntity)item, new System.IO.InvalidDataException(Callemex.Properties.Resources.ZoneIdMustBeTheSameToZoneDefinitionAndZoneInterval));
                }
            }
        }

        /// <summary>
        /// Verify the database integrity of <see cref="ZoneInterval"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ZoneInterval entity) {
            // Forwards to the ZoneInterval overload, which is separate from the zone-attribute
            // collection check above.
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Verify the database integrity of <see cref="ProductionCumulativeCustomized"/>.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Code Generator")]
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionCumulativeCustomized entity) {
            // Forwards a single customised cumulative production record to its own overload.
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Validates a whole collection of FormationTopPick entities in one call.
        /// </summary>
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<FormationTopPick> entities) {
            // This call takes two arguments, so it resolves to a collection overload other than
            // the three-argument zone-attribute method above, which also needs an attribute type.
            VerifyDatabaseIntegrity(context, entities);
        }

        #endregion
    }
    
    #endregion
}

#pragma warning restore 1591
