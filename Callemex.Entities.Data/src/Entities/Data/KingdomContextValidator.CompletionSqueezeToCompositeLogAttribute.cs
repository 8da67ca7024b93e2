/*
 * Checks batches of pending CompletionSqueeze, CompletionTreatment, CompletionTubing and
 * CompositeLogAttribute entities against each other and against the database before a transaction
 * commits. Each ValidateSet entry point runs steps in a fixed order: parent presence and existence
 * first, then optional reference ids where the type has any, then natural key uniqueness for
 * CompletionTubing and CompositeLogAttribute, and last a per-entity VerifyDatabaseIntegrityAuto
 * call. Each existence check gathers the distinct ids in the batch, fetches the ids that exist
 * with one LoadDatabaseIdsFromGivenIds call, and flags entities whose id is absent. Failures go to
 * ValidationErrorHandler and are not thrown, so checking continues for the rest of the batch.
 * Database lookups are skipped when context.Context.UnitTestMode is set.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Validator class for validating entities in the context before committing transaction
    /// </summary>
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Entry point for CompletionSqueeze batches. Parent checks run before reference checks,
        /// and both run before the per-entity integrity pass. Every filter below re-reads
        /// IsEntityValid when it is enumerated, so the order of these calls decides which entities
        /// reach which check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Callemex.Entities.CommonSets.InvalidReferenceId.ttinclude

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate
            ValidateParentIdWhenParentIsNull(context, entities);

            // Runs the FormationNameId lookup and then the SqueezeTypeId lookup on the same batch.
            ValidateReferenceId(context, entities);

            // End T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness
            // No Natural Keys in CompletionSqueeze
            // End T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness

            // Iterate through all the entities
            foreach (var entity in entities)
            {
                // The try wraps a single entity. An exception from VerifyDatabaseIntegrityAuto is
                // recorded against that entity, and the loop goes on to the next one.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // Send it to the error event. Client is responsible for throwing if they need to (or not).
                    ValidationErrorHandler(entity, ex);
                }

            }
        }


        /// <summary>
        /// Groups the optional reference checks for CompletionSqueeze. Each check runs its own
        /// query, so outside unit-test mode a non-empty selection can cost up to two database round
        /// trips here.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateReferenceId.ttinclude
            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ValidateReferenceIdSets

            ValidateReferenceFormationNameId(context, entities);
            ValidateReferenceSqueezeTypeId(context, entities);

            // End T4 template <#=HelperMethodClassTextTemplate#>.ValidateReferenceIdSets
        }


        /// <summary>
        /// Picks the CompletionSqueeze entities whose FormationNameId must be checked in the
        /// database. An entity qualifies when it is still valid, has no FormationName object
        /// attached, has a non-null positive id, and the change tracker holds an original value for
        /// FormationNameId. For example, id 5 with FormationName null and a tracked original value
        /// is checked, while an id of 0 or null is skipped.
        /// </summary>
        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompletionSqueeze> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.FormationName == null && e.FormationNameId != null && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));

            // The filter is a deferred query. In unit-test mode it is never enumerated, and no
            // reference is looked up.
            if (!context.Context.UnitTestMode)
            {
                ValidateFormationNameExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// Every existence check in this file has this shape. It receives entities already filtered
        /// to a non-null id, so .Value cannot throw. Empty input makes no query.
        /// </summary>
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating SharedNameBase.FormationNameId 
            if (entities.Any())
            {
                // Distinct sends one entry per id. For ids 7, 7 and 12, the database is asked
                // about 7 and 12 only.
                IEnumerable<int> oids = entities.Select(e => e.FormationNameId.Value).Distinct();
                // Returns those of the given ids that exist in the SharedNameBase set. Any id
                // missing from the result counts as an invalid reference.
                List<int> databaseOids = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    // Entities with the same id get the same outcome. If the lookup returns only
                    // 7, both entities holding 7 pass and the entity holding 12 is reported.
                    // List.Contains scans the list once per entity.
                    if (!databaseOids.Contains(entity.FormationNameId.Value))
                    {
                        // The message comes from the ReferenceIdInvalid resource, formatted with
                        // the current culture. Its arguments are the entity type name and the
                        // property name.
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompletionSqueeze).Name, "FormationNameId")));
                    }
                }
            }
        }
 
        /// <summary>
        /// Uses the same selection rule as the FormationNameId check, applied to SqueezeType and
        /// SqueezeTypeId.
        /// </summary>
        internal static void ValidateReferenceSqueezeTypeId(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompletionSqueeze> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.SqueezeType == null && e.SqueezeTypeId != null && e.SqueezeTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SqueezeTypeId"));

            // As with every reference check here, the existence query is skipped in unit-test
            // mode.
            if (!context.Context.UnitTestMode)
            {
                ValidateSqueezeTypeExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// Checks SqueezeTypeId values against the SharedNameBase set, the same set that
        /// FormationNameId is checked against.
        /// </summary>
        internal static void ValidateSqueezeTypeExistence(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating SharedNameBase.SqueezeTypeId 
            if (entities.Any())
            {
                // The deferred filter is enumerated here again after Any, and once more in the
                // loop below. Its conditions, including IsEntityValid, are evaluated on each pass.
                IEnumerable<int> oids = entities.Select(e => e.SqueezeTypeId.Value).Distinct();
                List<int> databaseOids = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    if (!databaseOids.Contains(entity.SqueezeTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompletionSqueeze).Name, "SqueezeTypeId")));
                    }
                }
            }
        }



        /// <summary>
        /// Entry to the parent checks for CompletionSqueeze. The required parent is Borehole.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // T4 template Nullable.DependentEntityLackingParentId.ttinclude
            ValidateParentBorehole(context, entities);

            // End T4 template ParentIdInitialized.ttinclude
        }

        /// <summary>
        /// Runs two parent checks. The first needs no database: a non-deleted entity with no
        /// Borehole object and a BoreholeId of zero or less has no parent at all. The second runs
        /// only outside unit-test mode and looks up the BoreholeId of each valid, non-deleted
        /// entity that has no Borehole object.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entities)
        {
            // Deleted entities are excluded. For example, BoreholeId 0 with Borehole null and a
            // state other than Deleted is reported here, while BoreholeId 3 is left for the
            // database lookup.
            IEnumerable<CompletionSqueeze> entitiesWithoutParent = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.BoreholeId > 0));

            foreach (var entity in entitiesWithoutParent)
            {
                // Parent errors use MissingParentException and are formatted with the current UI
                // culture. The parent and child type names are the arguments.
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, typeof(Borehole).Name, typeof(CompletionSqueeze).Name)));
            }


            if (!context.Context.UnitTestMode)
            {
                // This filter does not look at BoreholeId. Every valid, non-deleted entity with no
                // Borehole object attached has its id looked up, and an attached Borehole object
                // skips the lookup.
                IEnumerable<CompletionSqueeze> entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => (e.Borehole == null) && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }
 
        /// <summary>
        /// Takes the entities selected by ValidateParentBorehole. Empty input makes no query.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<CompletionSqueeze> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // ToList builds the distinct ids before the call. The reference checks, by
                // contrast, pass the deferred Distinct query.
                List<int> parentIdsOfEntities = entitiesWithParents.Select(e=>e.BoreholeId).Distinct().ToList();

                // Asks the Borehole set which of these ids exist. The result is then searched once
                // per entity.
                List<int> databaseOids = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIdsOfEntities);

                // Find the missing rows in database
                foreach (var entity in entitiesWithParents)
                {
                    // BoreholeId is a plain int, so no .Value is needed. An id missing from the
                    // result means no parent row exists in the database.
                    if (!databaseOids.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, typeof(Borehole).Name, typeof(CompletionSqueeze).Name)));
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for CompletionTreatment. It runs the CompletionHeader parent check, then
        /// four optional reference checks, then the per-entity integrity pass. No natural key check
        /// runs for this type.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.InvalidReferenceId.ttinclude

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate
            ValidateParentIdWhenParentIsNull(context, entities);

            // Outside unit-test mode this can issue up to four SharedNameBase lookups, after the
            // single CompletionHeader lookup.
            ValidateReferenceId(context, entities);

            // End T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness
            // No Natural Keys in CompletionTreatment
            // End T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness

            // Iterate through all the entities
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // Send it to the error event. Client is responsible for throwing if they need to (or not).
                    ValidationErrorHandler(entity, ex);
                }

            }
        }


        /// <summary>
        /// Runs the TreatmentTypeId, TreatmentFluidTypeId, TreatmentStatusId and ProppantTypeId
        /// checks in that order. Each filters the batch on its own, so one entity can be reported
        /// for more than one property.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateReferenceId.ttinclude
            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ValidateReferenceIdSets

            ValidateReferenceTreatmentTypeId(context, entities);
            ValidateReferenceTreatmentFluidTypeId(context, entities);
            ValidateReferenceTreatmentStatusId(context, entities);
            ValidateReferenceProppantTypeId(context, entities);

            // End T4 template <#=HelperMethodClassTextTemplate#>.ValidateReferenceIdSets
        }


        /// <summary>
        /// Selects valid entities with no TreatmentType object, a non-null positive
        /// TreatmentTypeId, and an original TreatmentTypeId value in the change tracker.
        /// </summary>
        internal static void ValidateReferenceTreatmentTypeId(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompletionTreatment> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.TreatmentType == null && e.TreatmentTypeId != null && e.TreatmentTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("TreatmentTypeId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateTreatmentTypeExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// TreatmentTypeId values are checked against the SharedNameBase set.
        /// </summary>
        internal static void ValidateTreatmentTypeExistence(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating SharedNameBase.TreatmentTypeId 
            if (entities.Any())
            {
                IEnumerable<int> oids = entities.Select(e => e.TreatmentTypeId.Value).Distinct();
                List<int> databaseOids = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    if (!databaseOids.Contains(entity.TreatmentTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompletionTreatment).Name, "TreatmentTypeId")));
                    }
                }
            }
        }
 
        /// <summary>
        /// Filter for TreatmentFluidTypeId. Entities with a TreatmentFluidType object attached are
        /// not looked up.
        /// </summary>
        internal static void ValidateReferenceTreatmentFluidTypeId(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompletionTreatment> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.TreatmentFluidType == null && e.TreatmentFluidTypeId != null && e.TreatmentFluidTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("TreatmentFluidTypeId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateTreatmentFluidTypeExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// Looks up the distinct TreatmentFluidTypeId values in SharedNameBase and reports each
        /// entity whose value is absent.
        /// </summary>
        internal static void ValidateTreatmentFluidTypeExistence(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating SharedNameBase.TreatmentFluidTypeId 
            if (entities.Any())
            {
                IEnumerable<int> oids = entities.Select(e => e.TreatmentFluidTypeId.Value).Distinct();
                List<int> databaseOids = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    if (!databaseOids.Contains(entity.TreatmentFluidTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompletionTreatment).Name, "TreatmentFluidTypeId")));
                    }
                }
            }
        }
 
        /// <summary>
        /// Filter for TreatmentStatusId, using the same rule as the other optional references.
        /// </summary>
        internal static void ValidateReferenceTreatmentStatusId(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompletionTreatment> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.TreatmentStatus == null && e.TreatmentStatusId != null && e.TreatmentStatusId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("TreatmentStatusId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateTreatmentStatusExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// TreatmentStatusId lookup against SharedNameBase. Entities with a null id never arrive
        /// here, because the filter removed them.
        /// </summary>
        internal static void ValidateTreatmentStatusExistence(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating SharedNameBase.TreatmentStatusId 
            if (entities.Any())
            {
                IEnumerable<int> oids = entities.Select(e => e.TreatmentStatusId.Value).Distinct();
                List<int> databaseOids = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    if (!databaseOids.Contains(entity.TreatmentStatusId.Value))
                    {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompletionTreatment).Name, "TreatmentStatusId")));
                    }
                }
            }
        }
 
        /// <summary>
        /// Filter for ProppantTypeId. In unit-test mode this check is skipped like the others.
        /// </summary>
        internal static void ValidateReferenceProppantTypeId(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompletionTreatment> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.ProppantType == null && e.ProppantTypeId != null && e.ProppantTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("ProppantTypeId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateProppantTypeExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// Last of the four CompletionTreatment reference lookups, also against SharedNameBase.
        /// </summary>
        internal static void ValidateProppantTypeExistence(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating SharedNameBase.ProppantTypeId 
            if (entities.Any())
            {
                IEnumerable<int> oids = entities.Select(e => e.ProppantTypeId.Value).Distinct();
                List<int> databaseOids = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    if (!databaseOids.Contains(entity.ProppantTypeId.Value))
                    {
                        // The literal "ProppantTypeId" in the message is what tells errors from
                        // the four checks on this entity type apart.
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompletionTreatment).Name, "ProppantTypeId")));
                    }
                }
            }
        }



        /// <summary>
        /// CompletionTreatment has one required parent, CompletionHeader.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            // T4 template Nullable.DependentEntityLackingParentId.ttinclude
            ValidateParentCompletionHeader(context, entities);

            // End T4 template ParentIdInitialized.ttinclude
        }

        /// <summary>
        /// Follows ValidateParentBorehole, using CompletionHeader and CompletionHeaderId. A
        /// non-deleted entity with no header object and an id of zero or less is reported at once.
        /// Outside unit-test mode, the id of each valid, non-deleted entity with no header object
        /// is then looked up.
        /// </summary>
        internal static void ValidateParentCompletionHeader(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entities)
        {
            IEnumerable<CompletionTreatment> entitiesWithoutParent = entities.Where(e => e.IsEntityValid).Where(e => e.CompletionHeader == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.CompletionHeaderId > 0));

            foreach (var entity in entitiesWithoutParent)
            {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, typeof(CompletionHeader).Name, typeof(CompletionTreatment).Name)));
            }


            if (!context.Context.UnitTestMode)
            {
                IEnumerable<CompletionTreatment> entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => (e.CompletionHeader == null) && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateCompletionHeaderExistence(context, entitiesWithParents);
            }
        }
 
        /// <summary>
        /// Queries the CompletionHeader set once for the distinct CompletionHeaderId values.
        /// Entities whose header row is absent are reported.
        /// </summary>
        internal static void ValidateCompletionHeaderExistence(KingdomContextWrapped context, IEnumerable<CompletionTreatment> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIdsOfEntities = entitiesWithParents.Select(e=>e.CompletionHeaderId).Distinct().ToList();

                List<int> databaseOids = context.CompletionHeaderSet.LoadDatabaseIdsFromGivenIds(parentIdsOfEntities);

                // Find the missing rows in database
                foreach (var entity in entitiesWithParents)
                {
                    if (!databaseOids.Contains(entity.CompletionHeaderId))
                    {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, typeof(CompletionHeader).Name, typeof(CompletionTreatment).Name)));
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for CompletionTubing. It has no optional references, so after the Borehole
        /// parent check it goes straight to natural key uniqueness and then the per-entity
        /// integrity pass.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompletionTubing> entities)
        {
            // T4 template Callemex.Entities.CommonSets.InvalidReferenceId.ttinclude

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate
            ValidateParentIdWhenParentIsNull(context, entities);

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<CompletionTubing>(context, entities);
            // End T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness

            // Iterate through all the entities
            foreach (var entity in entities)
            {
                // As for the other types, an exception on one entity is recorded and does not stop
                // the loop.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // Send it to the error event. Client is responsible for throwing if they need to (or not).
                    ValidationErrorHandler(entity, ex);
                }

            }
        }


        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompletionTubing> entities)
        {
            // T4 template Nullable.DependentEntityLackingParentId.ttinclude
            ValidateParentBorehole(context, entities);

            // End T4 template ParentIdInitialized.ttinclude
        }

        /// <summary>
        /// Applies the same Borehole rules as for CompletionSqueeze, typed for CompletionTubing.
        /// The error names CompletionTubing as the child type.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<CompletionTubing> entities)
        {
            IEnumerable<CompletionTubing> entitiesWithoutParent = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.BoreholeId > 0));

            foreach (var entity in entitiesWithoutParent)
            {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, typeof(Borehole).Name, typeof(CompletionTubing).Name)));
            }


            if (!context.Context.UnitTestMode)
            {
                IEnumerable<CompletionTubing> entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => (e.Borehole == null) && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }
 
        /// <summary>
        /// Borehole lookup for CompletionTubing parents. One query covers all distinct BoreholeId
        /// values in the selection.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<CompletionTubing> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIdsOfEntities = entitiesWithParents.Select(e=>e.BoreholeId).Distinct().ToList();

                List<int> databaseOids = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIdsOfEntities);

                // Find the missing rows in database
                foreach (var entity in entitiesWithParents)
                {
                    if (!databaseOids.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, typeof(Borehole).Name, typeof(CompletionTubing).Name)));
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for CompositeLogAttribute. It runs the parent check, the SymbolId reference
        /// check, natural key uniqueness and the integrity pass, making it the only type in this
        /// file with all four steps.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            // T4 template Callemex.Entities.CommonSets.InvalidReferenceId.ttinclude

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            // End T4 template <#=HelperMethodClassTextTemplate#>.ParentIdNullValidate

            // Begin T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<CompositeLogAttribute>(context, entities);
            // End T4 template <#=HelperMethodClassTextTemplate#>.NaturalKeyUniqueness

            // Iterate through all the entities
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // Send it to the error event. Client is responsible for throwing if they need to (or not).
                    ValidationErrorHandler(entity, ex);
                }

            }
        }


        /// <summary>
        /// SymbolId is the only optional reference on this type.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateReferenceId.ttinclude
            // Begin T4 template <#=HelperMethodClassTextTemplate#>.ValidateReferenceIdSets

            ValidateReferenceSymbolId(context, entities);

            // End T4 template <#=HelperMethodClassTextTemplate#>.ValidateReferenceIdSets
        }


        /// <summary>
        /// Selects valid entities with no Symbol object, a non-null positive SymbolId, and an
        /// original SymbolId value in the change tracker.
        /// </summary>
        internal static void ValidateReferenceSymbolId(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateOptionalReferenceId.ttinclude
            IEnumerable<CompositeLogAttribute> entitiesWithId = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Symbol == null && e.SymbolId != null && e.SymbolId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SymbolId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateSymbolExistence(context, entitiesWithId);
            }
        }

        /// <summary>
        /// SymbolId is looked up in the Symbol set, whereas the other reference checks in this file
        /// use SharedNameBase.
        /// </summary>
        internal static void ValidateSymbolExistence(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            // T4 template Callemex.Entities.CommonSets.ValidateHalfArcs.ttinclude
            // Validating Symbol.SymbolId 
            if (entities.Any())
            {
                IEnumerable<int> oids = entities.Select(e => e.SymbolId.Value).Distinct();
                List<int> databaseOids = context.SymbolSet.LoadDatabaseIdsFromGivenIds(oids);

                // Find the missing rows in database
                foreach (var entity in entities)
                {
                    if (!databaseOids.Contains(entity.SymbolId.Value))
                    {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, typeof(CompositeLogAttribute).Name, "SymbolId")));
                    }
                }
            }
        }



        /// <summary>
        /// The required CompositeLogName parent of a CompositeLogAttribute is checked by
        /// ValidateParentCompositeLogName.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            // T4 template Nullable.DependentEntityLackingParentId.ttinclude
            // Missing Composite Log Name
            ValidateParentCompositeLogName(context, entities);

            // End T4 template ParentIdInitialized.ttinclude
        }
    }
}
