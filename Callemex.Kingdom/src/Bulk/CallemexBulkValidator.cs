/*
 * Runs the bulk-mode validation pass over a wrapped context's tracked entities and records
 * problems on the entities through error and warning handlers instead of throwing.
 * ValidateAllEntitiesForBulkMode is the entry point. It checks duplicate primary keys among
 * unchanged and modified entries, then ids, then added and modified entities, then deleted ones.
 * Added and modified entities get type-specific checks before the shared entry validation, and
 * deleted entities get a display-info parent check before the author and lock check. The handler
 * fields are static, so a replacement assigned to a settable one applies to every later caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using Callemex.ComponentModel;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Properties;

namespace Callemex.Bulk
{
    internal static class CallemexBulkValidator
    {
        internal static void ValidateAllEntitiesForBulkMode(KingdomContextWrapped context,
            List<int> authorIdList, Func<IEnumerable<CallemexEntity>, CallemexEntity> entityWithDuplicatedNaturalKeySelector)
        {
            CheckDuplicatePrimaryKey(context);
            KingdomContextValidator.ValidateId(context);
            ValidateAllAddedAndModifiedlEntities(context, authorIdList, entityWithDuplicatedNaturalKeySelector);
            ValidateAllDeletedEntities(context, authorIdList);
        }

        private static void CheckDuplicatePrimaryKey(KingdomContextWrapped context)
        {
            // Added entries are left out, so only entities that already have a stored key are
            // compared. Grouping by runtime type keeps key comparisons within one entity type.
            var typeGroupsHasId = context.SdkContext.GetObjectStateEntries(ObjectState.Unchanged | ObjectState.Modified).Where(e => e.IsEntityValid)
                .GroupBy(e => e.GetType());
            foreach (var typeGroup in typeGroupsHasId)
            {
                KingdomContextValidator.CheckDuplicatePrimaryKey(typeGroup);
            }
        }

        private static void ValidateAllDeletedEntities(KingdomContextWrapped context, List<int> authorIdList)
        {
            var entitiesToValidate = GetEntitesFromObjectStateManager(context, EntityState.Deleted).Where(e => e.IsEntityValid).ToList();
            // An empty deleted set skips both checks and records nothing.
            if (!entitiesToValidate.Any()) return;
            ValidateDeleteDisplayInfo(entitiesToValidate);
            KingdomContextValidator.ValidateAuthorAndWellLock(context, entitiesToValidate, authorIdList);
        }

        private static void ValidateDeleteDisplayInfo(IEnumerable<CallemexEntity> entitiesToValidate)
        {
            var displayInfos = entitiesToValidate.OfType<DisplayInfo>().Where(e => e.IsEntityValid);
            foreach (var entity in displayInfos)
            {
                var displayInfo = entity;

                // A deleted display info is accepted when its loaded parent is also deleted, or
                // when the same deleted batch holds an entity whose table guid and id match the
                // parent reference. Otherwise an error is recorded on it.
                if (displayInfo.ParentEntity != null
                    && displayInfo.ParentEntity.ChangeTracker.State == ObjectState.Deleted) continue;

                if (entitiesToValidate.Any(e => e.TableGuid() == displayInfo.ParentIid && e.Id == displayInfo.ParentId)) continue;
                KingdomContextValidator.ValidationErrorHandler(displayInfo, new InvalidOperationException(Resources.DisplayInfoDeleteError));
            }
        }

        private static void ValidateAllAddedAndModifiedlEntities(KingdomContextWrapped context, List<int> authorIdList,
            Func<IEnumerable<CallemexEntity>, CallemexEntity> entityWithDuplicatedNaturalKeySelector)
        {
            var entitiesToValidate =
                GetEntitesFromObjectStateManager(context, EntityState.Added | EntityState.Modified);
            if (!entitiesToValidate.Any()) return;
            CheckSpecificEntities(context, entitiesToValidate);
            KingdomContextValidator.ValidateEntries(context, entitiesToValidate, authorIdList, entityWithDuplicatedNaturalKeySelector);
        }

        private static void CheckSpecificEntities(KingdomContextWrapped context, List<CallemexEntity> entitiesToValidate)
        {
            // Exact type equality is used, so subclasses of DeviationSurvey are not picked up
            // here.
            var deviationSurveys = entitiesToValidate
                .Where(e => e.GetType() == typeof(DeviationSurvey))
                .Select(e => e as DeviationSurvey);
            CheckAddedDeviationSurveyIsAllowed(context, deviationSurveys);
        }

        private static List<CallemexEntity> GetEntitesFromObjectStateManager(KingdomContextWrapped context, EntityState state)
        {
            // The state argument is a flag set, so Added | Modified returns entries in either
            // state. Null entries are dropped.
            return context.GetObjectStateEntries(state).Where(e => e != null).ToList();
        }

        internal static Action<CallemexEntity, Exception> ValidationErrorHandler = (entity, exception) =>
        {
            // Only the first existing error is compared, by exception reference, so passing the
            // same exception object twice to one entity records it once.
            if (!(entity.Errors.Any() && entity.Errors.First().Exception == exception))
                entity.AddEntityError(new EntityError(exception));
        };

        internal static readonly Action<CallemexEntity, Exception> DefaultWarningHandler = (entity, exception) =>
        {
             // Like the error handler, this compares against the entity's first error, not its
             // warnings, before adding the warning with a null first argument.
             if (!(entity.Errors.Any() && entity.Errors.First().Exception == exception))
                entity.AddEntityWarning(null, exception);
        };

        internal static Action<CallemexEntity, Exception> ValidationWarningHandler = DefaultWarningHandler;

        internal static void CheckAddedDeviationSurveyIsAllowed(KingdomContextWrapped context, IEnumerable<DeviationSurvey> entitiesToValidate)
        {
            // Keeps only surveys newly added under a borehole that is set and was not itself added
            // in this batch. Surveys under new boreholes are left out.
            var addedDeviationSurveys = entitiesToValidate.Where(d => d.ChangeTracker.State == ObjectState.Added && d.Borehole.IsNotNull()
                && d.Borehole.ChangeTracker.State != ObjectState.Added).ToList();
            if (!addedDeviationSurveys.Any()) return;
            var boreholeIds = addedDeviationSurveys.Select(e => e.BoreholeId).ToList();

            // The boreholes are read without change tracking, each projected together with its
            // well. The well is then assigned back onto the borehole before the borehole is
            // wrapped as an entity.
            var wells = context.PocoContext.BoreholeSet.AsNoTracking().WhereIn(b => b.Id, boreholeIds)
                .Select(b => new { b, b.Well });
            var deviationSurveyBoreholes = new List<Borehole>();
            foreach (var item in wells)
            {
                item.b.Well = item.Well;
                deviationSurveyBoreholes.Add(item.b.GetOrCreateEntity<Borehole>());
            }
        }
    }
}
