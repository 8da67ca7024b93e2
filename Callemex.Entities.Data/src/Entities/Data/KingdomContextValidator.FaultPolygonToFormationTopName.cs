/*
 * Checks tracked entities of several kinds before they are saved and reports each problem through
 * ValidationErrorHandler. Each ValidateSet overload takes all entities of one type and first runs
 * set-level checks, which depend on the type: missing parent, invalid reference id and natural key
 * uniqueness. It then calls VerifyDatabaseIntegrityAuto for each entity, catching any exception
 * and passing it on with that entity. The parent checks flag entities that have no loaded parent
 * and an id of zero or less. When the context is not in unit test mode, they also look up the
 * referenced ids in the database in one batch per call. Entities whose IsEntityValid is false are
 * left out of the parent and reference checks.
 */
namespace Callemex.Entities.Data
{
    using System.Collections.Generic;
    using System.Linq;

    using Callemex.Collections;

    /// <summary>
    /// This class is used by the KingdomContext to validate entities before final SaveChanges.<br/>
    /// You can call the generated ValidateSet function from a ChangeTracker.Validating or Context.SavingChanges event handler.<br/>
    /// You can also extend it further by using the ValidationErrorHandler field.
    /// </summary>
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Flags FaultCutPick entities that lack a FaultCutName parent, and outside unit test mode
        /// also checks their FaultCutNameId values against the database. Unlike the FaultPolyline
        /// and FormationTestHeader versions, it makes no check on modified entities.
        /// </summary>
        internal static void ValidateParentFaultCutName(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultCutPick> entities)
        {
            // An entity counts as missing its parent only when it is still flagged valid, has no
            // loaded FaultCutName, is not marked Deleted and carries no positive id. For example,
            // FaultCutNameId 0 with a null parent is flagged, while 12 is left for the database
            // lookup.
            var invalidObjects = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.FaultCutName == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.FaultCutNameId <= 0);

            // The query is deferred, so it runs as this loop enumerates it. Each match yields a
            // MissingParentException whose message names the parent type first and the child type
            // second.
            foreach (var entity in invalidObjects)
            {
                ValidationErrorHandler(
                    entity, 
                    new Callemex.Exceptions.MissingParentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity, 
                            "FaultCutName", 
                            "FaultCutPick")));
            }

            // The database lookup is skipped in unit test mode, so in that mode only the local id
            // check above applies.
            if (!context.Context.UnitTestMode)
            {
                // Deleted entities and those with a loaded parent object are skipped, so only
                // entities that refer to their parent by id alone go on to the lookup. Entities
                // with non-positive ids are not excluded by this filter.
                var entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.FaultCutName == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted);

                ValidateFaultCutNameExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Confirms that each FaultCutNameId used by the given entities exists in the database,
        /// using one batched id lookup rather than one query per entity.
        /// </summary>
        internal static void ValidateFaultCutNameExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultCutPick> entitiesWithParents)
        {
            // With no entities the method returns at once and makes no database call.
            if (entitiesWithParents.Any())
            {
                // Duplicate ids are collapsed before the lookup. For example, entities with ids 5,
                // 5 and 7 give the list [5, 7], and if the database returns only 5, the entity
                // with 7 is reported.
                var parentIds = entitiesWithParents.Select(e => e.FaultCutNameId).Distinct().ToList();
                // The result holds those of the given ids that exist in the FaultCutName set and
                // is tested with Contains for each entity below.
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.FaultCutName>(context.FaultCutNameSet, parentIds);
                // The deferred query is enumerated again here, so its filter is re-applied. Every
                // entity whose id is absent gets its own error, so two entities sharing a missing
                // id produce two errors.
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbParentIds.Contains(entity.FaultCutNameId))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new Callemex.Exceptions.MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture,
                                    Properties.Resources.MissingParentEntity, 
                                    "FaultCutName", 
                                    "FaultCutPick")));
                    }
                }
            }
        }

        /// <summary>
        /// FaultPolygon has no parent check. The uniqueness check runs over the whole set first,
        /// then each entity goes through the integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolygon> entities)
        {
            // This call runs outside the try block below, so an exception thrown here leaves
            // ValidateSet before any entity is checked individually.
            ValidateNaturalKeyUniqueness(context, entities);

            // Each entity is checked on its own, so a failure for one does not stop the rest.
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    // The caught exception is handed on with its entity rather than rethrown,
                    // which turns it into a validation error for that entity.
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// FaultPolyline requires a FaultPolylineName parent. The parent check runs before the
        /// uniqueness check and before the per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolyline> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Only the FaultPolylineName parent is checked for FaultPolyline.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolyline> entities)
        {
            ValidateParentFaultPolylineName(context, entities);
        }

        /// <summary>
        /// Follows the same pattern as the FaultCutPick parent check, with one extra step: entities
        /// in the Modified state also have their FaultPolylineNameId passed to
        /// ParentIdCanNotBeModified.
        /// </summary>
        internal static void ValidateParentFaultPolylineName(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolyline> entities)
        {
            // Flags an entity that has no loaded FaultPolylineName, is not Deleted and has a
            // FaultPolylineNameId of zero or less.
            var invalidObjects = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.FaultPolylineName == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.FaultPolylineNameId <= 0);

            foreach (var entity in invalidObjects)
            {
                ValidationErrorHandler(
                    entity, 
                    new Callemex.Exceptions.MissingParentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity, 
                            "FaultPolylineName", 
                            "FaultPolyline")));
            }

            // Everything from here on, including the check on modified entities, is skipped in
            // unit test mode.
            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.FaultPolylineName == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted);

                ValidateFaultPolylineNameExistence(context, entitiesWithParents);

                // Only entities that the change tracker marks Modified are selected; entities in
                // any other state are not passed on.
                var entitiesUpdated = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

                foreach (var entity in entitiesUpdated)
                {
                    // The current id, the property name, the parent type name and
                    // ValidationErrorHandler itself are passed, so any error is reported through
                    // the same handler as the rest of this class.
                    entity.ParentIdCanNotBeModified(entity.FaultPolylineNameId, "FaultPolylineNameId", "FaultPolylineName", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Batch existence check for FaultPolylineNameId, built like the FaultCutName one: distinct
        /// ids, one lookup, and one error for each entity whose id is not returned.
        /// </summary>
        internal static void ValidateFaultPolylineNameExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolyline> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // ToList materialises the distinct ids once, before the lookup reads them.
                var parentIds = entitiesWithParents.Select(e => e.FaultPolylineNameId).Distinct().ToList();
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.FaultPolylineName>(context.FaultPolylineNameSet, parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbParentIds.Contains(entity.FaultPolylineNameId))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new Callemex.Exceptions.MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture,
                                    Properties.Resources.MissingParentEntity, 
                                    "FaultPolylineName", 
                                    "FaultPolyline")));
                    }
                }
            }
        }

        /// <summary>
        /// FaultPolylineName gets the uniqueness check over the set, then per-entity integrity
        /// checks whose exceptions are caught and reported.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolylineName> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// FaultPolylineSubSet follows the same two steps and gets no parent or reference check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolylineSubSet> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// FaultPolylineSubSetSetting gets a parent check but no uniqueness check before the
        /// per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolylineSubSetSetting> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Routes to the FaultPolylineSubSet parent check, the only parent checked for this type.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolylineSubSetSetting> entities)
        {
            ValidateParentFaultPolylineSubSet(context, entities);
        }

        /// <summary>
        /// This parent check is keyed on SubSetId, whose name differs from the parent type name.
        /// The error messages name FaultPolylineSubSet, while the modified check below names the
        /// property SubSetId.
        /// </summary>
        internal static void ValidateParentFaultPolylineSubSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolylineSubSetSetting> entities)
        {
            // An entity with no loaded FaultPolylineSubSet, not Deleted and with SubSetId zero or
            // less is flagged without a database call.
            var invalidObjects = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.FaultPolylineSubSet == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.SubSetId <= 0);

            foreach (var entity in invalidObjects)
            {
                ValidationErrorHandler(
                    entity, 
                    new Callemex.Exceptions.MissingParentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity, 
                            "FaultPolylineSubSet", 
                            "FaultPolylineSubSetSetting")));
            }

            // In unit test mode neither the existence lookup nor the modified check runs.
            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.FaultPolylineSubSet == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted);

                ValidateFaultPolylineSubSetExistence(context, entitiesWithParents);

                var entitiesUpdated = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

                foreach (var entity in entitiesUpdated)
                {
                    // As for FaultPolyline, each Modified entity passes its SubSetId, the property
                    // name, the parent name and the handler to ParentIdCanNotBeModified.
                    entity.ParentIdCanNotBeModified(entity.SubSetId, "SubSetId", "FaultPolylineSubSet", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Looks up all distinct SubSetId values of the given entities in FaultPolylineSubSetSet at
        /// once.
        /// </summary>
        internal static void ValidateFaultPolylineSubSetExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FaultPolylineSubSetSetting> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.SubSetId).Distinct().ToList();
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.FaultPolylineSubSet>(context.FaultPolylineSubSetSet, parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // An id that is missing from the lookup result yields a MissingParentException
                    // for that entity.
                    if (!dbParentIds.Contains(entity.SubSetId))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new Callemex.Exceptions.MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture,
                                    Properties.Resources.MissingParentEntity, 
                                    "FaultPolylineSubSet", 
                                    "FaultPolylineSubSetSetting")));
                    }
                }
            }
        }

        /// <summary>
        /// FluidLostType has no set-level checks; each entity only goes through
        /// VerifyDatabaseIntegrityAuto.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FluidLostType> entities)
        {
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Folder gets the uniqueness check followed by the per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.Folder> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Forecast, like FluidLostType, goes straight to the per-entity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.Forecast> entities)
        {

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// ForecastSegment gets a Forecast parent check before its per-entity integrity checks, and
        /// no uniqueness check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.ForecastSegment> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Only the Forecast parent is checked for ForecastSegment.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.ForecastSegment> entities)
        {
            ValidateParentForecast(context, entities);
        }

        /// <summary>
        /// Uses the same pattern as the FaultCutPick check: local flagging of a non-positive
        /// ForecastId and, outside unit test mode, a database existence check. It makes no check on
        /// modified entities.
        /// </summary>
        internal static void ValidateParentForecast(KingdomContextWrapped context, IEnumerable<Callemex.Entities.ForecastSegment> entities)
        {
            var invalidObjects = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Forecast == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.ForecastId <= 0);

            foreach (var entity in invalidObjects)
            {
                ValidationErrorHandler(
                    entity, 
                    new Callemex.Exceptions.MissingParentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity, 
                            "Forecast", 
                            "ForecastSegment")));
            }

            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.Forecast == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted);

                ValidateForecastExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Looks up the distinct ForecastId values in ForecastSet in one batch and reports each
        /// entity whose id is not found.
        /// </summary>
        internal static void ValidateForecastExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.ForecastSegment> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.ForecastId).Distinct().ToList();
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.Forecast>(context.ForecastSet, parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbParentIds.Contains(entity.ForecastId))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new Callemex.Exceptions.MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture,
                                    Properties.Resources.MissingParentEntity, 
                                    "Forecast", 
                                    "ForecastSegment")));
                    }
                }
            }
        }

        /// <summary>
        /// ForecastTemplate gets the uniqueness check, then the per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.ForecastTemplate> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// FormationName has no set-level checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationName> entities)
        {
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// FormationTestHeader runs the most checks here, in this order: the Borehole parent, the
        /// optional FormationNameId and ProducingFieldId references, uniqueness, and then
        /// per-entity integrity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            // Unlike the parent id, these references are nullable, and an absent or non-positive
            // value is not reported as an error.
            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Checks both optional references of FormationTestHeader, FormationNameId first and
        /// ProducingFieldId second.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            ValidateReferenceFormationNameId(context, entities);

            ValidateReferenceProducingFieldId(context, entities);
        }

        /// <summary>
        /// Picks headers whose FormationNameId is set and positive but whose FormationName object
        /// is not loaded. Outside unit test mode it verifies those ids against the database.
        /// </summary>
        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            // An entity is included only if the change tracker's OriginalValues holds an entry
            // named FormationNameId; entities without that entry are skipped even when the id is
            // set. A null id fails the lifted > 0 comparison, so it is never checked.
            var entitiesWithReferences = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.FormationName.IsNull() && e.FormationNameId.IsNotNull() && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));

            // In unit test mode the filtered query is built but never enumerated, so this
            // reference is not checked at all.
            if (!context.Context.UnitTestMode)
            {
                ValidateFormationNameExistence(context, entitiesWithReferences);
            }
        }

        /// <summary>
        /// Unlike the parent checks, a missing reference produces an InvalidDataException. Its
        /// message uses the current culture and the ReferenceIdInvalid resource and names the
        /// entity type and the property.
        /// </summary>
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            if (entities.Any())
            {
                // Reading .Value is covered by the filter in ValidateReferenceFormationNameId,
                // which requires a positive id. The distinct ids are not copied into a list, so
                // the sequence is evaluated when the lookup reads it.
                var parentIds = entities.Select(e => e.FormationNameId.Value).Distinct();
                // Existence is tested against SharedNameBaseSet, with SharedNameBase as the type
                // argument.
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.SharedNameBase>(context.SharedNameBaseSet, parentIds);
                foreach (var entity in entities)
                {
                    // For example, if two headers have FormationNameId 9 and 9 is absent from the
                    // result, both headers get an error.
                    if (!dbParentIds.Contains(entity.FormationNameId.Value))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new System.IO.InvalidDataException(
                                string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid,
                                "FormationTestHeader",
                                "FormationNameId")));
                    }
                }
            }
        }

        /// <summary>
        /// Same as the FormationNameId check, applied to ProducingFieldId and the ProducingField
        /// property. In unit test mode nothing is checked.
        /// </summary>
        internal static void ValidateReferenceProducingFieldId(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            // Only headers with a positive ProducingFieldId, no loaded ProducingField and an
            // OriginalValues entry named ProducingFieldId are selected.
            var entitiesWithReferences = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.ProducingField.IsNull() && e.ProducingFieldId.IsNotNull() && e.ProducingFieldId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("ProducingFieldId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateProducingFieldExistence(context, entitiesWithReferences);
            }
        }

        /// <summary>
        /// Looks up the distinct ProducingFieldId values in ProducingFieldSet. Each header whose id
        /// is not found gets an InvalidDataException naming ProducingFieldId.
        /// </summary>
        internal static void ValidateProducingFieldExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            if (entities.Any())
            {
                var parentIds = entities.Select(e => e.ProducingFieldId.Value).Distinct();
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.ProducingField>(context.ProducingFieldSet, parentIds);
                foreach (var entity in entities)
                {
                    if (!dbParentIds.Contains(entity.ProducingFieldId.Value))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new System.IO.InvalidDataException(
                                string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid,
                                "FormationTestHeader",
                                "ProducingFieldId")));
                    }
                }
            }
        }

        /// <summary>
        /// The Borehole parent is the only one checked for FormationTestHeader.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Parent check for Borehole, with the same three stages as the FaultPolyline check: local
        /// flagging of a non-positive BoreholeId, a database existence check and the check on
        /// modified headers.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entities)
        {
            var invalidObjects = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.BoreholeId <= 0);

            foreach (var entity in invalidObjects)
            {
                ValidationErrorHandler(
                    entity, 
                    new Callemex.Exceptions.MissingParentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity, 
                            "Borehole", 
                            "FormationTestHeader")));
            }

            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted);

                ValidateBoreholeExistence(context, entitiesWithParents);

                // Unlike the existence query above, this selection does not depend on whether the
                // parent object is loaded.
                var entitiesUpdated = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

                foreach (var entity in entitiesUpdated)
                {
                    // Passes the current BoreholeId, its property name, the parent name and
                    // ValidationErrorHandler.
                    entity.ParentIdCanNotBeModified(entity.BoreholeId, "BoreholeId", "Borehole", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Looks up the distinct BoreholeId values in BoreholeSet in one batch. Each header whose
        /// id is absent gets a MissingParentException naming Borehole and FormationTestHeader.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTestHeader> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var dbParentIds = Callemex.Entities.ExtensionMethods.LoadDatabaseIdsFromGivenIds<Callemex.Entities.Borehole>(context.BoreholeSet, parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbParentIds.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler(
                            entity, 
                            new Callemex.Exceptions.MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture,
                                    Properties.Resources.MissingParentEntity, 
                                    "Borehole", 
                                    "FormationTestHeader")));
                    }
                }
            }
        }

        /// <summary>
        /// FormationTopAlias gets the uniqueness check, then the per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTopAlias> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// FormationTopName has no parent check; its references are checked before uniqueness and
        /// the per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTopName> entities)
        {
            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (System.Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Delegates to ValidateReferenceSymbolId, the only reference check made for
        /// FormationTopName.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<Callemex.Entities.FormationTopName> entities)
        {
            ValidateReferenceSymbolId(context, entities);
        }
    }
}
