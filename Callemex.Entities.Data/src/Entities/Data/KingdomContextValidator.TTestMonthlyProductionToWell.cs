/*
 * Validates collections of entities with one ValidateSet overload per entity type, all in the
 * static KingdomContextValidator. Every overload passes each entity to VerifyDatabaseIntegrityAuto
 * inside its own try/catch and hands any exception, with the entity, to ValidationErrorHandler, so
 * one failing entity does not stop the rest. Some overloads first run set-level checks:
 * natural-key uniqueness; for TubingEquipment, VolumeLayer, VolumeLayerProperty, VolumeLayerResult
 * and VolumePolygon, a parent check that flags entities with neither a parent object nor a
 * positive parent id and then looks up the remaining parent ids in one batch; and, for
 * TubingEquipment and Well, reference-id checks. Database lookups in the parent and reference
 * checks are skipped when the context is in unit test mode.
 */
namespace Callemex.Entities.Data
{
	#region using statements
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Data;
	using System.Data.Entity;
	using System.Data.SqlClient;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Linq.Expressions;

	using Callemex.Entities;
	using Callemex.Exceptions;
    using Callemex.Data.Objects;
	#endregion
	/// <summary>
	/// Do not modify this file. This is a partial class that can be extented without modification of the current file.
	/// </summary>
    internal static partial class KingdomContextValidator
    {
        #region Object Validation baised on the object properties

        #region Set-level validation methods


        #region TestMonthlyProduction

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TTestMonthlyProduction> entities)
        {
            // The set-level uniqueness check runs before any per-entity check, so it sees the
            // whole collection at once rather than one entity at a time.
            ValidateNaturalKeyUniqueness<TTestMonthlyProduction>(context, entities);

            // Each entity gets its own try/catch, so an exception from one entity is reported
            // against that entity and the loop goes on with the next.
            foreach (TTestMonthlyProduction entity in entities)
            {
                // The try sits inside the loop rather than around it; moved outside, the first
                // failure would end validation of every later entity.
                try
                {
                    // The database integrity check for a single entity; any exception it throws is
                    // caught below, whatever its type.
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // Every exception type is caught and passed on with the entity that caused it
                    // instead of being rethrown, so the caller receives no exception from this
                    // loop.
                    ValidationErrorHandler(entity, ex);
                }
            }
        }


        #endregion

        #region TestOfInitialPotentialOrProduction

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TTestOfInitialPotentialOrProduction> entities)
        {
            // There is no set-level check for this type; validation is only the per-entity
            // integrity check, with failures reported per entity.
            foreach (TTestOfInitialPotentialOrProduction entity in entities)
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


        #endregion

        #region TestPerforation

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TTestPerforation> entities)
        {
            // As with the other types that have no set-level rules, the whole collection is
            // enumerated once and each entity is checked on its own.
            foreach (TTestPerforation entity in entities)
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


        #endregion

        #region TestSurfacePressure

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TTestSurfacePressure> entities)
        {
            // Only the per-entity integrity check applies here; an empty collection does nothing.
            foreach (TTestSurfacePressure entity in entities)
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


        #endregion

        #region TestTreatment

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TTestTreatment> entities)
        {
            // Per-entity check only; an exception from one treatment entity does not keep the
            // others from being checked.
            foreach (TTestTreatment entity in entities)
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


        #endregion

        #region TubingEquipment

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TTubingEquipment> entities)
        {
            // This overload takes TTubingEquipment and has no parent or reference checks; those
            // belong to the TubingEquipment overload below, which the compiler picks by the
            // collection's element type.
            foreach (TTubingEquipment entity in entities)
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


        #endregion

        #region TubingEquipment

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entities)
        {

            // Parent checks run first: entities with no Borehole object and no positive BoreholeId
            // are flagged, then the remaining parent ids are checked against the database.
            ValidateParentIdWhenParentIsNull(context, entities);
            // The reference check on TubingEquipmentNameId runs next, before uniqueness and the
            // per-entity integrity check.
            ValidateReferenceId(context, entities);
            // Natural-key uniqueness runs after the parent and reference checks and before the
            // per-entity loop.
            ValidateNaturalKeyUniqueness<TubingEquipment>(context, entities);

            // The collection is enumerated again here, after the set-level passes above have each
            // enumerated it on their own.
            foreach (TubingEquipment entity in entities)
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
        #region ValidateReferenceId

        /// <summary>
        /// Validate ReferenceId if has Detail directly(not indirectly)
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entities)
        {
            // TubingEquipment has a single reference id to check, so this method only forwards to
            // the TubingEquipmentNameId check.
            ValidateReferenceTubingEquipmentNameId(context, entities);
        }
        #region ValidateReferenceTubingEquipmentNameId

        /// <summary>
        /// Validate ReferenceTubingEquipmentNameId
        /// </summary>
        internal static void ValidateReferenceTubingEquipmentNameId(KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entities)
        {
            #region where statement

            // Only valid entities with no TubingEquipmentName object loaded, a non-null
            // TubingEquipmentNameId above 0, and an original value for TubingEquipmentNameId
            // recorded in the change tracker are checked. An entity with a loaded
            // TubingEquipmentName, or an id of null or 0, is not looked up at all. The query is
            // lazy, so these conditions are evaluated when the existence check enumerates it.
            IEnumerable<TubingEquipment> validEntities = entities
              .Where(e => e.IsEntityValid)

                .Where(e => e.TubingEquipmentName.IsNull() &&
                   e.TubingEquipmentNameId.IsNotNull() &&
                       e.TubingEquipmentNameId > 0 &&
                       e.ChangeTracker.OriginalValues.ContainsKey("TubingEquipmentNameId"));

            #endregion

            // In unit test mode the lookup is skipped, so no reference errors come from this
            // method there.
            if (!context.Context.UnitTestMode)
            {
                ValidateTubingEquipmentNameExistence(context, validEntities);
            }
        }
        #region ValidateTubingEquipmentNameExistence

        /// <summary>
        /// ValidateTubingEquipmentNameExistence
        /// </summary>
        internal static void ValidateTubingEquipmentNameExistence(KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entities)
        {
            // With no qualifying entities, the method returns without calling the database.
            if (entities.Any())
            {
                // The IsNotNull and > 0 filters applied by the caller make .Value here
                // non-throwing for the input it builds. Duplicates collapse, so ids 4, 4, 9 become
                // one lookup for 4 and 9.
                IEnumerable<int> distinctIds = entities
                    .Select(e => e.TubingEquipmentNameId.Value).Distinct();

                // Load the equivalent database entities...

                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctIds);
                // Every entity is compared with the returned ids, including those that shared an
                // id; if the database returns only 4, each entity holding 9 is reported.
                foreach (TubingEquipment entity in entities)
                {
                    // dbIds is a List, so each Contains is a linear scan of the ids that came
                    // back.
                    if (!dbIds.Contains(entity.TubingEquipmentNameId.Value))
                    {
                        // A missing reference is reported as an InvalidDataException formatted
                        // with CurrentCulture, while the parent checks below format their messages
                        // with CurrentUICulture.
                        ValidationErrorHandler(entity, new InvalidDataException(
                            String.Format(CultureInfo.CurrentCulture,
                            Properties.Resources.ReferenceIdInvalid,
                            "TubingEquipment",
                            "TubingEquipmentNameId")));
                    }
                }
            }
        }

        #endregion
        #endregion
        #endregion

        #region ValidateParentIdWhenParentIsNull

        /// <summary>
        /// Validate ParentId when the parent is null
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entities)
        {
            #region parent check

            // TubingEquipment has one parent, Borehole, so this wrapper only delegates to the
            // Borehole check.
            ValidateParentBorehole(context, entities);

            #endregion
        }

        #region ValidateParentBorehole

        /// <summary>
        /// Validate the state of a parent to children relationship
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entities)
        {
            #region where statement

            // First pass: a non-deleted, valid entity whose Borehole object is null and whose
            // BoreholeId is 0 or negative has no parent at all, so it is reported without asking
            // the database. Deleted entities are never required to have a parent.
            IEnumerable<TubingEquipment> items = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Deleted &&
                    e.BoreholeId <= 0);

            // Enumerating items runs the filter above; each match gets one MissingParentException.
            foreach (TubingEquipment entity in items)
            {
                // The message is built from the MissingParentEntity resource with the parent type
                // name first and the child type name second.
                ValidationErrorHandler(entity, new MissingParentException(
                    String.Format(CultureInfo.CurrentUICulture,
                        Properties.Resources.MissingParentEntity,
                        "Borehole",
                        "TubingEquipment")));
            }

            #endregion

            #region where statement

            // Second pass: the BoreholeId <= 0 condition is dropped, so an entity reported above
            // is looked up again if it still passes IsEntityValid when this lazy query is
            // enumerated. Whether it does depends on what ValidationErrorHandler has done to it.
            IEnumerable<TubingEquipment> entitiesToCheckDB = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Deleted);

            #endregion

            // Outside unit test mode, the non-deleted entities with no loaded Borehole are checked
            // against the database by their BoreholeId.
            if (!context.Context.UnitTestMode)
            {
                ValidateBoreholeExistence(context, entitiesToCheckDB);
            }
        }


        #region ValidateBoreholeExistence

        /// <summary>
        /// Validate the state of a Parent to Children relationship
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context,
            IEnumerable<TubingEquipment> entitiesWithParents)
        {
            // entitiesWithParents is the lazy query from the caller, so Any, the Select below and
            // the foreach each re-run its filters. With nothing left after filtering, no lookup is
            // made.
            if (entitiesWithParents.Any())
            {
                // Duplicate ids collapse before the lookup, so the database is asked once per
                // distinct BoreholeId: ids 5, 5, 9 become 5 and 9.
                List<int> distinctIds = entitiesWithParents
                    .Select(e => e.BoreholeId).Distinct().ToList();

                // Load the equivalent database entities...

                List<int> dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(distinctIds);

                // Each entity is tested against the ids that came back; if the lookup for 5 and 9
                // returns only 5, the entity with BoreholeId 9 is reported.
                foreach (TubingEquipment entity in entitiesWithParents)
                {
                    // A BoreholeId that is not in dbIds means no Borehole row with that id was
                    // returned, so the child is treated as lacking its parent.
                    if (!dbIds.Contains(entity.BoreholeId))
                    {
                        // This second-pass error has the same exception type and message as the
                        // first pass, so the caller cannot tell from the message whether the id
                        // was non-positive or simply not found.
                        ValidationErrorHandler(entity, new MissingParentException(
                            String.Format(CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity,
                            "Borehole",
                            "TubingEquipment")));
                    }
                }
            }
        }


        #endregion

        #endregion
        #endregion


        #endregion



        #region TubingEquipmentName

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TubingEquipmentName> entities)
        {
            // TubingEquipmentName gets only the per-entity check, even though TubingEquipment
            // references it by id.
            foreach (TubingEquipmentName entity in entities)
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


        #endregion

        #region TVolume

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TVolume> entities)
        {
            // Per-entity check only; there is no parent or uniqueness check for this type.
            foreach (TVolume entity in entities)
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


        #endregion

        #region TWellFootage

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellFootage> entities)
        {
            // Only the per-entity integrity check is run for each footage entity.
            foreach (TWellFootage entity in entities)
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


        #endregion

        #region TWellNEandOhio

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellNEandOhio> entities)
        {
            // Per-entity check only; failures are reported and the loop continues.
            foreach (TWellNEandOhio entity in entities)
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


        #endregion

        #region TWellOffshore

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellOffshore> entities)
        {
            // Each offshore entity is checked on its own, with no set-level pass before the loop.
            foreach (TWellOffshore entity in entities)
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


        #endregion

        #region TWellPlanPoint

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellPlanPoint> entities)
        {
            // Only the per-entity check applies; plan points have no parent lookup here.
            foreach (TWellPlanPoint entity in entities)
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


        #endregion

        #region TWellSubset

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellSubset> entities)
        {

            // Natural-key uniqueness is checked over the whole set before any per-entity check, as
            // for TTestMonthlyProduction.
            ValidateNaturalKeyUniqueness<TWellSubset>(context, entities);

            foreach (TWellSubset entity in entities)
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


        #endregion

        #region TWellTexas

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellTexas> entities)
        {
            // Per-entity integrity check only for this type.
            foreach (TWellTexas entity in entities)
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


        #endregion

        #region TWellTownshipRange

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TWellTownshipRange> entities)
        {
            // Per-entity integrity check only, with each failure reported against its own entity.
            foreach (TWellTownshipRange entity in entities)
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


        #endregion

        #region TZone

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TZone> entities)
        {
            // No set-level rule applies; each zone entity is checked on its own.
            foreach (TZone entity in entities)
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


        #endregion

        #region TZoneAttributeDefinition

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TZoneAttributeDefinition> entities)
        {
            // Only the per-entity check; attribute definitions get no uniqueness pass here.
            foreach (TZoneAttributeDefinition entity in entities)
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


        #endregion

        #region TZoneIntervalAV2

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<TZoneIntervalAV2> entities)
        {
            // Per-entity integrity check only for this type.
            foreach (TZoneIntervalAV2 entity in entities)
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


        #endregion

        #region Unit

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<Unit> entities)
        {

            // Unit gets the natural-key uniqueness check before the per-entity loop.
            ValidateNaturalKeyUniqueness<Unit>(context, entities);

            foreach (Unit entity in entities)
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


        #endregion

        #region VendorKey

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<VendorKey> entities)
        {

            // VendorKey gets the same uniqueness-then-integrity order as Unit.
            ValidateNaturalKeyUniqueness<VendorKey>(context, entities);

            foreach (VendorKey entity in entities)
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


        #endregion

        #region Volume

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<Volume> entities)
        {

            // Volume gets a uniqueness check but no parent check; parent checks belong to its
            // child types below.
            ValidateNaturalKeyUniqueness<Volume>(context, entities);

            foreach (Volume entity in entities)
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


        #endregion

        #region VolumeLayer

        /// <summary>
        /// ValidateParentId when the parent is null
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<VolumeLayer> entities)
        {

            // The only set-level step is the parent check; VolumeLayer has no uniqueness or
            // reference check here.
            ValidateParentIdWhenParentIsNull(context, entities);

            foreach (VolumeLayer entity in entities)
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
        #region ValidateParentIdWhenParentIsNull

        /// <summary>
        /// Validate ParentId when the parent is null
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context,
            IEnumerable<VolumeLayer> entities)
        {
            #region parent check

            // VolumeLayer has one parent, Volume, so this wrapper only delegates.
            ValidateParentVolume(context, entities);

            #endregion
        }

        #region ValidateParentVolume

        /// <summary>
        /// Validate the state of a parent to children relationship
        /// </summary>
        internal static void ValidateParentVolume(KingdomContextWrapped context,
            IEnumerable<VolumeLayer> entities)
        {
            #region where statement

            // A valid, non-deleted layer with no Volume object and a VolumeId of 0 or less is
            // reported here without asking the database.
            IEnumerable<VolumeLayer> items = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Volume == null &&
                    e.ChangeTracker.State != ObjectState.Deleted &&
                    e.VolumeId <= 0);

            // Each match from the filter above produces one MissingParentException naming Volume
            // as the parent and VolumeLayer as the child.
            foreach (VolumeLayer entity in items)
            {
                ValidationErrorHandler(entity, new MissingParentException(
                    String.Format(CultureInfo.CurrentUICulture,
                        Properties.Resources.MissingParentEntity,
                        "Volume",
                        "VolumeLayer")));
            }

            #endregion

            #region where statement

            // Every non-deleted layer without a loaded Volume is kept for the database check,
            // whatever its VolumeId, including those just reported if they are still valid when
            // enumerated.
            IEnumerable<VolumeLayer> entitiesToCheckDB = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Volume == null &&
                    e.ChangeTracker.State != ObjectState.Deleted);

            #endregion

            // Outside unit test mode, the remaining VolumeIds are verified against VolumeSet.
            if (!context.Context.UnitTestMode)
            {
                ValidateVolumeExistence(context, entitiesToCheckDB);
            }
        }


        #region ValidateVolumeExistence

        /// <summary>
        /// Validate the state of a Parent to Children relationship
        /// </summary>
        internal static void ValidateVolumeExistence(KingdomContextWrapped context,
            IEnumerable<VolumeLayer> entitiesWithParents)
        {
            // When the filtered set is empty, the method returns without querying VolumeSet.
            if (entitiesWithParents.Any())
            {
                // The Distinct list means each VolumeId is sent to the lookup only once, however
                // many layers share it.
                List<int> distinctIds = entitiesWithParents
                    .Select(e => e.VolumeId).Distinct().ToList();

                // Load the equivalent database entities...

                List<int> dbIds = context.VolumeSet.LoadDatabaseIdsFromGivenIds(distinctIds);

                // Every layer is compared with the returned ids, so several layers sharing one
                // missing VolumeId are each reported.
                foreach (VolumeLayer entity in entitiesWithParents)
                {
                    // A VolumeId not returned by the lookup is treated as a missing parent.
                    if (!dbIds.Contains(entity.VolumeId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(
                            String.Format(CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity,
                            "Volume",
                            "VolumeLayer")));
                    }
                }
            }
        }


        #endregion

        #endregion
        #endregion


        #endregion

        #region VolumeLayerProperty

        /// <summary>
        /// ValidateParentId when the parent is null
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<VolumeLayerProperty> entities)
        {

            // VolumeLayerProperty is validated by its Layer parent first, then per entity.
            ValidateParentIdWhenParentIsNull(context, entities);

            foreach (VolumeLayerProperty entity in entities)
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
        #region ValidateParentIdWhenParentIsNull

        /// <summary>
        /// Validate ParentId when the parent is null
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context,
            IEnumerable<VolumeLayerProperty> entities)
        {
            #region parent check

            // The only parent is Layer, so this wrapper just delegates.
            ValidateParentLayer(context, entities);

            #endregion
        }

        #region ValidateParentLayer

        /// <summary>
        /// Validate the state of a parent to children relationship
        /// </summary>
        internal static void ValidateParentLayer(KingdomContextWrapped context,
            IEnumerable<VolumeLayerProperty> entities)
        {
            #region where statement

            // Properties with no Layer object and a LayerId of 0 or less are reported at once,
            // unless they are deleted or already invalid.
            IEnumerable<VolumeLayerProperty> items = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Layer == null &&
                    e.ChangeTracker.State != ObjectState.Deleted &&
                    e.LayerId <= 0);

            foreach (VolumeLayerProperty entity in items)
            {
                ValidationErrorHandler(entity, new MissingParentException(
                    String.Format(CultureInfo.CurrentUICulture,
                        Properties.Resources.MissingParentEntity,
                        "Layer",
                        "VolumeLayerProperty")));
            }

            #endregion

            #region where statement

            // All valid, non-deleted properties without a loaded Layer go on to the database check
            // by LayerId.
            IEnumerable<VolumeLayerProperty> entitiesToCheckDB = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Layer == null &&
                    e.ChangeTracker.State != ObjectState.Deleted);

            #endregion

            // The LayerId lookup is skipped in unit test mode.
            if (!context.Context.UnitTestMode)
            {
                ValidateLayerExistence(context, entitiesToCheckDB);
            }
        }


        #region ValidateLayerExistence

        /// <summary>
        /// Validate the state of a Parent to Children relationship
        /// </summary>
        internal static void ValidateLayerExistence(KingdomContextWrapped context,
            IEnumerable<VolumeLayerProperty> entitiesWithParents)
        {
            // The lazy filter is re-run by Any; if no entities remain, nothing is queried.
            if (entitiesWithParents.Any())
            {
                // Layer ids are deduplicated before the lookup, so ids 3, 3, 8 become 3 and 8.
                List<int> distinctIds = entitiesWithParents
                    .Select(e => e.LayerId).Distinct().ToList();

                // Load the equivalent database entities...

                List<int> dbIds = context.VolumeLayerSet.LoadDatabaseIdsFromGivenIds(distinctIds);

                // The lookup goes to VolumeLayerSet, so a LayerId must match a VolumeLayer row;
                // any property whose LayerId is not returned is reported.
                foreach (VolumeLayerProperty entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.LayerId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(
                            String.Format(CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity,
                            "Layer",
                            "VolumeLayerProperty")));
                    }
                }
            }
        }


        #endregion

        #endregion
        #endregion


        #endregion

        #region VolumeLayerResult

        /// <summary>
        /// ValidateParentId when the parent is null
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<VolumeLayerResult> entities)
        {

            // VolumeLayerResult follows the same order as VolumeLayerProperty: the Layer parent
            // check first, then the per-entity check.
            ValidateParentIdWhenParentIsNull(context, entities);

            foreach (VolumeLayerResult entity in entities)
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
        #region ValidateParentIdWhenParentIsNull

        /// <summary>
        /// Validate ParentId when the parent is null
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context,
            IEnumerable<VolumeLayerResult> entities)
        {
            #region parent check

            // This overload differs from the VolumeLayerProperty one only in element type; the
            // compiler picks it by the collection's static type.
            ValidateParentLayer(context, entities);

            #endregion
        }

        #region ValidateParentLayer

        /// <summary>
        /// Validate the state of a parent to children relationship
        /// </summary>
        internal static void ValidateParentLayer(KingdomContextWrapped context,
            IEnumerable<VolumeLayerResult> entities)
        {
            #region where statement

            // Results with no Layer object and a non-positive LayerId are reported without a
            // database lookup; deleted results are skipped.
            IEnumerable<VolumeLayerResult> items = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Layer == null &&
                    e.ChangeTracker.State != ObjectState.Deleted &&
                    e.LayerId <= 0);

            foreach (VolumeLayerResult entity in items)
            {
                ValidationErrorHandler(entity, new MissingParentException(
                    String.Format(CultureInfo.CurrentUICulture,
                        Properties.Resources.MissingParentEntity,
                        "Layer",
                        "VolumeLayerResult")));
            }

            #endregion

            #region where statement

            // The LayerId <= 0 condition is dropped here, so every valid, non-deleted result
            // without a loaded Layer is queued for the database check.
            IEnumerable<VolumeLayerResult> entitiesToCheckDB = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Layer == null &&
                    e.ChangeTracker.State != ObjectState.Deleted);

            #endregion

            // The database lookup is skipped in unit test mode, leaving only the first-pass
            // errors.
            if (!context.Context.UnitTestMode)
            {
                ValidateLayerExistence(context, entitiesToCheckDB);
            }
        }


        #region ValidateLayerExistence

        /// <summary>
        /// Validate the state of a Parent to Children relationship
        /// </summary>
        internal static void ValidateLayerExistence(KingdomContextWrapped context,
            IEnumerable<VolumeLayerResult> entitiesWithParents)
        {
            // Any() enumerates the lazy query; an empty result ends the method with no lookup.
            if (entitiesWithParents.Any())
            {
                // Distinct LayerIds only; with results holding 2, 2 and 6, the lookup asks for 2
                // and 6.
                List<int> distinctIds = entitiesWithParents
                    .Select(e => e.LayerId).Distinct().ToList();

                // Load the equivalent database entities...

                List<int> dbIds = context.VolumeLayerSet.LoadDatabaseIdsFromGivenIds(distinctIds);

                // If only 2 comes back from VolumeLayerSet, every result holding LayerId 6 gets
                // its own MissingParentException.
                foreach (VolumeLayerResult entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.LayerId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(
                            String.Format(CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity,
                            "Layer",
                            "VolumeLayerResult")));
                    }
                }
            }
        }


        #endregion

        #endregion
        #endregion


        #endregion

        #region VolumePolygon

        /// <summary>
        /// ValidateParentId when the parent is null
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<VolumePolygon> entities)
        {

            // VolumePolygon is checked against its Volume parent before the per-entity loop.
            ValidateParentIdWhenParentIsNull(context, entities);

            foreach (VolumePolygon entity in entities)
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
        #region ValidateParentIdWhenParentIsNull

        /// <summary>
        /// Validate ParentId when the parent is null
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context,
            IEnumerable<VolumePolygon> entities)
        {
            #region parent check

            // The only parent is Volume, so this wrapper just delegates.
            ValidateParentVolume(context, entities);

            #endregion
        }

        #region ValidateParentVolume

        /// <summary>
        /// Validate the state of a parent to children relationship
        /// </summary>
        internal static void ValidateParentVolume(KingdomContextWrapped context,
            IEnumerable<VolumePolygon> entities)
        {
            #region where statement

            // Polygons with no Volume object and a VolumeId of 0 or less are reported without
            // asking the database; deleted polygons are exempt.
            IEnumerable<VolumePolygon> items = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Volume == null &&
                    e.ChangeTracker.State != ObjectState.Deleted &&
                    e.VolumeId <= 0);

            foreach (VolumePolygon entity in items)
            {
                ValidationErrorHandler(entity, new MissingParentException(
                    String.Format(CultureInfo.CurrentUICulture,
                        Properties.Resources.MissingParentEntity,
                        "Volume",
                        "VolumePolygon")));
            }

            #endregion

            #region where statement

            // All valid, non-deleted polygons without a loaded Volume stay in this lazy query for
            // the VolumeSet lookup, whatever their VolumeId.
            IEnumerable<VolumePolygon> entitiesToCheckDB = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Volume == null &&
                    e.ChangeTracker.State != ObjectState.Deleted);

            #endregion

            // Outside unit test mode, the VolumeIds are verified against VolumeSet, as for
            // VolumeLayer.
            if (!context.Context.UnitTestMode)
            {
                ValidateVolumeExistence(context, entitiesToCheckDB);
            }
        }


        #region ValidateVolumeExistence

        /// <summary>
        /// Validate the state of a Parent to Children relationship
        /// </summary>
        internal static void ValidateVolumeExistence(KingdomContextWrapped context,
            IEnumerable<VolumePolygon> entitiesWithParents)
        {
            // Returning early on an empty set avoids a lookup with an empty id list.
            if (entitiesWithParents.Any())
            {
                // Deduplicating means polygons sharing a VolumeId cost one id in the lookup: ids
                // 1, 1, 4 become 1 and 4.
                List<int> distinctIds = entitiesWithParents
                    .Select(e => e.VolumeId).Distinct().ToList();

                // Load the equivalent database entities...

                List<int> dbIds = context.VolumeSet.LoadDatabaseIdsFromGivenIds(distinctIds);

                foreach (VolumePolygon entity in entitiesWithParents)
                {
                    // A polygon whose VolumeId is not among the returned ids is reported against
                    // that polygon alone.
                    if (!dbIds.Contains(entity.VolumeId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(
                            String.Format(CultureInfo.CurrentUICulture,
                            Properties.Resources.MissingParentEntity,
                            "Volume",
                            "VolumePolygon")));
                    }
                }
            }
        }


        #endregion

        #endregion
        #endregion


        #endregion

        #region Well

        /// <summary>
        /// Validate a collection of items.
        /// </summary>
        internal static void ValidateSet(
            KingdomContextWrapped context,
            IEnumerable<Well> entities)
        {
            // Well runs only the reference-id checks at set level; it has no parent or uniqueness
            // pass before the per-entity loop.
            ValidateReferenceId(context, entities);


            // The per-entity integrity check runs after all three reference checks have enumerated
            // the collection.
            foreach (Well entity in entities)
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
        #region ValidateReferenceId

        /// <summary>
        /// Validate ReferenceId if has Detail directly(not indirectly)
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context,
            IEnumerable<Well> entities)
        {
            // Country, State and County are checked in this order, each by its own method, before
            // ValidateReferenceId returns to the Well ValidateSet.
            ValidateReferenceCountryId(context, entities);
            ValidateReferenceStateId(context, entities);
            // County is checked last; an entity can receive an error from each of the three
            // checks, since all three run on the full collection.
            ValidateReferenceCountyId(context, entities);
        }


        #endregion
        #endregion

        #endregion
        #endregion
    }
}
