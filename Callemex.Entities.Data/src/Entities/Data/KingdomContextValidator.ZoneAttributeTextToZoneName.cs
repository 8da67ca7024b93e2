/*
 * Checks sets of ZoneAttributeText, ZoneInterval and ZoneName entities and passes each problem
 * found to ValidationErrorHandler together with the entity, instead of stopping at the first one.
 * For each required parent, a local pass flags entities that have neither a loaded parent object
 * nor a positive parent id. Outside unit-test mode, a database pass then looks up all referenced
 * parent ids in one query. The same pass checks that modified entities keep their parent id.
 * ValidateSet is the entry point per entity type and runs parent checks before natural-key and
 * database-integrity checks.
 */
namespace Callemex.Entities.Data {
    
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Data.Entity.Core;
    using System.Data.Entity.Core.Objects;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Serialization;
    using Callemex.Entities;
    using Callemex.Exceptions;
    
    
    internal static partial class KingdomContextValidator
    {
        
        /// <summary>
        /// Overload for ZoneAttributeFloat with the same logic as the ZoneAttributeText version
        /// below, so both child types share the check against ZoneAttributeDefinitionSet. Only the
        /// entity type and the child name in the message differ.
        /// </summary>
        internal static void ValidateZoneAttributeDefinitionExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeFloat> entitiesWithParents)
        {
            // An empty input returns early, so no database query is issued when there is nothing
            // to check.
            if (entitiesWithParents.Any())
            {
                // Duplicate parent ids are collapsed so the lookup asks for each id once. For
                // example, children pointing at 5, 5 and 9 send [5, 9].
                var parentIds = entitiesWithParents.Select(e => e.ZoneAttributeDefinitionId).Distinct().ToList();
                // One round trip loads whichever of the given ids exist in the database. Each
                // entity is then checked against that result in memory rather than with its own
                // query.
                var dbIds = context.ZoneAttributeDefinitionSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // Only entities whose id came back missing are flagged. In the 5, 5, 9
                    // example, if the database returns only 5, the single child pointing at 9 gets
                    // the error.
                    if (!dbIds.Contains(entity.ZoneAttributeDefinitionId))
                    {
                        ValidationErrorHandler.Invoke(entity,
                                                      new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                                Properties.Resources.MissingParentEntity,
                                                                                                "ZoneAttributeDefinition",
                                                                                                "ZoneAttributeFloat")));
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs parent checks first, then natural-key uniqueness, then the integrity check. For
        /// this type, the integrity check receives the whole set rather than being called per
        /// entity inside a try/catch as for ZoneInterval and ZoneName.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeText> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            VerifyDatabaseIntegrityAuto(context, entities);
        }
        
        /// <summary>
        /// A ZoneAttributeText needs two parents, ZoneInterval and ZoneAttributeDefinition. Each is
        /// checked in full by its own method, so errors for both parents can be reported on the
        /// same entity.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeText> entities)
        {
            ValidateParentZoneInterval(context, entities);
            ValidateParentZoneAttributeDefinition(context, entities);
        }
        
        internal static void ValidateParentZoneInterval(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeText> entities)
        {
            // Local pass that needs no database. Entities already marked invalid or being deleted
            // are skipped. An entity is flagged when it has no navigation object and a
            // ZoneIntervalId of zero or less, meaning nothing identifies a parent.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ZoneInterval == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.ZoneIntervalId > 0)))
            {
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneInterval", "ZoneAttributeText")));
            }
            // The database-backed checks below run only when the context is not in unit-test mode.
            // In that mode, only the local pass above applies.
            if (!context.Context.UnitTestMode)
            {
                // Every non-deleted valid entity without a loaded ZoneInterval is selected,
                // whatever its id. The query is deferred, so the existence method re-runs it on
                // each enumeration (Any, Select and foreach).
                var entitiesWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.ZoneInterval == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateZoneIntervalExistence(context, entitiesWithoutParents);
                // Only entities in the Modified state are checked here. Each one has its
                // ZoneIntervalId handed to ParentIdCanNotBeModified together with the property and
                // parent names, and that method reports through the same handler.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.ZoneIntervalId, "ZoneIntervalId", "ZoneInterval", ValidationErrorHandler);
                }
            }
        }
        
        /// <summary>
        /// Verifies that the ZoneIntervalId of each given ZoneAttributeText exists in
        /// ZoneIntervalSet, using one lookup of the distinct ids.
        /// </summary>
        internal static void ValidateZoneIntervalExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeText> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.ZoneIntervalId).Distinct().ToList();
                var dbIds = context.ZoneIntervalSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // An entity whose ZoneIntervalId is absent from the loaded ids gets a
                    // MissingParentException. The message is formatted in the current UI culture
                    // from the parent and child type names.
                    if (!dbIds.Contains(entity.ZoneIntervalId))
                    {
                        ValidationErrorHandler.Invoke(entity,
                                                      new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                                Properties.Resources.MissingParentEntity,
                                                                                                "ZoneInterval",
                                                                                                "ZoneAttributeText")));
                    }
                }
            }
        }
        
        internal static void ValidateParentZoneAttributeDefinition(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeText> entities)
        {
            // Same local rule as for ZoneInterval, applied to ZoneAttributeDefinition: no loaded
            // object, not deleted, and an id that is not positive.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ZoneAttributeDefinition == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.ZoneAttributeDefinitionId > 0)))
            {
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneAttributeDefinition", "ZoneAttributeText")));
            }
            if (!context.Context.UnitTestMode)
            {
                // These candidates feed the ZoneAttributeText overload of
                // ValidateZoneAttributeDefinitionExistence. The overload is chosen by the element
                // type of the sequence.
                var entitiesWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.ZoneAttributeDefinition == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateZoneAttributeDefinitionExistence(context, entitiesWithoutParents);
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified))
                {
                    // The id and names passed here must match the parent being checked, because
                    // they label any error ParentIdCanNotBeModified reports.
                    entity.ParentIdCanNotBeModified(entity.ZoneAttributeDefinitionId, "ZoneAttributeDefinitionId", "ZoneAttributeDefinition", ValidationErrorHandler);
                }
            }
        }
        
        /// <summary>
        /// Same as the ZoneAttributeFloat overload above, except that the message names
        /// ZoneAttributeText as the child.
        /// </summary>
        internal static void ValidateZoneAttributeDefinitionExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneAttributeText> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.ZoneAttributeDefinitionId).Distinct().ToList();
                var dbIds = context.ZoneAttributeDefinitionSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.ZoneAttributeDefinitionId))
                    {
                        ValidationErrorHandler.Invoke(entity,
                                                      new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                                Properties.Resources.MissingParentEntity,
                                                                                                "ZoneAttributeDefinition",
                                                                                                "ZoneAttributeText")));
                    }
                }
            }
        }
        
        /// <summary>
        /// Unlike the ZoneAttributeText set, integrity is verified one entity at a time. An
        /// exception thrown for one ZoneInterval is caught and passed to the handler, and the loop
        /// goes on with the rest.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneInterval> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (ZoneInterval entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // The caught exception goes to the handler as it is, whatever its type, so the
                    // handler receives the entity together with the original error.
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }
        
        /// <summary>
        /// A ZoneInterval needs two parents, Borehole and Zone. Both checks run, so an entity
        /// missing both can be reported twice.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneInterval> entities)
        {
            ValidateParentBorehole(context, entities);
            ValidateParentZone(context, entities);
        }
        
        internal static void ValidateParentBorehole(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneInterval> entities)
        {
            // Flags a valid, non-deleted ZoneInterval that has no Borehole object and a BoreholeId
            // of zero or less.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.BoreholeId > 0)))
            {
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "ZoneInterval")));
            }
            if (!context.Context.UnitTestMode)
            {
                // Non-deleted valid intervals without a loaded Borehole go to the database check,
                // including those with a positive BoreholeId that the local pass let through.
                var entitiesWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateBoreholeExistence(context, entitiesWithoutParents);
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified))
                {
                    // Modified intervals must keep their BoreholeId, and any change is reported
                    // through the shared handler.
                    entity.ParentIdCanNotBeModified(entity.BoreholeId, "BoreholeId", "Borehole", ValidationErrorHandler);
                }
            }
        }
        
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneInterval> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // Distinct Borehole ids are gathered so BoreholeSet is queried once for the whole
                // batch.
                var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler.Invoke(entity,
                                                      new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                                Properties.Resources.MissingParentEntity,
                                                                                                "Borehole",
                                                                                                "ZoneInterval")));
                    }
                }
            }
        }
        
        internal static void ValidateParentZone(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneInterval> entities)
        {
            // Flags a valid, non-deleted ZoneInterval that has no Zone object and a ZoneId that is
            // not positive.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Zone == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && !(e.ZoneId > 0)))
            {
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Zone", "ZoneInterval")));
            }
            if (!context.Context.UnitTestMode)
            {
                // Candidates for the Zone existence lookup are all valid, non-deleted intervals
                // whose Zone object is null.
                var entitiesWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.Zone == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
                ValidateZoneExistence(context, entitiesWithoutParents);
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified))
                {
                    // Modified intervals are also checked for a changed ZoneId, separately from
                    // the Borehole check above.
                    entity.ParentIdCanNotBeModified(entity.ZoneId, "ZoneId", "Zone", ValidationErrorHandler);
                }
            }
        }
        
        internal static void ValidateZoneExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneInterval> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // Distinct Zone ids are gathered for a single lookup in ZoneSet, and each interval
                // is then matched against the returned ids.
                var parentIds = entitiesWithParents.Select(e => e.ZoneId).Distinct().ToList();
                var dbIds = context.ZoneSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.ZoneId))
                    {
                        ValidationErrorHandler.Invoke(entity,
                                                      new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                                Properties.Resources.MissingParentEntity,
                                                                                                "Zone",
                                                                                                "ZoneInterval")));
                    }
                }
            }
        }
        
        /// <summary>
        /// ZoneName has no parent or natural-key checks here. Only the per-entity integrity check
        /// runs, and each exception is caught so the remaining entities are still checked.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<ZoneName> entities)
        {
            foreach (ZoneName entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }
        
        /// <summary>
        /// Internal entry point that calls VerifyDatabaseIntegrity directly for a single
        /// CoreDescription entity. No try/catch wraps the call, so any exception reaches the caller
        /// instead of ValidationErrorHandler.
        /// </summary>
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CoreDescription entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }
    }
}
