/*
 * Validates pending entities of several Kingdom entity types before saving, as one part of the
 * partial KingdomContextValidator. Each type's ValidateSet runs its checks in a fixed order:
 * required-parent checks first, then natural-key uniqueness, then database integrity, with an
 * optional-reference check added for FormationTopPick. Parent and reference checks work in two
 * stages: a local pass over the in-memory entities, then, unless the context is in unit-test mode,
 * one batched lookup that asks the matching entity set which of the distinct referenced ids exist.
 * Failures found here are handed to ValidationErrorHandler together with the offending entity.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Data.Properties;
    using Callemex.Exceptions;
    using System.Security.Principal;
    /// <summary>
    /// This is the internal static helper class to validate each entity
    /// type and property when SaveChanges() is called.
    /// </summary>
    internal static partial class KingdomContextValidator
    {
        #region FormationTopName

        /// <summary>
        /// Checks the optional SymbolId reference, but only for still-valid entities with no loaded
        /// Symbol object, a positive SymbolId and an original SymbolId value in their change
        /// tracker. A loaded Symbol, or a null or non-positive id, skips the check. The filtered
        /// query is deferred, so each enumeration inside ValidateSymbolExistence evaluates it anew.
        /// </summary>
        internal static void ValidateReferenceSymbolId(KingdomContextWrapped context, IEnumerable<FormationTopName> entities)
        {
            // On a nullable id, SymbolId > 0 is false when the id is null, so together with
            // IsNotNull only ids of 1 or more pass.
            var valuesChanged = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Symbol.IsNull() && e.SymbolId.IsNotNull() && e.SymbolId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SymbolId"));
            // The database lookup is skipped entirely in unit-test mode, so unit tests need no
            // stored Symbol rows.
            if (!context.Context.UnitTestMode)
                ValidateSymbolExistence(context, valuesChanged);
        }

        /// <summary>
        /// Reports each entity whose SymbolId is not among the ids that SymbolSet returns from the
        /// database.
        /// </summary>
        internal static void ValidateSymbolExistence(KingdomContextWrapped context, IEnumerable<FormationTopName> entities)
        {
            // Returns before any database call when no entity qualifies, so an empty or fully
            // filtered sequence costs nothing.
            if (!entities.Any()) return;

            // Distinct sends each id once: entities pointing at symbols 5, 5 and 8 give the ids 5
            // and 8. This relies on the caller's filter having admitted only non-null ids; a null
            // SymbolId would make .Value throw.
            var dependentIds = entities.Select(e => e.SymbolId.Value).Distinct();
            // One batched query answers for all the ids, and the result is then searched per
            // entity with Contains.
            var databaseIds = context.SymbolSet.LoadDatabaseIdsFromGivenIds(dependentIds);

            foreach (var entity in entities)
            {
                // With the ids above, if only 5 is stored, the entity pointing at 8 gets an
                // InvalidDataException naming FormationTopName and SymbolId, while the entities
                // pointing at 5 pass.
                if (!databaseIds.Contains(entity.SymbolId.Value))
                    ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Resources.ReferenceIdInvalid, "FormationTopName", "SymbolId")));
            }
        }


        #endregion


        #region FormationTopPick

        /// <summary>
        /// Runs the FormationTopPick checks in order: both required parents, the optional Source
        /// reference, natural-key uniqueness, and finally database integrity for the whole
        /// collection.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            // This set-level integrity call has no per-entity catch, so any exception it throws is
            // not caught here and leaves ValidateSet.
            VerifyDatabaseIntegrityAuto(context, entities);
        }

        /// <summary>
        /// Delegates to the SourceId check, the one optional reference validated for
        /// FormationTopPick.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            ValidateReferenceSourceId(context, entities);
        }

        /// <summary>
        /// Uses the same filter as the SymbolId check: still-valid entities with no loaded Source,
        /// a positive SourceId and an original SourceId value in the change tracker. In unit-test
        /// mode nothing is checked.
        /// </summary>
        internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            var valuesChanged = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));
            if (!context.Context.UnitTestMode)
                ValidateSourceExistence(context, valuesChanged);
        }

        /// <summary>
        /// Mirrors ValidateSymbolExistence against SourceSet, and likewise expects its caller to
        /// pass only entities with non-null SourceId values.
        /// </summary>
        internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            if (!entities.Any()) return;

            var dependentIds = entities.Select(e => e.SourceId.Value).Distinct();
            var databaseIds = context.SourceSet.LoadDatabaseIdsFromGivenIds(dependentIds);

            foreach (var entity in entities)
            {
                // Reference failures are formatted with CurrentCulture, while the missing-parent
                // messages below use CurrentUICulture.
                if (!databaseIds.Contains(entity.SourceId.Value))
                    ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Resources.ReferenceIdInvalid, "FormationTopPick", "SourceId")));
            }
        }


        /// <summary>
        /// Checks both required parents, Borehole first and FormationTopName second. Each check
        /// reports its own errors independently of the other.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            ValidateParentBorehole(context, entities);
            ValidateParentFormationTopName(context, entities);
        }

        /// <summary>
        /// Checks the required Borehole parent in two stages. The first loop needs no database: a
        /// still-valid, non-deleted entity with no Borehole object and a BoreholeId of zero or less
        /// is reported, so BoreholeId 0 with a null Borehole gives a MissingParentException. The
        /// second stage runs only outside unit-test mode. It looks up the ids of all still-valid,
        /// non-deleted entities without a loaded Borehole, whatever their id.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.BoreholeId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "Borehole", "FormationTopPick")));
            }
            if (!context.Context.UnitTestMode)
            {
                // Deleted entities and entities whose Borehole object is loaded are not looked up.
                // For the rest, only the id is checked against the database.
                var missingParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateBoreholeExistence(context, missingParents);
            }
        }

        /// <summary>
        /// Reports each entity whose BoreholeId is not among the ids that BoreholeSet finds in the
        /// database.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<FormationTopPick> entitiesWithParents)
        {
            if (!entitiesWithParents.Any()) return;

            // BoreholeId is used without .Value, and ToList fixes the distinct ids before the
            // query: picks on boreholes 7, 7 and 9 send 7 and 9.
            var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
            var databaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);

            foreach (var entity in entitiesWithParents)
            {
                // An entity with a non-positive id, already reported by the first loop in
                // ValidateParentBorehole, reaches this check again whenever its IsEntityValid is
                // still true at that point.
                if (!databaseIds.Contains(entity.BoreholeId))
                    ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "Borehole", "FormationTopPick")));
            }
        }

        /// <summary>
        /// Applies the same two-stage check as ValidateParentBorehole to the FormationTopName
        /// parent and FormationTopNameId.
        /// </summary>
        internal static void ValidateParentFormationTopName(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.FormationTopName == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.FormationTopNameId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "FormationTopName", "FormationTopPick")));
            }
            if (!context.Context.UnitTestMode)
            {
                var missingParents = entities.Where(e => e.IsEntityValid).Where(e => e.FormationTopName == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateFormationTopNameExistence(context, missingParents);
            }
        }

        /// <summary>
        /// Looks up the distinct FormationTopNameId values in FormationTopNameSet and reports each
        /// entity whose id is absent.
        /// </summary>
        internal static void ValidateFormationTopNameExistence(KingdomContextWrapped context, IEnumerable<FormationTopPick> entitiesWithParents)
        {
            if (!entitiesWithParents.Any()) return;

            var parentIds = entitiesWithParents.Select(e => e.FormationTopNameId).Distinct().ToList();
            var databaseIds = context.FormationTopNameSet.LoadDatabaseIdsFromGivenIds(parentIds);

            foreach (var entity in entitiesWithParents)
            {
                if (!databaseIds.Contains(entity.FormationTopNameId))
                    ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "FormationTopName", "FormationTopPick")));
            }
        }


        #endregion


        #region Geobody

        /// <summary>
        /// Checks natural-key uniqueness across the set first, then verifies each Geobody on its
        /// own. An exception of any type from one entity is caught and passed to
        /// ValidationErrorHandler with that entity, and the loop goes on to the next entity instead
        /// of stopping.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Geobody> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch(Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        #endregion


        #region GeobodyAttribute

        /// <summary>
        /// Follows the same pattern as the Geobody overload: uniqueness over the set, then a
        /// per-entity integrity check with each exception routed to ValidationErrorHandler.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<GeobodyAttribute> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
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


        #region Geophone

        /// <summary>
        /// Geophone adds a required Borehole parent check before the uniqueness step and the
        /// per-entity integrity step.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Geophone> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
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

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Geophone> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Uses the same two-stage Borehole check as for FormationTopPick: a local check for a null
        /// parent with a non-positive id, then a batched lookup outside unit-test mode. Only the
        /// entity name in the message differs.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<Geophone> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.BoreholeId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "Borehole", "Geophone")));
            }
            if (!context.Context.UnitTestMode)
            {
                var missingParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateBoreholeExistence(context, missingParents);
            }
        }

        /// <summary>
        /// Looks up the distinct BoreholeId values in BoreholeSet and reports each Geophone whose
        /// id is absent.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<Geophone> entitiesWithParents)
        {
            if (!entitiesWithParents.Any()) return;

            var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
            var databaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);

            foreach (var entity in entitiesWithParents)
            {
                if (!databaseIds.Contains(entity.BoreholeId))
                    ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "Borehole", "Geophone")));
            }
        }

        #endregion


        #region GeopoliticalName

        /// <summary>
        /// GeopoliticalName gets only the per-entity integrity check, with caught exceptions
        /// reported; this overload runs no uniqueness or parent checks.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<GeopoliticalName> entities)
        {
            foreach (var entity in entities)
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


        #region Grid

        /// <summary>
        /// Checks uniqueness over the set, then integrity per entity, catching and reporting each
        /// exception so the remaining grids are still verified.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Grid> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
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


        #region HangerType

        /// <summary>
        /// Like GeopoliticalName, HangerType gets only the per-entity integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<HangerType> entities)
        {
            foreach (var entity in entities)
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


        #region Horizon

        /// <summary>
        /// Checks uniqueness over the set, then integrity per entity, with each exception reported
        /// against its horizon.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Horizon> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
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


        #region IntervalAttribute

        /// <summary>
        /// IntervalAttribute checks its IntervalName parent and uniqueness, then verifies integrity
        /// for the whole set in one call. As with FormationTopPick, there is no per-entity catch,
        /// so an exception from that call propagates.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalAttribute> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            VerifyDatabaseIntegrityAuto(context, entities);
        }

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<IntervalAttribute> entities)
        {
            ValidateParentIntervalName(context, entities);
        }

        /// <summary>
        /// Adds a third stage to the two-stage parent check. Outside unit-test mode, each
        /// still-valid Modified entity is passed to ParentIdCanNotBeModified with its current
        /// IntervalNameId, the property and parent names, and ValidationErrorHandler as the
        /// reporting callback.
        /// </summary>
        internal static void ValidateParentIntervalName(KingdomContextWrapped context, IEnumerable<IntervalAttribute> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalName == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalNameId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "IntervalName", "IntervalAttribute")));
            }
            if (!context.Context.UnitTestMode)
            {
                var missingParents = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalName == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalNameExistence(context, missingParents);
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    // ValidationErrorHandler is passed as a method group, so any failure found
                    // there goes through the same handler as the other checks.
                    entity.ParentIdCanNotBeModified(entity.IntervalNameId, "IntervalNameId", "IntervalName", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Reports each IntervalAttribute whose IntervalNameId is not among the ids that
        /// IntervalNameSet returns.
        /// </summary>
        internal static void ValidateIntervalNameExistence(KingdomContextWrapped context, IEnumerable<IntervalAttribute> entitiesWithParents)
        {
            if (!entitiesWithParents.Any()) return;

            // Attributes on interval names 3, 3 and 4 send the ids 3 and 4. If only 3 is stored,
            // the attribute on 4 is reported.
            var parentIds = entitiesWithParents.Select(e => e.IntervalNameId).Distinct().ToList();
            var databaseIds = context.IntervalNameSet.LoadDatabaseIdsFromGivenIds(parentIds);

            foreach (var entity in entitiesWithParents)
            {
                if (!databaseIds.Contains(entity.IntervalNameId))
                    ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "IntervalName", "IntervalAttribute")));
            }
        }


        #endregion


        #region IntervalDateTimeValue

        /// <summary>
        /// Runs the parent checks, then uniqueness, then integrity per entity, with caught
        /// exceptions reported against their entity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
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
        /// Checks the IntervalRecord parent before the IntervalAttribute parent.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            ValidateParentIntervalRecord(context, entities);
            ValidateParentIntervalAttribute(context, entities);
        }

        /// <summary>
        /// Runs the same three stages as ValidateParentIntervalName: a local check for a null
        /// parent with a non-positive IntervalRecordId, a batched existence lookup, and the
        /// ParentIdCanNotBeModified call on Modified entities. The last two stages run only outside
        /// unit-test mode.
        /// </summary>
        internal static void ValidateParentIntervalRecord(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalRecordId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "IntervalRecord", "IntervalDateTimeValue")));
            }
            if (!context.Context.UnitTestMode)
            {
                var missingParents = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalRecordExistence(context, missingParents);
                // Only the Modified state is checked here, so Added and Deleted entities are never
                // passed to ParentIdCanNotBeModified.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.IntervalRecordId, "IntervalRecordId", "IntervalRecord", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Looks up the distinct IntervalRecordId values in IntervalRecordSet and reports each
        /// value entity whose record id is absent.
        /// </summary>
        internal static void ValidateIntervalRecordExistence(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entitiesWithParents)
        {
            if (!entitiesWithParents.Any()) return;

            var parentIds = entitiesWithParents.Select(e => e.IntervalRecordId).Distinct().ToList();
            var databaseIds = context.IntervalRecordSet.LoadDatabaseIdsFromGivenIds(parentIds);

            foreach (var entity in entitiesWithParents)
            {
                if (!databaseIds.Contains(entity.IntervalRecordId))
                    ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "IntervalRecord", "IntervalDateTimeValue")));
            }
        }

        /// <summary>
        /// Runs the same three stages for the IntervalAttribute parent and IntervalAttributeId.
        /// </summary>
        internal static void ValidateParentIntervalAttribute(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalAttributeId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Resources.MissingParentEntity, "IntervalAttribute", "IntervalDateTimeValue")));
            }
            if (!context.Context.UnitTestMode)
            {
                var missingParents = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalAttributeExistence(context, missingParents);
                // This loop filters only on validity and state, so a Modified entity is passed to
                // ParentIdCanNotBeModified even when its IntervalAttribute object is loaded.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.IntervalAttributeId, "IntervalAttributeId", "IntervalAttribute", ValidationErrorHandler);
                }
            }
        }


        #endregion

    }
}
