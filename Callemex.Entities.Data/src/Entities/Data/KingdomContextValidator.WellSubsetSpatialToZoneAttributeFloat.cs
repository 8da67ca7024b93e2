namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Globalization;
    using Callemex.Data.Objects;
    using Callemex.Diagnostics;
    using Callemex.Exceptions;

    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellSubsetSpatial> entities)
        {
             // Duplicate natural keys are checked across the whole batch first, before any
             // per-entity integrity check runs.
             ValidateNaturalKeyUniqueness(context, entities);
            
            // Each entity is checked on its own so that an integrity failure is passed to
            // ValidationErrorHandler together with the entity that caused it, rather than leaving
            // this method unattributed.
            foreach (var e in entities)
            {
                try
                {
                    // Any exception thrown here is caught below and routed to the handler with
                    // this entity; what happens next depends on the handler.
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(e, ex);
                }
            }
        }


    



        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellTexas> entities)
        {
             // Parent checks run before the uniqueness check, so missing or unknown Well links are
             // reported first for this batch.
             ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            
            // Unlike the set-level checks above, integrity is verified entity by entity and each
            // exception is tied to its own entity.
            foreach (var e in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(e, ex);
                }
            }
        }


        /// <summary>
        /// Perform specific validation for parent entity when the parent object is null. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
       
         internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellTexas> entities)
        {
			 // WellTexas has a single parent, Well, so only that link is checked here.
			 ValidateParentWell(context, entities);
        }


        

        /// <summary>
        /// ValidateParentWell
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentWell(KingdomContextWrapped context, IEnumerable<WellTexas> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted && e.WellId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellTexas")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateWellExistence(context, entitiesWithNullParents);
            }

        }

        /// <summary>
        /// The validate Well existence.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// The entities with parents.
        /// </param>
         internal static void ValidateWellExistence(KingdomContextWrapped context, IEnumerable<WellTexas> entitiesWithParents)
        {
            // The argument is a deferred LINQ query. Any, the Select below and the foreach each
            // enumerate it again and re-evaluate its filters on the current entity state. Any also
            // avoids a database call when no entity needs checking.
            if (entitiesWithParents.Any())
            {
                // Distinct keeps the lookup to one id per parent. For example, entities with
                // WellId 7, 7 and 9 send [7, 9].
                var parentIds = entitiesWithParents.Select(e => e.WellId).Distinct().ToList();
                // A single round trip returns which of the given ids exist in the Well table.
                // Parents that are attached only in memory are not expected here, because entities
                // with a loaded Well are filtered out by the caller.
                var existingParentIds = context.WellSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var e in entitiesWithParents)
                {
                    // If the lookup returns [7] for [7, 9], only the entity with WellId 9 is
                    // reported as missing its parent. Both entities with 7 pass.
                    if (!existingParentIds.Contains(e.WellId))
                    {
                        ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellTexas")));
                    }
                }
            }
        }
        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entities)
        {
             // Same order as for WellTexas: the parent link is checked first, then natural-key
             // uniqueness, then integrity per entity.
             ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            
            foreach (var e in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(e, ex);
                }
            }
        }


        /// <summary>
        /// Perform specific validation for parent entity when the parent object is null. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
       
         internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entities)
        {
			 // WellTownshipRange also has Well as its only parent.
			 ValidateParentWell(context, entities);
        }


        

        /// <summary>
        /// ValidateParentWell
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentWell(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted && e.WellId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellTownshipRange")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateWellExistence(context, entitiesWithNullParents);
            }

        }

        /// <summary>
        /// The validate Well existence.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// The entities with parents.
        /// </param>
         internal static void ValidateWellExistence(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entitiesWithParents)
        {
            // The argument is a deferred query. It is enumerated by Any, by Select and again by
            // the loop, and its filters run each time.
            if (entitiesWithParents.Any())
            {
                // Duplicate WellIds collapse to one id before the database lookup.
                var parentIds = entitiesWithParents.Select(e => e.WellId).Distinct().ToList();
                // One query checks every distinct parent id at once instead of one query per
                // entity.
                var existingParentIds = context.WellSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var e in entitiesWithParents)
                {
                    // Any entity whose WellId is not in the returned set gets its own
                    // MissingParentException, so several entities sharing a missing parent are
                    // each reported.
                    if (!existingParentIds.Contains(e.WellId))
                    {
                        ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellTownshipRange")));
                    }
                }
            }
        }

         /// <summary>
         /// WellVis gets no parent-link or natural-key check. Only the per-entity integrity
         /// verification runs.
         /// </summary>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellVis> entities)
        {
            foreach (var e in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    // The failure is attributed to the WellVis entity being checked.
                    ValidationErrorHandler(e, ex);
                }
            }
        }


    



        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Zone> entities)
        {
             // Zone has no parent check here. Only natural-key uniqueness and per-entity integrity
             // are verified.
             ValidateNaturalKeyUniqueness(context, entities);
            
            foreach (var e in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(e, ex);
                }
            }
        }


    



        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
             // ZoneAttributeDate has two parents, and both links are checked before uniqueness.
             ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            
            // Integrity is verified over the whole set in one call, with no per-entity catch. An
            // exception from it propagates to the caller instead of reaching
            // ValidationErrorHandler with a specific entity.
            VerifyDatabaseIntegrityAuto(context, entities);
        }


        /// <summary>
        /// Perform specific validation for parent entity when the parent object is null. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
       
         internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
			 // The ZoneInterval link is checked first, then the ZoneAttributeDefinition link. Each
			 // reports its own MissingParentException, so one entity can collect two.
			 ValidateParentZoneInterval(context, entities);
			 ValidateParentZoneAttributeDefinition(context, entities);
        }


        

        /// <summary>
        /// ValidateParentZoneInterval
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentZoneInterval(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.ZoneInterval == null && e.ChangeTracker.State != ObjectState.Deleted && e.ZoneIntervalId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneInterval", "ZoneAttributeDate")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.ZoneInterval == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateZoneIntervalExistence(context, entitiesWithNullParents);
                
                // Only entities in the Modified state are checked for a changed parent id. Added
                // entities may set any parent, and Deleted ones are ignored. This check is skipped
                // in unit-test mode along with the database lookup.
                foreach(var e in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                   // The current ZoneIntervalId is passed together with the property and parent
                   // names, so a changed link can be reported through the same handler.
                   e.ParentIdCanNotBeModified(e.ZoneIntervalId, "ZoneIntervalId", "ZoneInterval", ValidationErrorHandler); 
                }
            }

        }

        /// <summary>
        /// The validate ZoneInterval existence.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// The entities with parents.
        /// </param>
         internal static void ValidateZoneIntervalExistence(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entitiesWithParents)
        {
            // The deferred query is re-enumerated by Any, Select and the loop. The database is
            // queried only when at least one entity lacks a loaded ZoneInterval.
            if (entitiesWithParents.Any())
            {
                // Each ZoneIntervalId is sent once, however many attribute values share it.
                var parentIds = entitiesWithParents.Select(e => e.ZoneIntervalId).Distinct().ToList();
                // One lookup against the ZoneInterval set returns the subset of ids that exist.
                var existingParentIds = context.ZoneIntervalSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var e in entitiesWithParents)
                {
                    // An id absent from the returned set means the referenced ZoneInterval is not
                    // in the database, and the entity is reported.
                    if (!existingParentIds.Contains(e.ZoneIntervalId))
                    {
                        ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneInterval", "ZoneAttributeDate")));
                    }
                }
            }
        }
        /// <summary>
        /// ValidateParentZoneAttributeDefinition
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentZoneAttributeDefinition(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.ZoneAttributeDefinition == null && e.ChangeTracker.State != ObjectState.Deleted && e.ZoneAttributeDefinitionId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneAttributeDefinition", "ZoneAttributeDate")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.ZoneAttributeDefinition == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateZoneAttributeDefinitionExistence(context, entitiesWithNullParents);
                
                // A parent ZoneAttributeDefinition may be chosen when the value is added, but a
                // Modified value must keep the one it has. This is enforced only outside unit-test
                // mode.
                foreach(var e in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                   // A change is reported through ValidationErrorHandler rather than thrown from
                   // here.
                   e.ParentIdCanNotBeModified(e.ZoneAttributeDefinitionId, "ZoneAttributeDefinitionId", "ZoneAttributeDefinition", ValidationErrorHandler); 
                }
            }

        }

        /// <summary>
        /// The validate ZoneAttributeDefinition existence.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// The entities with parents.
        /// </param>
         internal static void ValidateZoneAttributeDefinitionExistence(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entitiesWithParents)
        {
            // The argument is deferred, and its filters are re-run on every enumeration. An empty
            // set skips the database call.
            if (entitiesWithParents.Any())
            {
                // Duplicate ZoneAttributeDefinitionIds are removed, so many values under one
                // definition cost a single id in the query.
                var parentIds = entitiesWithParents.Select(e => e.ZoneAttributeDefinitionId).Distinct().ToList();
                // One round trip checks all the distinct definition ids together.
                var existingParentIds = context.ZoneAttributeDefinitionSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var e in entitiesWithParents)
                {
                    // Every entity that points at a definition id the database did not return gets
                    // its own error.
                    if (!existingParentIds.Contains(e.ZoneAttributeDefinitionId))
                    {
                        ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneAttributeDefinition", "ZoneAttributeDate")));
                    }
                }
            }
        }
        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entities)
        {
             // ZoneAttributeDefinition is checked against its Zone parent before natural-key
             // uniqueness and per-entity integrity.
             ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            
            // Each definition is verified separately so that an exception is attributed to the
            // definition that raised it.
            foreach (var e in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(e, ex);
                }
            }
        }


        /// <summary>
        /// Perform specific validation for parent entity when the parent object is null. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
       
         internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entities)
        {
			 // The only parent link checked for ZoneAttributeDefinition is Zone.
			 ValidateParentZone(context, entities);
        }


        

        /// <summary>
        /// ValidateParentZone
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentZone(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.Zone == null && e.ChangeTracker.State != ObjectState.Deleted && e.ZoneId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Zone", "ZoneAttributeDefinition")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.Zone == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateZoneExistence(context, entitiesWithNullParents);
                
                // A Modified definition must not move to another Zone. Added and Deleted
                // definitions are not checked here, and unit-test mode skips this check entirely.
                foreach(var e in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                   // The current ZoneId and the names used in the error message are passed to the
                   // entity's own check.
                   e.ParentIdCanNotBeModified(e.ZoneId, "ZoneId", "Zone", ValidationErrorHandler); 
                }
            }

        }

        /// <summary>
        /// The validate Zone existence.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// The entities with parents.
        /// </param>
         internal static void ValidateZoneExistence(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entitiesWithParents)
        {
            // The deferred query is enumerated up to three times here. Any avoids the lookup when
            // every definition already has its Zone loaded or is being deleted.
            if (entitiesWithParents.Any())
            {
                // Many definitions under one Zone send a single ZoneId.
                var parentIds = entitiesWithParents.Select(e => e.ZoneId).Distinct().ToList();
                // One query returns which of the requested Zone ids exist.
                var existingParentIds = context.ZoneSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var e in entitiesWithParents)
                {
                    // A ZoneId missing from the returned set produces one MissingParentException
                    // per entity that references it.
                    if (!existingParentIds.Contains(e.ZoneId))
                    {
                        ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Zone", "ZoneAttributeDefinition")));
                    }
                }
            }
        }
        /// <summary>
        /// Perform necessary and sufficient server-side validation on the given set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
         internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
             // ZoneAttributeFloat follows the same order as ZoneAttributeDate: both parent links
             // first, then uniqueness, then integrity.
             ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            
            // This is a single set-level integrity call without a per-entity catch, so its
            // exceptions reach the caller directly.
            VerifyDatabaseIntegrityAuto(context, entities);
        }


        /// <summary>
        /// Perform specific validation for parent entity when the parent object is null. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities to validate.</param>
       
         internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
			 // ZoneInterval is checked before ZoneAttributeDefinition. Both checks always run, so
			 // one entity may be reported for each link.
			 ValidateParentZoneInterval(context, entities);
			 ValidateParentZoneAttributeDefinition(context, entities);
        }


        

        /// <summary>
        /// ValidateParentZoneInterval
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentZoneInterval(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.ZoneInterval == null && e.ChangeTracker.State != ObjectState.Deleted && e.ZoneIntervalId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneInterval", "ZoneAttributeFloat")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.ZoneInterval == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateZoneIntervalExistence(context, entitiesWithNullParents);
                
                // The parent-change rule applies only to Modified values and only outside
                // unit-test mode.
                foreach(var e in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                   // A changed ZoneIntervalId on an existing value is reported through the
                   // handler.
                   e.ParentIdCanNotBeModified(e.ZoneIntervalId, "ZoneIntervalId", "ZoneInterval", ValidationErrorHandler); 
                }
            }

        }

        /// <summary>
        /// The validate ZoneInterval existence.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// The entities with parents.
        /// </param>
         internal static void ValidateZoneIntervalExistence(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entitiesWithParents)
        {
            // The deferred filter is re-evaluated on each of the three enumerations. There is no
            // database call when the set is empty.
            if (entitiesWithParents.Any())
            {
                // Distinct sends each ZoneIntervalId once. For example, values with ids 3, 3 and 5
                // send [3, 5].
                var parentIds = entitiesWithParents.Select(e => e.ZoneIntervalId).Distinct().ToList();
                // A single lookup against the ZoneInterval set covers the whole batch.
                var existingParentIds = context.ZoneIntervalSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var e in entitiesWithParents)
                {
                    // If only [3] comes back for [3, 5], the value with ZoneIntervalId 5 is
                    // reported and both values with 3 pass.
                    if (!existingParentIds.Contains(e.ZoneIntervalId))
                    {
                        ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneInterval", "ZoneAttributeFloat")));
                    }
                }
            }
        }
        /// <summary>
        /// ValidateParentZoneAttributeDefinition
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
         internal static void ValidateParentZoneAttributeDefinition(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            // first quickly check for missing parent ids for entities with a null parent.
            foreach (var e in entities
                                .Where(e => e.IsEntityValid)
                                .Where(e => e.ZoneAttributeDefinition == null && e.ChangeTracker.State != ObjectState.Deleted && e.ZoneAttributeDefinitionId <= 0))
            {
                // determine whether we have a null parent, but no parent id, this implies that someone forgot to set the parent id...
                ValidationErrorHandler(e, new MissingParentException(
                        string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "ZoneAttributeDefinition", "ZoneAttributeFloat")));

            }

            // next lets make sure we are not validating for data in unit test mode
            // after all this function is used for data validation :)
            if (!context.Context.UnitTestMode)
            {
                // then check for entities with no parents
                var entitiesWithNullParents = entities
                                            .Where(e => e.IsEntityValid)
                                            .Where(e => e.ZoneAttributeDefinition == null && e.ChangeTracker.State != ObjectState.Deleted);

                // then actually validate for their existence in db.
                ValidateZoneAttributeDefinitionExistence(context, entitiesWithNullParents);
                
                // An existing float value must keep its ZoneAttributeDefinition. Added and Deleted
                // values are not checked, and unit-test mode skips the rule.
                foreach(var e in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                   // A change in ZoneAttributeDefinitionId is passed to ValidationErrorHandler
                   // with the property and parent names used in the message.
                   e.ParentIdCanNotBeModified(e.ZoneAttributeDefinitionId, "ZoneAttributeDefinitionId", "ZoneAttributeDefinition", ValidationErrorHandler); 
                }
            }

        }

    }
}
