namespace Callemex.Entities.Data
{
    using System.CodeDom.Compiler;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Infrastructure;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Linq;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Data.Properties;
    using Callemex.Exceptions;

    internal static partial class KingdomContextValidator
    {
        #region IntervalDateTimeValue Validation Rules

        internal static void ValidateIntervalAttributeExistence(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                // Distinct means each parent id is sent to the database once. For example, 500
                // children that share 3 attribute ids give a list of 3 ids and one lookup.
                var parentIds = entitiesWithParents.Select(e => e.IntervalAttributeId).Distinct().ToList();
                // This is the only database round trip in the method. Every later test is done in
                // memory against the ids that came back.
                var dbIds = context.IntervalAttributeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // An id is reported as missing whenever the database did not return it. The
                    // error is raised once per child, so 10 children naming the same absent parent
                    // give 10 errors.
                    if (!dbIds.Contains(entity.IntervalAttributeId))
                    {
                        // The handler gets the child entity, not the parent id, so the error is
                        // tied to the record being saved.
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalDateTimeValue")));
                    }
                }
            }
        }


        #endregion
        #region IntervalName Validation Rules

        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalName> entities)
        {
            // validate natural key uniqueness
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (var entity in entities)
            {
                // The catch is per entity, so one failing integrity check does not stop the rest
                // of the batch from being checked. Every exception type is routed to the shared
                // handler instead of being thrown to the caller.
                try
                {
                    // Integrity is checked for every entity in the set, including deleted and
                    // invalid ones, unlike the parent checks that filter on IsEntityValid and
                    // state.
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception exception)
                {
                    ValidationErrorHandler.Invoke(entity, exception);
                }
            }
        }

        #endregion
        #region IntervalNumericValue Validation Rules

        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalNumericValue> entities)
        {
            // Parent checks come before key uniqueness and integrity, so every kind of error for a
            // batch reaches the handler. None of these steps stops the ones after it.
            ValidateParentIdWhenParentIsNull(context, entities);
            // validate natural key uniqueness
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception exception)
                {
                    ValidationErrorHandler.Invoke(entity, exception);
                }
            }
        }

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<IntervalNumericValue> entities)
        {
            // Record and attribute parents are checked on their own, so a child missing both gets
            // two separate errors rather than stopping after the first.
            ValidateParentIntervalRecord(context, entities);
            ValidateParentIntervalAttribute(context, entities);
        }

        internal static void ValidateParentIntervalRecord(KingdomContextWrapped context, IEnumerable<IntervalNumericValue> entities)
        {
            // first, flag entities that are not deleted and have neither a parent nor a parent id.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalRecordId > 0)))
            {
                ValidationErrorHandler.Invoke(entity,
                        new MissingParentException(string.Format(
                    CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalRecord", "IntervalNumericValue")));
            }

            // now for entities whose parent is not set in the context,
            // verify the parent id is actually valid in the database

            // unit test mode shouldn't hit the db
            if (!context.Context.UnitTestMode)
            {
                // Only the navigation property and the delete state decide who is checked here. An
                // IntervalRecordId of zero or below is not filtered out, so such a child can also
                // reach the existence query after being flagged above.
                var childrenWithMissingParent = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalRecordExistence(context, childrenWithMissingParent);
                // next, check that the parents were not changed
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    // Only Modified entities are checked, because Added entities have no stored
                    // parent id to compare against and Deleted ones are going away. The property
                    // name and navigation name are passed as literal strings, so they must match
                    // the entity members if those are renamed.
                    entity.ParentIdCanNotBeModified(entity.IntervalRecordId, "IntervalRecordId", "IntervalRecord", ValidationErrorHandler);
                }
            }
        }

        internal static void ValidateIntervalRecordExistence(KingdomContextWrapped context, IEnumerable<IntervalNumericValue> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.IntervalRecordId).Distinct().ToList();
                // The database query runs only when at least one child is left after filtering,
                // because the enclosing Any guard skips empty input.
                var dbIds = context.IntervalRecordSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // A child whose parent exists in the database passes silently, and nothing is
                    // loaded or attached to it.
                    if (!dbIds.Contains(entity.IntervalRecordId))
                    { 
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalRecord", "IntervalNumericValue")));
                     }
                }
            }
        }

        internal static void ValidateParentIntervalAttribute(KingdomContextWrapped context, IEnumerable<IntervalNumericValue> entities)
        {
            // first, flag entities that are not deleted and have neither a parent nor a parent id.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalAttributeId > 0)))
            {
                ValidationErrorHandler.Invoke(entity,
                        new MissingParentException(string.Format(
                    CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalNumericValue")));
            }

            // now for entities whose parent is not set in the context,
            // verify the parent id is actually valid in the database

            // unit test mode shouldn't hit the db
            if (!context.Context.UnitTestMode)
            {
                // The filter keeps every valid, non-deleted child whose IntervalAttribute
                // navigation is null, whatever its id. A child that points at a parent object in
                // the context is left out, because that parent may not be saved yet and its id
                // cannot be found in the database.
                var childrenWithMissingParent = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalAttributeExistence(context, childrenWithMissingParent);
                // next, check that the parents were not changed
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.IntervalAttributeId, "IntervalAttributeId", "IntervalAttribute", ValidationErrorHandler);
                }
            }
        }

        internal static void ValidateIntervalAttributeExistence(KingdomContextWrapped context, IEnumerable<IntervalNumericValue> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.IntervalAttributeId).Distinct().ToList();
                var dbIds = context.IntervalAttributeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.IntervalAttributeId))
                    { 
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalNumericValue")));
                     }
                }
            }
        }

        #endregion
        #region IntervalRecord Validation Rules

        /// <summary>
        /// An IntervalRecord has two parents, a Borehole and an IntervalName. Both are required and
        /// both are fixed once the record exists.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalRecord> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            // validate natural key uniqueness
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception exception)
                {
                    ValidationErrorHandler.Invoke(entity, exception);
                }
            }
        }

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<IntervalRecord> entities)
        {
            // The Borehole check runs before the IntervalName check, which only fixes the order in
            // which errors for one record reach the handler.
            ValidateParentBorehole(context, entities);
            ValidateParentIntervalName(context, entities);
        }

        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<IntervalRecord> entities)
        {
            // first, flag entities that are not deleted and have neither a parent nor a parent id.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.BoreholeId > 0)))
            {
                ValidationErrorHandler.Invoke(entity,
                        new MissingParentException(string.Format(
                    CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "IntervalRecord")));
            }

            // now for entities whose parent is not set in the context,
            // verify the parent id is actually valid in the database

            // unit test mode shouldn't hit the db
            if (!context.Context.UnitTestMode)
            {
                // Records that hold a Borehole object are skipped, so a borehole added in the same
                // batch is not looked up in the database.
                var childrenWithMissingParent = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateBoreholeExistence(context, childrenWithMissingParent);
                // next, check that the parents were not changed
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    // BoreholeId is compared with the stored value for Modified records only.
                    // Moving a record to a different borehole is reported as an error.
                    entity.ParentIdCanNotBeModified(entity.BoreholeId, "BoreholeId", "Borehole", ValidationErrorHandler);
                }
            }
        }

        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<IntervalRecord> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                // Distinct BoreholeIds keep the query size bounded by the number of parents, not
                // children. For example, 1,000 records on 4 boreholes send 4 ids.
                var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // Because membership is tested on the loaded id collection, a record is
                    // accepted only if its BoreholeId was returned by the database.
                    if (!dbIds.Contains(entity.BoreholeId))
                    { 
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "IntervalRecord")));
                     }
                }
            }
        }

        internal static void ValidateParentIntervalName(KingdomContextWrapped context, IEnumerable<IntervalRecord> entities)
        {
            // first, flag entities that are not deleted and have neither a parent nor a parent id.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalName == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalNameId > 0)))
            {
                ValidationErrorHandler.Invoke(entity,
                        new MissingParentException(string.Format(
                    CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalName", "IntervalRecord")));
            }

            // now for entities whose parent is not set in the context,
            // verify the parent id is actually valid in the database

            // unit test mode shouldn't hit the db
            if (!context.Context.UnitTestMode)
            {
                var childrenWithMissingParent = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalName == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalNameExistence(context, childrenWithMissingParent);
                // next, check that the parents were not changed
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    // The name a record belongs to cannot change after creation. A changed
                    // IntervalNameId on a Modified record is reported rather than saved.
                    entity.ParentIdCanNotBeModified(entity.IntervalNameId, "IntervalNameId", "IntervalName", ValidationErrorHandler);
                }
            }
        }

        internal static void ValidateIntervalNameExistence(KingdomContextWrapped context, IEnumerable<IntervalRecord> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                // Only the ids of records without an IntervalName object are collected, so names
                // created in the same batch never reach this query.
                var parentIds = entitiesWithParents.Select(e => e.IntervalNameId).Distinct().ToList();
                var dbIds = context.IntervalNameSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.IntervalNameId))
                    { 
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalName", "IntervalRecord")));
                     }
                }
            }
        }

        #endregion
        #region IntervalRuleGroup Validation Rules

        /// <summary>
        /// IntervalRuleGroup has no parent links here, so only key uniqueness and per-entity
        /// integrity apply.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalRuleGroup> entities)
        {
            // validate natural key uniqueness
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception exception)
                {
                    ValidationErrorHandler.Invoke(entity, exception);
                }
            }
        }

        #endregion
        #region IntervalTextValue Validation Rules

        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalTextValue> entities)
        {
            // Text values need both an IntervalRecord and an IntervalAttribute, checked in the
            // same way as numeric values.
            ValidateParentIdWhenParentIsNull(context, entities);
            // validate natural key uniqueness
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception exception)
                {
                    ValidationErrorHandler.Invoke(entity, exception);
                }
            }
        }

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<IntervalTextValue> entities)
        {
            ValidateParentIntervalRecord(context, entities);
            ValidateParentIntervalAttribute(context, entities);
        }

        internal static void ValidateParentIntervalRecord(KingdomContextWrapped context, IEnumerable<IntervalTextValue> entities)
        {
            // first, flag entities that are not deleted and have neither a parent nor a parent id.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalRecordId > 0)))
            {
                ValidationErrorHandler.Invoke(entity,
                        new MissingParentException(string.Format(
                    CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalRecord", "IntervalTextValue")));
            }

            // now for entities whose parent is not set in the context,
            // verify the parent id is actually valid in the database

            // unit test mode shouldn't hit the db
            if (!context.Context.UnitTestMode)
            {
                // The children passed on still include those already flagged above for a missing
                // id, because this filter does not test the id.
                var childrenWithMissingParent = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateIntervalRecordExistence(context, childrenWithMissingParent);
                // next, check that the parents were not changed
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.IntervalRecordId, "IntervalRecordId", "IntervalRecord", ValidationErrorHandler);
                }
            }
        }

        internal static void ValidateIntervalRecordExistence(KingdomContextWrapped context, IEnumerable<IntervalTextValue> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.IntervalRecordId).Distinct().ToList();
                var dbIds = context.IntervalRecordSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.IntervalRecordId))
                    { 
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalRecord", "IntervalTextValue")));
                     }
                }
            }
        }

        internal static void ValidateParentIntervalAttribute(KingdomContextWrapped context, IEnumerable<IntervalTextValue> entities)
        {
            // first, flag entities that are not deleted and have neither a parent nor a parent id.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && e.ChangeTracker.State != ObjectState.Deleted && !(e.IntervalAttributeId > 0)))
            {
                // The message names both the parent type and the child type, so the handler can
                // tell attribute errors from record errors for the same text value.
                ValidationErrorHandler.Invoke(entity,
                        new MissingParentException(string.Format(
                    CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalTextValue")));
            }

            // now for entities whose parent is not set in the context,
            // verify the parent id is actually valid in the database

            // unit test mode shouldn't hit the db
            if (!context.Context.UnitTestMode)
            {
                var childrenWithMissingParent = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                // The attribute check uses one query over all distinct attribute ids, separate
                // from the record query above. A batch can therefore cost two round trips.
                ValidateIntervalAttributeExistence(context, childrenWithMissingParent);
                // next, check that the parents were not changed
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    // IntervalAttributeId is held fixed after creation, just as the record parent
                    // is.
                    entity.ParentIdCanNotBeModified(entity.IntervalAttributeId, "IntervalAttributeId", "IntervalAttribute", ValidationErrorHandler);
                }
            }
        }

        internal static void ValidateIntervalAttributeExistence(KingdomContextWrapped context, IEnumerable<IntervalTextValue> entitiesWithParents)
        {
            // if there are any entities, check their parent ids actually exist in the db, to avoid errors later down the line.
            // our testing revealed that there is no way to generically check the db for the parent, so we are achieving this by
            // running one query per parent type, and performing a join in-memory between this query and the entities that are 
            // being added.  This is what is not obvious: if the number of distinct parents is n, and the number of children is m,
            // we will run no more than n queries, but up to m * n comparisons.
            if (entitiesWithParents.Any())
            {
                var parentIds = entitiesWithParents.Select(e => e.IntervalAttributeId).Distinct().ToList();
                // The ids are loaded from the IntervalAttribute set. That set must be the same
                // table the child's foreign key points at, or valid children would be flagged.
                var dbIds = context.IntervalAttributeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.IntervalAttributeId))
                    { 
                        ValidationErrorHandler.Invoke(entity,
                            new MissingParentException(string.Format(
                                CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalTextValue")));
                     }
                }
            }
        }

        #endregion
        #region IntervalTimeValue Validation Rules

        /// <summary>
        /// Time values go through the same three stages as the other child types: parent checks,
        /// then key uniqueness, then per-entity integrity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            // validate natural key uniqueness
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception exception)
                {
                    ValidationErrorHandler.Invoke(entity, exception);
                }
            }
        }

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
        {
            // The record parent is checked before the attribute parent, matching the order used
            // for numeric and text values.
            ValidateParentIntervalRecord(context, entities);
            ValidateParentIntervalAttribute(context, entities);
        }

        #endregion
    }
}
