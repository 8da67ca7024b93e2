/*
 * Validates batches of tracked entities and reports each problem through ValidationErrorHandler
 * against the entity at fault, so the rest of the batch is still checked after a failure. Each
 * ValidateSet overload first runs set-wide checks (required parents, optional reference ids,
 * natural-key uniqueness) and then calls VerifyDatabaseIntegrityAuto on each entity, catching any
 * exception it throws. Parent checks first flag, in memory, entities that have no parent object
 * and a parent id that is not positive. Outside unit-test mode they then look up the other
 * parentless entities' ids with one LoadDatabaseIdsFromGivenIds call per parent type. Reference
 * checks make the same kind of lookup for optional ids, but only for ids the change tracker holds
 * an original value for. The filters are deferred LINQ queries, so they are evaluated again each
 * time they are enumerated.
 */
namespace Callemex.Entities.Data
{
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Serialization;
    using Callemex.Exceptions;
    using Callemex.Segy;
    using Callemex.IO;

    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Batch check that the Borehole parents of PickedInterval entities exist. The distinct
        /// BoreholeId values go to LoadDatabaseIdsFromGivenIds in one call. Each entity whose id is
        /// not returned gets a MissingParentException. For ids 5, 5 and 9 where only 5 is stored,
        /// distinctKeys is [5, 9] and existingIds is [5], so only the entity with 9 is reported.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<PickedInterval> entitiesWithParents)
        {
            // An empty input skips the database call. If the argument is a deferred query, Any,
            // the Select below and the loop each evaluate it again.
            if (entitiesWithParents.Any())
            {
                // Distinct keeps repeats out of the lookup when many entities share one parent,
                // and ToList runs the projection once.
                List<int> distinctKeys = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> existingIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (PickedInterval entity in entitiesWithParents)
                {
                    // The test is made per entity, not per key, so every child of a missing parent
                    // is reported on its own.
                    if (!existingIds.Contains(entity.BoreholeId))
                    {
                        // The error goes to ValidationErrorHandler instead of being thrown here,
                        // so the loop goes on to the remaining entities.
                        ValidationErrorHandler(entity,
                            new MissingParentException(string.Format(
                                System.Globalization.CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "PickedInterval")));
                    }
                }
            }
        }

        /// <summary>
        /// Two-stage parent check for PickedInterval. The first stage needs no database: a
        /// non-deleted entity with no PickedIntervalName object and a PickedIntervalNameId of zero
        /// or less has no parent at all. The second stage, skipped in unit-test mode, checks the
        /// ids of the parentless entities against the database.
        /// </summary>
        internal static void ValidateParentPickedIntervalName(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
        {
            // Entities whose IsEntityValid is false are skipped. For example, an Added entity with
            // a null PickedIntervalName and PickedIntervalNameId 0 is reported here, while one
            // with id 14 is left for the database stage.
            foreach (PickedInterval entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.PickedIntervalName == null && e.ChangeTracker.State != ObjectState.Deleted
                         && !(e.PickedIntervalNameId > 0)))
            {
                ValidationErrorHandler(entity,
                    new MissingParentException(string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture,
                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "PickedIntervalName", "PickedInterval")));
            }
            // In unit-test mode only the in-memory check above runs and no database lookup is
            // made.
            if (!context.Context.UnitTestMode)
            {
                // This filter does not test the id, so entities reported above are passed on as
                // well, unless IsEntityValid, which is read again when the query runs, now
                // excludes them. The query runs only when the existence check enumerates it.
                IEnumerable<PickedInterval> entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.PickedIntervalName == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidatePickedIntervalNameExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Same batched lookup as the Borehole check, made against PickedIntervalNameSet. Any
        /// PickedIntervalNameId not returned, including a non-positive one that reaches this
        /// method, produces a MissingParentException.
        /// </summary>
        internal static void ValidatePickedIntervalNameExistence(KingdomContextWrapped context, IEnumerable<PickedInterval> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> distinctKeys = entitiesWithParents.Select(e => e.PickedIntervalNameId).Distinct().ToList();
                List<int> existingIds = context.PickedIntervalNameSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (PickedInterval entity in entitiesWithParents)
                {
                    if (!existingIds.Contains(entity.PickedIntervalNameId))
                    {
                        ValidationErrorHandler(entity,
                            new MissingParentException(string.Format(
                                System.Globalization.CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "PickedIntervalName", "PickedInterval")));
                    }
                }
            }
        }

        /// <summary>
        /// PickedIntervalName has no parent or reference checks here. The batch only needs
        /// natural-key uniqueness before the per-entity integrity checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PickedIntervalName> entities)
        {

            ValidateNaturalKeyUniqueness(context, entities);
            foreach (PickedIntervalName entity in entities)
            {
                // Each integrity check is isolated: an exception from one entity is recorded
                // against that entity and the loop moves on to the next.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// PointSetAttributes runs its parent check before the uniqueness check, and then the
        /// per-entity integrity loop.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entities)
        {

            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (PointSetAttributes entity in entities)
            {
                // A failure here is caught and recorded for this entity only.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// PointSetAttributes has a single required parent, so this only delegates to the
        /// ControlPointSet3D check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entities)
        {

            ValidateParentControlPointSet3D(context, entities);
        }

        /// <summary>
        /// Two-stage parent check on ControlPointSet3D, built the same way as the
        /// PickedIntervalName check: an in-memory test for a non-positive id, then a database
        /// lookup outside unit-test mode.
        /// </summary>
        internal static void ValidateParentControlPointSet3D(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entities)
        {
            // Non-deleted, valid entities with no ControlPointSet3D object and an id of zero or
            // less, for example -1, are reported here without touching the database.
            foreach (PointSetAttributes entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.ControlPointSet3D == null && e.ChangeTracker.State != ObjectState.Deleted
                         && !(e.ControlPointSet3DId > 0)))
            {
                ValidationErrorHandler(entity,
                    new MissingParentException(string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture,
                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ControlPointSet3D", "PointSetAttributes")));
            }
            // The database stage is skipped in unit-test mode.
            if (!context.Context.UnitTestMode)
            {
                // Deferred query: it is evaluated inside ValidateControlPointSet3DExistence, by
                // Any, by the key projection and again by the loop.
                IEnumerable<PointSetAttributes> entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.ControlPointSet3D == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateControlPointSet3DExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Batched existence check of ControlPointSet3DId values against ControlPointSet3DSet, with
        /// one MissingParentException for each entity whose id is not returned.
        /// </summary>
        internal static void ValidateControlPointSet3DExistence(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> distinctKeys = entitiesWithParents.Select(e => e.ControlPointSet3DId).Distinct().ToList();
                List<int> existingIds = context.ControlPointSet3DSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (PointSetAttributes entity in entitiesWithParents)
                {
                    if (!existingIds.Contains(entity.ControlPointSet3DId))
                    {
                        ValidationErrorHandler(entity,
                            new MissingParentException(string.Format(
                                System.Globalization.CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ControlPointSet3D", "PointSetAttributes")));
                    }
                }
            }
        }

        /// <summary>
        /// PreferedLogTemplate has no set-wide checks, so only the per-entity integrity check runs.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PreferedLogTemplate> entities)
        {

            foreach (PreferedLogTemplate entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// ProducingField checks its optional name references first, then natural-key uniqueness,
        /// then each entity's integrity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {

            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (ProducingField entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Checks the three optional name references of ProducingField in turn. Each builds its own
        /// filter and makes its own database lookup.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {

            ValidateReferenceOperatorNameId(context, entities);
            ValidateReferenceBasinNameId(context, entities);
            ValidateReferenceGeopoliticalNameId(context, entities);
        }

        /// <summary>
        /// Picks ProducingField entities that have a positive OperatorNameId, no loaded
        /// OperatorName object and an OperatorNameId entry in the change tracker's OriginalValues.
        /// Outside unit-test mode it confirms those ids exist. An entity whose OperatorNameId is
        /// null or 0 is never checked, so the reference stays optional.
        /// </summary>
        internal static void ValidateReferenceOperatorNameId(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {
            // OriginalValues.ContainsKey limits the check to entities for which the tracker holds
            // an original OperatorNameId. The key is a literal string matched against that
            // dictionary.
            IEnumerable<ProducingField> entitiesWithExistingParentEntity = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.OperatorName.IsNull() && e.OperatorNameId.IsNotNull() &&
                    e.OperatorNameId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("OperatorNameId"));

            // The filter above is deferred, so in unit-test mode it is never evaluated.
            if (!context.Context.UnitTestMode)
            {
                ValidateOperatorNameExistence(context, entitiesWithExistingParentEntity);
            }
        }

        /// <summary>
        /// Looks up the distinct OperatorNameId values in SharedNameBaseSet and reports each entity
        /// whose id is not returned. When called from ValidateReferenceOperatorNameId, the filter
        /// has already required a positive id, so .Value cannot meet a null.
        /// </summary>
        internal static void ValidateOperatorNameExistence(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {
            if (entities.Any())
            {
                // Unlike the parent checks, the keys are not put into a list first.
                // LoadDatabaseIdsFromGivenIds receives the deferred sequence.
                IEnumerable<int> distinctKeys = entities.Select(e => e.OperatorNameId.Value).Distinct();
                List<int> existingIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProducingField entity in entities)
                {
                    if (!existingIds.Contains(entity.OperatorNameId.Value))
                    {
                        // Reference failures use InvalidDataException with the ReferenceIdInvalid
                        // text formatted in CurrentCulture. Missing parents use
                        // MissingParentException formatted in CurrentUICulture.
                        ValidationErrorHandler(entity,
                            new InvalidDataException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProducingField", "OperatorNameId")));
                    }
                }
            }
        }

        /// <summary>
        /// Same selection as the operator check, applied to BasinNameId and BasinName, and only
        /// when the tracker holds an original BasinNameId.
        /// </summary>
        internal static void ValidateReferenceBasinNameId(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {
            IEnumerable<ProducingField> entitiesWithExistingParentEntity = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.BasinName.IsNull() && e.BasinNameId.IsNotNull() &&
                    e.BasinNameId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("BasinNameId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateBasinNameExistence(context, entitiesWithExistingParentEntity);
            }
        }

        /// <summary>
        /// Basin names are looked up in the same SharedNameBaseSet as operator, geopolitical and
        /// formation names.
        /// </summary>
        internal static void ValidateBasinNameExistence(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> distinctKeys = entities.Select(e => e.BasinNameId.Value).Distinct();
                List<int> existingIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProducingField entity in entities)
                {
                    if (!existingIds.Contains(entity.BasinNameId.Value))
                    {
                        ValidationErrorHandler(entity,
                            new InvalidDataException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProducingField", "BasinNameId")));
                    }
                }
            }
        }

        /// <summary>
        /// Same selection applied to GeopoliticalNameId. An entity that already has a
        /// GeopoliticalName object loaded is not checked.
        /// </summary>
        internal static void ValidateReferenceGeopoliticalNameId(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {
            IEnumerable<ProducingField> entitiesWithExistingParentEntity = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.GeopoliticalName.IsNull() && e.GeopoliticalNameId.IsNotNull() &&
                    e.GeopoliticalNameId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("GeopoliticalNameId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateGeopoliticalNameExistence(context, entitiesWithExistingParentEntity);
            }
        }

        /// <summary>
        /// Batched lookup of GeopoliticalNameId values in SharedNameBaseSet, with one
        /// InvalidDataException for each entity whose id is not returned.
        /// </summary>
        internal static void ValidateGeopoliticalNameExistence(KingdomContextWrapped context, IEnumerable<ProducingField> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> distinctKeys = entities.Select(e => e.GeopoliticalNameId.Value).Distinct();
                List<int> existingIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProducingField entity in entities)
                {
                    if (!existingIds.Contains(entity.GeopoliticalNameId.Value))
                    {
                        ValidationErrorHandler(entity,
                            new InvalidDataException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProducingField", "GeopoliticalNameId")));
                    }
                }
            }
        }

        /// <summary>
        /// ProducingReservoir needs only natural-key uniqueness before the per-entity integrity
        /// checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ProducingReservoir> entities)
        {

            ValidateNaturalKeyUniqueness(context, entities);
            foreach (ProducingReservoir entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// ProductionCumulativeActivityType has no set-wide checks, so only the per-entity
        /// integrity check runs.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ProductionCumulativeActivityType> entities)
        {

            foreach (ProductionCumulativeActivityType entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Runs the parent checks, then the reference checks, then natural-key uniqueness, then the
        /// per-entity integrity loop. The loop does not filter on IsEntityValid, so an entity
        /// reported by an earlier check is still passed to VerifyDatabaseIntegrityAuto.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {

            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (ProductionCumulativeCustomized entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Checks three optional references. Source ids are looked up in SourceSet,
        /// ProducingReservoir ids in ProducingReservoirSet and FormationName ids in
        /// SharedNameBaseSet.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {

            ValidateReferenceSourceId(context, entities);
            ValidateReferenceProducingReservoirId(context, entities);
            ValidateReferenceFormationNameId(context, entities);
        }

        /// <summary>
        /// Only entities with a positive SourceId, no loaded Source object and an original SourceId
        /// recorded by the tracker are checked.
        /// </summary>
        internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            IEnumerable<ProductionCumulativeCustomized> entitiesWithExistingParentEntity = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() &&
                    e.SourceId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateSourceExistence(context, entitiesWithExistingParentEntity);
            }
        }

        /// <summary>
        /// Batched lookup of the distinct SourceId values in SourceSet. For ids 3, 3 and 8 where
        /// only 3 exists, the one entity with 8 gets an InvalidDataException naming SourceId.
        /// </summary>
        internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> distinctKeys = entities.Select(e => e.SourceId.Value).Distinct();
                List<int> existingIds = context.SourceSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProductionCumulativeCustomized entity in entities)
                {
                    if (!existingIds.Contains(entity.SourceId.Value))
                    {
                        ValidationErrorHandler(entity,
                            new InvalidDataException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionCumulativeCustomized", "SourceId")));
                    }
                }
            }
        }

        /// <summary>
        /// Same selection applied to ProducingReservoirId. A null or non-positive id is treated as
        /// no reference and is not checked.
        /// </summary>
        internal static void ValidateReferenceProducingReservoirId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            IEnumerable<ProductionCumulativeCustomized> entitiesWithExistingParentEntity = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.ProducingReservoir.IsNull() && e.ProducingReservoirId.IsNotNull() &&
                    e.ProducingReservoirId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("ProducingReservoirId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateProducingReservoirExistence(context, entitiesWithExistingParentEntity);
            }
        }

        /// <summary>
        /// ProducingReservoir ids are looked up in ProducingReservoirSet, not in the shared name
        /// set.
        /// </summary>
        internal static void ValidateProducingReservoirExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> distinctKeys = entities.Select(e => e.ProducingReservoirId.Value).Distinct();
                List<int> existingIds = context.ProducingReservoirSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProductionCumulativeCustomized entity in entities)
                {
                    if (!existingIds.Contains(entity.ProducingReservoirId.Value))
                    {
                        ValidationErrorHandler(entity,
                            new InvalidDataException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionCumulativeCustomized", "ProducingReservoirId")));
                    }
                }
            }
        }

        /// <summary>
        /// Same selection applied to FormationNameId, with the original-value condition keyed on
        /// the literal "FormationNameId".
        /// </summary>
        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            IEnumerable<ProductionCumulativeCustomized> entitiesWithExistingParentEntity = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.FormationName.IsNull() && e.FormationNameId.IsNotNull() &&
                    e.FormationNameId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateFormationNameExistence(context, entitiesWithExistingParentEntity);
            }
        }

        /// <summary>
        /// Formation names share SharedNameBaseSet with the other name references. An id not
        /// returned gives an InvalidDataException naming FormationNameId.
        /// </summary>
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> distinctKeys = entities.Select(e => e.FormationNameId.Value).Distinct();
                List<int> existingIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProductionCumulativeCustomized entity in entities)
                {
                    if (!existingIds.Contains(entity.FormationNameId.Value))
                    {
                        ValidationErrorHandler(entity,
                            new InvalidDataException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionCumulativeCustomized", "FormationNameId")));
                    }
                }
            }
        }

        /// <summary>
        /// ProductionCumulativeCustomized has two required parents. The Borehole check runs before
        /// the ProductionCumulativeActivityType check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {

            ValidateParentBorehole(context, entities);
            ValidateParentProductionCumulativeActivityType(context, entities);
        }

        /// <summary>
        /// Two-stage Borehole parent check for ProductionCumulativeCustomized: an in-memory test
        /// for a non-positive BoreholeId, then a database lookup outside unit-test mode.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            // For example, an Added entity with a null Borehole and BoreholeId 0 is reported here,
            // while one with BoreholeId 12 goes on to the database stage. Deleted entities are
            // skipped in both stages.
            foreach (ProductionCumulativeCustomized entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted
                         && !(e.BoreholeId > 0)))
            {
                ValidationErrorHandler(entity,
                    new MissingParentException(string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture,
                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "ProductionCumulativeCustomized")));
            }
            // Only the in-memory stage runs in unit-test mode.
            if (!context.Context.UnitTestMode)
            {
                // This filter does not test the id, so entities flagged above are also passed to
                // the lookup, unless IsEntityValid, which is read again when the deferred query
                // runs, now excludes them.
                IEnumerable<ProductionCumulativeCustomized> entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Batched Borehole existence check: one LoadDatabaseIdsFromGivenIds call for the distinct
        /// BoreholeId values, then a MissingParentException for each entity whose id is not
        /// returned.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> distinctKeys = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> existingIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(distinctKeys);
                foreach (ProductionCumulativeCustomized entity in entitiesWithParents)
                {
                    // Every entity that refers to a missing Borehole is reported, even when
                    // several share the same id.
                    if (!existingIds.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler(entity,
                            new MissingParentException(string.Format(
                                System.Globalization.CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "ProductionCumulativeCustomized")));
                    }
                }
            }
        }
    }
}
