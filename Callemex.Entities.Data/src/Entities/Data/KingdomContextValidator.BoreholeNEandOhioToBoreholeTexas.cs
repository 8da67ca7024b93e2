/*
 * Validates pending borehole-related entities and records each problem against its entity through
 * ValidationErrorHandler instead of throwing. For each entity type, a ValidateSet entry point runs
 * parent checks, reference checks and natural-key uniqueness, then calls
 * VerifyDatabaseIntegrityAuto on every entity. Parent checks have two stages. A local pass flags
 * valid, non-deleted entities whose parent navigation is null and whose parent id is zero or
 * negative. Unless the context is in UnitTestMode, a database pass then gathers the distinct
 * parent ids and flags each entity whose id is not among those returned by
 * LoadDatabaseIdsFromGivenIds. Entities with IsEntityValid false are skipped by every parent and
 * reference filter.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using System.CodeDom.Compiler;
    using Callemex;
    using Callemex.Entities;
    using Callemex.Exceptions;
    using Callemex.Data;
    using Callemex.Data.Objects;

    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Checks that each BoreholeLandingFootage can be tied to a Borehole, either through the
        /// loaded navigation property or through a BoreholeId that exists in the database.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entities)
        {
            // A loaded Borehole object satisfies the rule regardless of BoreholeId. Deleted
            // entities are exempt, and an id of zero or below counts as no parent at all.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeLandingFootage")));
            }

            // In unit test mode the database lookup is skipped, so only the local id check above
            // applies.
            if (context.Context.UnitTestMode == false)
            {
                // Unlike the first filter, this one has no id condition, so every valid,
                // non-deleted entity without a loaded Borehole has its id looked up. Whether an
                // entity reported above is checked again depends on whether reporting it cleared
                // IsEntityValid. The query is deferred, so it is evaluated again each time it is
                // enumerated.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Flags every entity whose BoreholeId has no matching Borehole row. It uses one batched
        /// lookup for the whole set rather than one query per entity.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entitiesWithParents)
        {
            // With no candidates, it returns without touching the database.
            if (entitiesWithParents.Any())
            {
                // Duplicate ids are collapsed before the lookup. For example, entities with
                // BoreholeId 7, 7 and 12 produce the list [7, 12].
                var dbIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                // LoadDatabaseIdsFromGivenIds is treated as returning the subset of the given ids
                // that exist. In the example, if it returns [7], only the entity with id 12 is
                // reported below.
                var loadedRecords = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(dbIds); foreach (var entity in entitiesWithParents)
                {
                    // Every entity sharing a missing id is reported, not just the first one.
                    if (!loadedRecords.Contains(entity.BoreholeId))
			        {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeLandingFootage")));
			        }
                }
            }
        }

        /// <summary>
        /// Runs the checks for BoreholeNEandOhio in a fixed order: parent, then the State and
        /// County references, then natural-key uniqueness, then the per-entity integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            // Because the parent checks run first, errors they record can affect the IsEntityValid
            // filters used by the reference checks that follow.
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            // The integrity check runs for every entity in the set, including ones already
            // reported as invalid, because this loop applies no IsEntityValid filter.
            foreach (var entity in entities)
            {
                try
                {
                    // Wrapping each call separately means that one entity's failure is recorded
                    // against that entity and the remaining entities are still checked.
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // Any exception type is caught here, so integrity failures are reported
                    // through the same handler as the explicit checks above.
                    ValidationErrorHandler(entity, ex);
                }
            }
        }
        
        /// <summary>
        /// The State reference is checked before the County reference. Each check filters its own
        /// candidates independently.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            ValidateReferenceStateId(context, entities);
            ValidateReferenceCountyId(context, entities);
        }

        /// <summary>
        /// Validates StateId only for entities where no State object is attached, a positive id is
        /// set, and the change tracker holds an original value for StateId.
        /// </summary>
        internal static void ValidateReferenceStateId(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            // StateId is nullable. IsNotNull and the greater-than-zero test exclude unset and
            // non-positive ids, so the later .Value accesses on these entities cannot hit a null.
            var entitiesWithReferenceData = entities.Where(e => e.IsEntityValid).Where(e => e.State == null && e.StateId.IsNotNull() && e.StateId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("StateId"));

            // No database-backed reference check runs in unit test mode. No local fallback is
            // applied either, so invalid ids pass unreported there.
            if (context.Context.UnitTestMode == false)
            {
                ValidateStateExistence(context, entitiesWithReferenceData);
            }
        }
        
        /// <summary>
        /// Reports each entity whose StateId is absent from the State table. It raises
        /// InvalidDataException rather than MissingParentException, because State is a reference
        /// value and not a parent.
        /// </summary>
        internal static void ValidateStateExistence(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            if (entities.Any())
            {
                // The distinct ids are passed as a deferred sequence, so they are materialised
                // only when LoadDatabaseIdsFromGivenIds enumerates them.
                IEnumerable<int> dbValues = entities.Select(e => e.StateId.Value).Distinct(); IEnumerable<int> loadedDbValues = context.StateSet.LoadDatabaseIdsFromGivenIds(dbValues);

                foreach (var entity in entities)
                {
                    if (!loadedDbValues.Contains(entity.StateId.Value))
			        {
                        // The message is formatted with CurrentCulture, whereas the parent-missing
                        // messages in this class use CurrentUICulture.
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "BoreholeNEandOhio", "StateId")));
			        }
                }
            }
        }

        /// <summary>
        /// Works the same way as the StateId check, but for CountyId and the County navigation
        /// property. Candidates are again limited to entities whose CountyId appears in the change
        /// tracker's original values.
        /// </summary>
        internal static void ValidateReferenceCountyId(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            var entitiesWithReferenceData = entities.Where(e => e.IsEntityValid).Where(e => e.County == null && e.CountyId.IsNotNull() && e.CountyId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CountyId"));

            if (context.Context.UnitTestMode == false)
            {
                ValidateCountyExistence(context, entitiesWithReferenceData);
            }
        }
        
        /// <summary>
        /// Looks up all distinct CountyId values in one call against CountySet and reports each
        /// entity whose id is not returned.
        /// </summary>
        internal static void ValidateCountyExistence(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            if (entities.Any())
            {
                // For example, CountyId values 3, 3 and 9 are looked up as [3, 9]. If only 3 comes
                // back, the entity with 9 gets the ReferenceIdInvalid error.
                IEnumerable<int> dbValues = entities.Select(e => e.CountyId.Value).Distinct(); IEnumerable<int> loadedDbValues = context.CountySet.LoadDatabaseIdsFromGivenIds(dbValues);

                foreach (var entity in entities)
                {
                    if (!loadedDbValues.Contains(entity.CountyId.Value))
			        {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "BoreholeNEandOhio", "CountyId")));
			        }
                }
            }
        }

        /// <summary>
        /// BoreholeNEandOhio has Borehole as its only parent, so this simply delegates to the
        /// Borehole check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Follows the same two-stage rule as the BoreholeLandingFootage version: a local check for
        /// a non-positive id, then a database existence check outside unit test mode. Only the
        /// entity name in the message differs.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeNEandOhio")));
            }

            if (context.Context.UnitTestMode == false)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Runs the batched Borehole existence lookup for BoreholeNEandOhio. Missing ids are
        /// reported as MissingParentException, not as a reference error.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeNEandOhio> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var dbIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var loadedRecords = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(dbIds); foreach (var entity in entitiesWithParents)
                {
                    if (!loadedRecords.Contains(entity.BoreholeId))
			        {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeNEandOhio")));
			        }
                }
            }
        }

        /// <summary>
        /// BoreholeNoteAttribute has no parent or reference checks here. Only natural-key
        /// uniqueness and the per-entity integrity check run.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeNoteAttribute> entities)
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

        /// <summary>
        /// BoreholeNoteText runs its parent checks and then the per-entity integrity check. No
        /// natural-key uniqueness step appears in this sequence.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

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
        /// BoreholeNoteText has two parents, and each is validated in turn. An entity missing both
        /// can receive two separate errors, unless the first report clears IsEntityValid and
        /// excludes it from the second check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            ValidateParentBoreholeNoteAttribute(context, entities);
	         
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Requires each BoreholeNoteText either to carry a BoreholeNoteAttribute object or to have
        /// a positive BoreholeNoteAttributeId that exists in the database.
        /// </summary>
        internal static void ValidateParentBoreholeNoteAttribute(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.BoreholeNoteAttribute == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeNoteAttributeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "BoreholeNoteAttribute", "BoreholeNoteText")));
            }

            if (context.Context.UnitTestMode == false)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.BoreholeNoteAttribute == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeNoteAttributeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Collects the distinct BoreholeNoteAttributeId values, looks them up in a single call to
        /// BoreholeNoteAttributeSet, and reports each entity whose id is not found.
        /// </summary>
        internal static void ValidateBoreholeNoteAttributeExistence(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var dbIds = entitiesWithParents.Select(e => e.BoreholeNoteAttributeId).Distinct().ToList();
                var loadedRecords = context.BoreholeNoteAttributeSet.LoadDatabaseIdsFromGivenIds(dbIds); foreach (var entity in entitiesWithParents)
                {
                    if (!loadedRecords.Contains(entity.BoreholeNoteAttributeId))
			        {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "BoreholeNoteAttribute", "BoreholeNoteText")));
			        }
                }
            }
        }

        /// <summary>
        /// This is the second parent check for BoreholeNoteText. It runs after the
        /// BoreholeNoteAttribute check.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeNoteText")));
            }

            if (context.Context.UnitTestMode == false)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeNoteText> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var dbIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var loadedRecords = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(dbIds); foreach (var entity in entitiesWithParents)
                {
                    if (!loadedRecords.Contains(entity.BoreholeId))
			        {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeNoteText")));
			        }
                }
            }
        }

        /// <summary>
        /// Applies the same sequence as BoreholeNEandOhio, except that there are no reference
        /// checks: parent first, then natural-key uniqueness, then the guarded integrity check on
        /// each entity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entities)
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

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Flags a BoreholeOffshore whose Borehole is neither attached nor identified by a positive
        /// id. Outside unit test mode it also confirms that the id exists in the database.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeOffshore")));
            }

            if (context.Context.UnitTestMode == false)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Looks up every distinct BoreholeId in one call and reports each BoreholeOffshore whose
        /// id is not returned.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeOffshore> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var dbIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var loadedRecords = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(dbIds); foreach (var entity in entitiesWithParents)
                {
                    if (!loadedRecords.Contains(entity.BoreholeId))
			        {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeOffshore")));
			        }
                }
            }
        }

        /// <summary>
        /// Runs the parent, uniqueness and integrity checks for BoreholeRemark in that order, with
        /// Borehole as the only parent.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entities)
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

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Gives the same outcomes as the other Borehole parent checks; only the entity name in the
        /// message differs.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeRemark")));
            }

            if (context.Context.UnitTestMode == false)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// Reports each BoreholeRemark whose BoreholeId is not among the ids loaded from
        /// BoreholeSet.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeRemark> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var dbIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var loadedRecords = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(dbIds); foreach (var entity in entitiesWithParents)
                {
                    if (!loadedRecords.Contains(entity.BoreholeId))
			        {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeRemark")));
			        }
                }
            }
        }

        /// <summary>
        /// Runs the parent, uniqueness and integrity checks for BoreholeTexas, matching the
        /// BoreholeOffshore and BoreholeRemark sequences.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entities)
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

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Reports BoreholeTexas entities that have no attached Borehole and a non-positive
        /// BoreholeId, then passes the remaining valid, unparented entities to the database
        /// existence check.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "BoreholeTexas")));
            }

            if (context.Context.UnitTestMode == false)
            {
                // Outside unit test mode, every valid, non-deleted BoreholeTexas without an
                // attached Borehole has its BoreholeId checked against the database.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }
    }
}
