/*
 * Validates batches of entities before saving and reports each problem through
 * ValidationErrorHandler, or a caller-supplied error handler, with the offending entity and an
 * exception. ValidateEntries runs the checks in order: entities that already carry errors, then
 * natural keys, author permission, date and depth ranges, and finally per-type validation. Each
 * later step filters on IsEntityValid when it runs. Other checks cover primary-key duplicates,
 * locked well surface locations for deviation surveys, and formation top picks that sit too close
 * together.
 */
namespace Callemex.Entities.Data
{
    using Callemex.Data.Objects;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Groups the input picks by composite key without match criteria, then merges each group's
        /// depths with stored picks for the same borehole and formation top name owned by the
        /// current author. It flags any input pick whose depth is within 0.5 of a neighbouring
        /// depth in the sorted list.
        /// </summary>
        private static void CheckDuplicatedPickDepth(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            var formationTopPicks = entities.GroupBy(e => e.GetCompositekeysStringWithoutMatchCriterias(),
                                  m => m).ToDictionary(e => e.Key);

            foreach (string borehole_formationTop in formationTopPicks.Keys)
            {
                #region Get intial parameters for the query

                // Every pick in a group shares the key, so the first one supplies the borehole and
                // formation top name for the database query.
                FormationTopPick firstEntity = formationTopPicks[borehole_formationTop].First();

                // This is a deferred projection, so it is enumerated again for each stored pick in
                // the lookup below.
                var currentFormationTopPicksIdAndDepth = formationTopPicks[borehole_formationTop].Select(p => new { Id = p.Id, Depth = p.Depth});

                var pickPartialCheckQuery = context.FormationTopPickSet.Where(p => p.BoreholeId == firstEntity.BoreholeId && p.FormationTopNameId == firstEntity.FormationTopNameId).Select(p1 => p1);

                var authorPartialCheckQuery = context.FormationTopNameSet.Where(n => n.AuthorId == context.CurrentAuthorId).Select(n1 => n1);

                var dbCheckQuery = pickPartialCheckQuery.Join(authorPartialCheckQuery,
                                                              p => p.FormationTopNameId,
                                                              n => n.Id,
                                                              (p1, n1) => p1);

                List<double> pickDepthFromAllOtherInput = currentFormationTopPicksIdAndDepth.Where(p => p.Depth.HasValue).Select(p => (double)p.Depth.Value).ToList();
                
                #endregion

                #region Get database existing depth
                // A stored pick whose Id matches an input pick is skipped, so an edited pick is
                // counted once, at its new depth.
                foreach (var pick in dbCheckQuery)
                {
                    if (currentFormationTopPicksIdAndDepth.FirstOrDefault(p => p.Id == pick.Id).IsNull())
                    {
                        if (pick.Depth.HasValue) pickDepthFromAllOtherInput.Add((double)pick.Depth.Value);
                    }
                }
                #endregion

                #region Check the entity distance
                pickDepthFromAllOtherInput.Sort();

                // With fewer than two depths there is no neighbour to compare against.
                if (pickDepthFromAllOtherInput == null || pickDepthFromAllOtherInput.Count < 2) continue;

                foreach (var pick in formationTopPicks[borehole_formationTop])
                {
                    if (!pick.Depth.HasValue) continue;

                    // IndexOf returns the first match, so for equal depths such as 100.0 and 100.0
                    // the next element differs by 0 and the pick is flagged. With depths 100.0,
                    // 100.3 and 102.0, the first two are flagged and 102.0 is not.
                    int index = pickDepthFromAllOtherInput.IndexOf((double)pick.Depth.Value);
                    if ((index > 0 && Math.Abs(pickDepthFromAllOtherInput[index] - pickDepthFromAllOtherInput[index - 1]) < 0.5) || (index < (pickDepthFromAllOtherInput.Count - 1) && Math.Abs(pickDepthFromAllOtherInput[index + 1] - pickDepthFromAllOtherInput[index]) < 0.5))
                        ValidationErrorHandler(pick, new ArgumentException(string.Format(Callemex.Properties.Resources.DuplicatedPickDepth, "FormationTopName", pick.FormationTopNameId, pick.BoreholeId)));
                }
                #endregion
            }
        }
        /// <summary>
        /// These overloads only forward to VerifyDatabaseIntegrity so it can be called from outside
        /// this class.
        /// </summary>
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ZoneAttributeDefinition entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }


        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            VerifyDatabaseIntegrity(context, entities);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            VerifyDatabaseIntegrity(context, entities);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> entities)
        {
            VerifyDatabaseIntegrity(context, entities);
        }



        /// <summary>
        /// The order matters: existing errors are reported first, and every later check receives
        /// only entities that are still valid when its filter is enumerated.
        /// </summary>
        internal static void ValidateEntries(KingdomContextWrapped context, IList<CallemexEntity> entitiesToValidate, List<int> validAuthorIdList, Func<IEnumerable<CallemexEntity>, CallemexEntity> entityWithDuplicatedNaturalKeySelector)
        {
            CheckEntityWithError(entitiesToValidate);

            CheckValidAndDuplicatedNaturalKeysInContext(entitiesToValidate.Where(e => e.IsEntityValid), ValidationErrorHandler, entityWithDuplicatedNaturalKeySelector);

            CheckAuthorPermissionForAccess(validAuthorIdList, context.CurrentAuthorId, context.PublicAuthorId, entitiesToValidate.Where(e => e.IsEntityValid), context.DataLoadingMode);

            // The as-cast plus IsNotNull keeps only entities that implement the start and end date
            // interface before casting them.
            CheckStartEndDate(entitiesToValidate.Where(e => e.IsEntityValid && (e as ICallemexEntityWithNullableStartEndDate).IsNotNull()).Select(e => (ICallemexEntityWithNullableStartEndDate)e));

            CheckStartEndDepth(entitiesToValidate.Where(e => e.IsEntityValid && (e as ICallemexEntityWithStartEndDepth).IsNotNull()).Select(e => (ICallemexEntityWithStartEndDepth)e));

            { //-----------HERE BEGINS EntityType VALIDATION---------------\\

                ValidateEachEntityType(context, entitiesToValidate.Where(e => e.IsEntityValid));
            }
        }

        internal static void CheckStartEndDepth(IEnumerable<ICallemexEntityWithStartEndDepth> entitiesWithstartEndDepth)
        {
            foreach (var entityWithStartEndDepth in entitiesWithstartEndDepth)
            {
                entityWithStartEndDepth.ValidateStartDepthNotGreaterThanEndDepth(ValidationErrorHandler);
            }
        }

        internal static void CheckStartEndDate(IEnumerable<ICallemexEntityWithNullableStartEndDate> entitiesWithstartEndDate)
        {
            foreach (var entityWithStartEndDate in entitiesWithstartEndDate)
            {
                entityWithStartEndDate.ValidateStartAndEndDate(ValidationErrorHandler);
            }
        }

        /// <summary>
        /// Reports pre-existing errors, checks author permission, then rejects every deviation
        /// survey whose well is locked at its surface location while that well has pending changes.
        /// </summary>
        internal static void ValidateAuthorAndWellLock(KingdomContextWrapped context, IList<CallemexEntity> entitiesToValidate, List<int> validAuthorIdList)
        {
            CheckEntityWithError(entitiesToValidate);

            CheckAuthorPermissionForAccess(validAuthorIdList, context.CurrentAuthorId, context.PublicAuthorId, entitiesToValidate.Where(e => e.IsEntityValid), context.DataLoadingMode);

            #region Check the surfaceLocationLock

            // ToDictionary throws if two input surveys share an Id. The map lets errors be raised
            // on the caller's own survey instances.
            var surveys = entitiesToValidate.Where(e => e.GetType() == typeof(DeviationSurvey)).Select(e => e as DeviationSurvey).ToDictionary(b => b.Id, b => b);

            var partialQuery = context.DeviationSurveySet.WhereIn(b => b.Id, entitiesToValidate.Where(e => e.GetType() == typeof(DeviationSurvey)).Select(e => e as DeviationSurvey).Select(b => b.Id));

            // Maps each well Id to the Ids of the input surveys drilled from it, so one locked
            // well can reject several surveys.
            var dsWellPair = partialQuery.Select(b => new { b.Id, WellId = b.Borehole.WellId }).ToLookup(b => b.WellId, b => b.Id);

            var query = partialQuery.Select(b => b.Borehole.Well); ;

            query.SetObjectQueryNoTrackingOld();

            // Only wells with a positive Id are loaded from WellSet, and the list is materialized
            // so their change tracker state can be read.
            var wells = context.WellSet.WhereIn(b => b.Id, query.Where(b => b.Id > 0).Select(b => b.Id).ToList()).ToList();

            // For example, surveys 5 and 6 on well 10 both get an error when well 10 has
            // SurfaceLocationLock set and its state is anything other than Unchanged.
            foreach (var surveyId in
             (from localWell in wells
              join databaseWell in query.Where(b => b.Id > 0) on localWell.Id equals databaseWell.Id
              select new { localWell, databaseWell }).Where(obj => obj.databaseWell.SurfaceLocationLock && obj.localWell.ChangeTracker.State != ObjectState.Unchanged).
              SelectMany(b => dsWellPair[b.localWell.Id]))
            {
                ValidationErrorHandler(surveys[surveyId], new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.WellSurfaceLocationBeenLocked));
            }
            #endregion
        }

        /// <summary>
        /// Every entity in a group sharing an Id is reported, including the first one. Each is cast
        /// to CallemexEntity, so the input must hold that type.
        /// </summary>
        internal static void CheckDuplicatePrimaryKey(IEnumerable<ICallemexEntity> entitiesToValidate)
        {
            var entitiesHaveDuplicatedPrimaryKey = entitiesToValidate.GroupBy(e => e.Id, m => m).Where(e => e.Count() > 1);

            foreach (var entitiesGroupedByPrimaryKey in entitiesHaveDuplicatedPrimaryKey)
            {
                foreach (var entityHasDuplicatedPrimaryKey in entitiesGroupedByPrimaryKey)
                    ValidationErrorHandler((CallemexEntity)entityHasDuplicatedPrimaryKey, new DuplicatePrimaryKeyException(entityHasDuplicatedPrimaryKey));
            }
        }

        /// <summary>
        /// Entities without a set Id are ignored. When a selector is given, the one entity it
        /// returns from each duplicate group is spared.
        /// </summary>
        internal static void CheckDuplicatePrimaryKey(IEnumerable<CallemexEntity> entitiesToValidate, Func<IEnumerable<CallemexEntity>, CallemexEntity> entityWithDuplicatedNaturalKeySelector)
        {
            var entitiesHaveDuplicatedPrimaryKey = entitiesToValidate.Where(b => b.IsIdSet).GroupBy(e => e.Id, m => m).Where(e => e.Count() > 1);

            foreach (var entitiesGroupedByPrimaryKey in entitiesHaveDuplicatedPrimaryKey)
            {
                CallemexEntity entityWithoutDuplicatedPrimaryKey = null;

                var tempList = entitiesGroupedByPrimaryKey.ToList();
                if (entityWithDuplicatedNaturalKeySelector != null)
                {
                    // The selector receives the whole group. With Ids 7, 7 and 7, if it returns
                    // the second entity, only the first and third are reported. With a null
                    // selector, all three are reported.
                    entityWithoutDuplicatedPrimaryKey = entityWithDuplicatedNaturalKeySelector(tempList);
                }

                foreach (var entityHasDuplicatedPrimaryKey in tempList)
                {
                    if (entityWithoutDuplicatedPrimaryKey == entityHasDuplicatedPrimaryKey) continue;

                    ValidationErrorHandler(entityHasDuplicatedPrimaryKey, new DuplicatePrimaryKeyException(entityHasDuplicatedPrimaryKey));
                }
            }
        }

        /// <summary>
        /// Uses the supplied error handler rather than ValidationErrorHandler for both the
        /// invalid-key and the duplicate-key reports.
        /// </summary>
        internal static void CheckValidAndDuplicatedNaturalKeysInContext(IEnumerable<CallemexEntity> entitiesToValidate, Action<CallemexEntity, Exception> errorHandler, Func<IEnumerable<CallemexEntity>, CallemexEntity> entityWithDuplicatedNaturalKeySelector)
        {
            foreach (var invalidEntity in entitiesToValidate.Where(e => e.IsEntityValid && !e.IsNaturalKeyValid()))
            {
                var invalidDataException = new InvalidDataException(invalidEntity.naturalKeyError);
                errorHandler(invalidEntity, invalidDataException);
            }

            // Grouping by runtime type means equal natural keys on entities of different types are
            // not treated as duplicates. Entities without composite keys are skipped.
            var entitiesHavingDuplicatedNaturalKeys = entitiesToValidate.Where(e => e.IsEntityValid && e.CompositeKeys.Any()).GroupBy(e => e.GetType(), m => m);

            foreach (var entitiesGroupedByType in entitiesHavingDuplicatedNaturalKeys)
            {
                CheckDuplicateNaturalKeyForOneType(entitiesGroupedByType, errorHandler, entityWithDuplicatedNaturalKeySelector);
            }
        }

        internal static void CheckDuplicateNaturalKeyForOneType(IEnumerable<CallemexEntity> entities, Action<CallemexEntity, Exception> errorHandler, Func<IEnumerable<CallemexEntity>, CallemexEntity> entityWithDuplicatedNaturalKeySelector)
        {
            // Groups are keyed by the natural key string. Duplicates are reported with
            // DuplicatePrimaryKeyException, the same exception the primary-key check uses.
            foreach (var entititesSameNaturalKeyPair in entities.NaturalKeyStringToEntities())
            {
                if (entititesSameNaturalKeyPair.Value.Count() > 1)
                {
                    CallemexEntity entityWithoutDuplicatedNaturalKey = null;

                    var tempList = entititesSameNaturalKeyPair.Value.ToList();
                    if (entityWithDuplicatedNaturalKeySelector != null)
                    {
                        entityWithoutDuplicatedNaturalKey = entityWithDuplicatedNaturalKeySelector(tempList);
                    }

                    foreach (var entityInGroup in tempList)
                    {
                        if (entityWithoutDuplicatedNaturalKey == entityInGroup) continue;
                        errorHandler(entityInGroup, new DuplicatePrimaryKeyException(entityInGroup));
                    }
                }
            }
        }

        /// <summary>
        /// Checks only valid entities that have an owning author, excluding DisplayInfo. Each
        /// failure is recorded on the entity and passed to the handler, and the loop moves on to
        /// the next entity.
        /// </summary>
        internal static void CheckAuthorPermissionForAccess(List<int> authorIdList, int currentAuthorId, int publicAuthorId, IEnumerable<CallemexEntity> entitiesToValidate, bool DataLoadingMode)
        {
            foreach (var entityNotLogExtract in entitiesToValidate.Where(w => w is ICallemexEntityWithOwningAuthor && w.IsEntityValid && (!(w is DisplayInfo))))
            {
                try
                {
                    ICallemexEntityWithOwningAuthor authorableEntity = entityNotLogExtract as ICallemexEntityWithOwningAuthor;
                    // -999 works as a sentinel. Since the filter guarantees the interface, it
                    // remains only if OwningAuthorId itself is -999.
                    int owningAuthorId = -999;

                    if (authorableEntity.IsNotNull())
                    {
                        owningAuthorId = authorableEntity.OwningAuthorId;
                    }

                    // The owning author must appear in the caller's list of valid author Ids
                    // before the entity's own permission check runs.
                    if (owningAuthorId == -999 || !authorIdList.Contains(owningAuthorId))
                    {
                        throw new InvalidOperationException(Callemex.Entities.Data.Properties.Resources.EntityMustHaveValidOwningAuthorId);
                    }

                    entityNotLogExtract.CheckAuthorPermissionForAccess(currentAuthorId, publicAuthorId, DataLoadingMode);
                }
                catch (Exception ex)
                {
                    entityNotLogExtract.AddEntityError(new ComponentModel.EntityError(ex));
                    ValidationErrorHandler(entityNotLogExtract, ex);
                }
            }
        }

        /// <summary>
        /// Reports entities that are already invalid using their first recorded error. First throws
        /// if an invalid entity has no errors.
        /// </summary>
        internal static void CheckEntityWithError(IEnumerable<CallemexEntity> entitiesToValidate)
        {
            foreach (var entityWithError in entitiesToValidate.Where(e => !e.IsEntityValid))
            {
                // A bulk entity flagged SaveAndIgnoreError is left unreported, so its errors do
                // not stop the save.
                if (entityWithError.EntityCRUDOption == CRUDOption.Bulk && (entityWithError.BulkActions & CallemexEntity.BulkActionFlags.SaveAndIgnoreError) !=0) continue;
                ValidationErrorHandler(entityWithError, entityWithError.Errors.First().Exception);
            }
        }
        #region Utility methods
        /// <summary>
        /// Reports an error when exactly one of the pair is present. For example, 3.5 with ""
        /// fails, while null with null and 3.5 with "m" pass. Because &amp;&amp; binds tighter than
        /// ||, the condition reads as two separate mismatch cases.
        /// </summary>
        internal static void CheckBothHavingValuesOrBothNull(this CallemexEntity entity, double? doubleVal, string stringVal, string variableName1, string variableName2)
        {
            if (doubleVal.HasValue && IsNullOrWhiteSpace(stringVal) || (!doubleVal.HasValue && !IsNullOrWhiteSpace(stringVal)))
                ValidationErrorHandler(entity, new InvalidDataException(string.Format(Callemex.Properties.Resources.BothHavingValuesOrBothNull, variableName1, variableName2)));
        }

        private static bool IsNullOrWhiteSpace(string stringVal)
        {
            // A string consisting of a single null character also counts as empty.
            return string.IsNullOrWhiteSpace(stringVal) || stringVal == "\0";
        }
        #endregion
    }
}
