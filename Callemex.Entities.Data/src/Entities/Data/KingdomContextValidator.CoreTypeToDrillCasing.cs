using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using Callemex.Data.Objects;

#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    static internal partial class KingdomContextValidator
    {
        /// <summary>
        /// Checks that the ShowTypeId of each CoreSampleDescription names an existing entry in the
        /// SharedNameBaseSet. One InvalidDataException per unmatched entity goes to
        /// ValidationErrorHandler. An empty list sends no query.
        /// </summary>
        internal static void ValidateShowTypeExistence(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            // Check if the list is empty.
            if (entities.Any())
            {
                // ShowTypeId is cast to int with no null or range filter, so every entity in the
                // list takes part, including deleted and invalid ones.
                var showTypeIds = entities.Select(e => (int)e.ShowTypeId).Distinct();
                // The ShowType ids are looked up in the SharedNameBaseSet. Any id the database
                // does not return is reported for every entity that carries it. For example, with
                // ids {3, 7, 7} and only 3 found, both entities with 7 are reported.
                var foundDbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(showTypeIds);
                foreach (var entity in entities)
                {
                    // The id is cast the same way as in the projection above. The Contains test
                    // then compares like with like against the ids the database returned.
                    if (!foundDbIds.Contains((int)entity.ShowTypeId))
                        ValidationErrorHandler( entity , new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreSampleDescription", "ShowTypeId")) );
                    }
            }
        }

        /// <summary>
        /// A set reference Id must refer to an existing entity.
        /// New entities can contain reference ids to entities (and tables) that have to be created yet,
        /// so only entities whose reference Id is already tracked as an original value are checked.
        /// </summary>
        internal static void ValidateReferenceLithologyTypeId(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)

        {
            // The query is deferred. The filter runs again each time
            // ValidateLithologyTypeExistence enumerates it: once for Any, once to collect the ids,
            // and once in the report loop. All three passes see the same entity values only if
            // nothing changes them between calls.
            var entitiesWithInvalidReferenceIds = entities
                // Only valid entities.
                .Where(e => e.IsEntityValid)
                // Filter out new entities, which will be inserted.
                .Where(e => e.LithologyType.IsNull()
                            && e.LithologyTypeId.IsNotNull()
                            && (int)e.LithologyTypeId > 0
                            && e.ChangeTracker.OriginalValues.ContainsKey("LithologyTypeId")
                            );
            // The database existence check is skipped when the context runs in unit test mode, so
            // in that mode a reference id that points to no stored row is never reported.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
                    ValidateLithologyTypeExistence(context, entitiesWithInvalidReferenceIds);
        }

        /// <summary>
        /// Verifies that the referenced LithologyType entities exist in the database.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="CoreSampleDescription"/> entities to validate. They must have a field
        /// named "LithologyTypeId".</param>
        internal static void ValidateLithologyTypeExistence(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            // Check if the list is empty.
            if (entities.Any())
            {
                // Distinct sends each id once. For example, ten entities that share id 12 produce
                // a single id in the query.
                var lithologyTypeIds = entities.Select(e => (int)e.LithologyTypeId).Distinct();
                // LithologyType ids are resolved against the SharedNameBaseSet, not a set of their
                // own.
                var foundDbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(lithologyTypeIds);
                foreach (var entity in entities)
                {
                    // Every entity whose id was not returned is reported separately, so duplicates
                    // of a missing id give one error each.
                    if (!foundDbIds.Contains((int)entity.LithologyTypeId))
                        ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreSampleDescription", "LithologyTypeId")));
                }
            }
        }



        /// <summary>
        /// Validates that CoreSampleDescription.CoreSampleAnalysisId works as a Parent ID. A MissingParentException is reported
        /// if neither a parent nor a valid ID is given, or if the parent does not exist in the database.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            // This only forwards to ValidateParentCoreSampleAnalysis, so this overload and the
            // DatumShiftDetail and DeviationSurvey overloads can be called through one name from
            // ValidateSet.
            ValidateParentCoreSampleAnalysis(context, entities);
        }



        internal static void ValidateParentCoreSampleAnalysis(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            // The first pass reports entities that have neither a parent object nor a positive
            // CoreSampleAnalysisId. A deleted entity is not reported, because its parent link no
            // longer matters for the save.
            var entitiesWithoutParents = entities.Where(e => e.IsEntityValid) // Only valid entities.
                                                 .Where(e => e.CoreSampleAnalysis == null // Parent must be null.
                                                          && e.ChangeTracker.State != ObjectState.Deleted // Don't check for delete.
                                                          && e.CoreSampleAnalysisId <= 0); // Every entity must have a valid Id to be saved.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity,
                            new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreSampleAnalysis",
                                                  "CoreSampleDescription")));
            }



            // The second filter omits the id condition. Entities already reported by the first
            // pass, with an id of zero or less, are also sent to the existence check. A
            // non-positive id cannot be found there, so such an entity can receive a second
            // MissingParentException.
            var entitiesWithParents = entities
                                    .Where(e => e.IsEntityValid) // Only valid entities.
                                    .Where(e => e.CoreSampleAnalysis == null // Parent must be null.
                                             && e.ChangeTracker.State != ObjectState.Deleted); // Don't check for delete.
            // The parent existence query runs only outside unit test mode. The local first pass
            // still runs in both modes.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
                ValidateCoreSampleAnalysisExistence(context, entitiesWithParents);
        }

        /// <summary>
        /// Verifies that the parent <see cref="CoreSampleAnalysis" /> classes exist. The function sends a
        /// query to the database and compares the results with the collection of entities to validate.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext" />.</param>
        /// <param name="entitiesWithParents">Collection of <see cref="CoreSampleDescription" /> entities to validate. They
        /// must have a field named "CoreSampleAnalysisId". Parent ID 0 is not a valid for saving, because it will not exist in the database.</param>
        internal static void ValidateCoreSampleAnalysisExistence(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entitiesWithParents)
        {
            // Check if the list is empty.
            if (entitiesWithParents.Any())
            {
                // ToList takes the distinct parent ids once, so the query receives a fixed list.
                // The report loop below still enumerates the deferred filter again.
                var parentIds = entitiesWithParents.Select(e => e.CoreSampleAnalysisId).Distinct().ToList();
                var foundDbIds = context.CoreSampleAnalysisSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // A parent id missing from the database result yields a
                    // MissingParentException, not the InvalidDataException used for lookup
                    // references. Callers can tell a broken parent from a broken reference by the
                    // exception type.
                    if (!foundDbIds.Contains(entity.CoreSampleAnalysisId))
                            ValidationErrorHandler(entity,
                                new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreSampleAnalysis",
                                                  "CoreSampleDescription")));
                }
            }
        }


        /// <summary>
        /// Validates a set of entities of <see cref="CoreType"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="CoreType"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreType> entities)
        {
            // Each entity is checked on its own. A failure in VerifyDatabaseIntegrityAuto is
            // caught and passed to the handler with that entity, so one bad record does not stop
            // the rest from being checked.
            foreach (var entity in entities)
            {
                // Any exception type is caught here, so all integrity failures reach
                // ValidationErrorHandler instead of ending the save.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="Country"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="Country"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Country> entities)
        {
            // Natural key uniqueness is checked for the whole set before the per-entity integrity
            // loop. Clashes are therefore reported ahead of any integrity errors for the same
            // entities.
            ValidateNaturalKeyUniqueness<Country>(context, entities);



            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="County"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="County"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<County> entities)
        {
            // Same order as for Country: uniqueness across the set first, then per-entity
            // integrity.
            ValidateNaturalKeyUniqueness<County>(context, entities);



            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="Culture"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="Culture"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Culture> entities)
        {
            // Same order as for Country: uniqueness across the set first, then per-entity
            // integrity.
            ValidateNaturalKeyUniqueness<Culture>(context, entities);


            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="CutFluidName"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="CutFluidName"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CutFluidName> entities)
        {
            // CutFluidName has no natural key or parent check here, only the per-entity integrity
            // check.
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="DatumShift"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DatumShift"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DatumShift> entities)
        {
            // Uniqueness runs first, then the per-entity loop, as for Country.
            ValidateNaturalKeyUniqueness<DatumShift>(context, entities);



            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="DatumShiftDetail"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DatumShiftDetail"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DatumShiftDetail> entities)
        {
            // Parent checks run before the uniqueness check, so a detail without a DatumShift is
            // reported before any key clash it may also have.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<DatumShiftDetail>(context, entities);


            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates that DatumShiftDetail.DatumShiftId works as a Parent ID. A MissingParentException is reported
        /// if neither a parent nor a valid ID is given, or if the parent does not exist in the database.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DatumShiftDetail> entities)
        {
            ValidateParentDatumShift(context, entities);
        }



        internal static void ValidateParentDatumShift(KingdomContextWrapped context, IEnumerable<DatumShiftDetail> entities)
        {
            // Reports DatumShiftDetail entities that have no attached DatumShift and no positive
            // DatumShiftId. Deleted entities are not reported.
            var entitiesWithoutParents = entities.Where(e => e.IsEntityValid) // Only valid entities.
                                                 .Where(e => e.DatumShift == null // Parent must be null.
                                                          && e.ChangeTracker.State != ObjectState.Deleted // Don't check for delete.
                                                          && e.DatumShiftId <= 0); // Every entity must have a valid Id to be saved.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity,
                            new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "DatumShift",
                                                  "DatumShiftDetail")));
            }



            // As with CoreSampleAnalysis, entities with a non-positive id reach the existence
            // check too and can be reported twice.
            var entitiesWithParents = entities
                                    .Where(e => e.IsEntityValid) // Only valid entities.
                                    .Where(e => e.DatumShift == null // Parent must be null.
                                             && e.ChangeTracker.State != ObjectState.Deleted); // Don't check for delete.
            // Outside unit test mode only, the stored DatumShift rows are queried.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
                ValidateDatumShiftExistence(context, entitiesWithParents);
        }

        /// <summary>
        /// Verifies that the parent <see cref="DatumShift" /> classes exist. The function sends a
        /// query to the database and compares the results with the collection of entities to validate.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext" />.</param>
        /// <param name="entitiesWithParents">Collection of <see cref="DatumShiftDetail" /> entities to validate. They
        /// must have a field named "DatumShiftId". Parent ID 0 is not a valid for saving, because it will not exist in the database.</param>
        internal static void ValidateDatumShiftExistence(KingdomContextWrapped context, IEnumerable<DatumShiftDetail> entitiesWithParents)
        {
            // Check if the list is empty.
            if (entitiesWithParents.Any())
            {
                // Each distinct DatumShiftId is sent once, taken into a list before the query.
                var parentIds = entitiesWithParents.Select(e => e.DatumShiftId).Distinct().ToList();
                var foundDbIds = context.DatumShiftSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // Each detail whose DatumShiftId is absent from the result is reported as a
                    // missing parent.
                    if (!foundDbIds.Contains(entity.DatumShiftId))
                            ValidationErrorHandler(entity,
                                new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "DatumShift",
                                                  "DatumShiftDetail")));
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="DeviationSurvey"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DeviationSurvey"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DeviationSurvey> entities)
        {
            // Borehole parent checks come before the uniqueness check for DeviationSurvey.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<DeviationSurvey>(context, entities);


            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates that DeviationSurvey.BoreholeId works as a Parent ID. A MissingParentException is reported
        /// if neither a parent nor a valid ID is given, or if the parent does not exist in the database.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DeviationSurvey> entities)
        {
            ValidateParentBorehole(context, entities);
        }



        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DeviationSurvey> entities)
        {
            // A DeviationSurvey with no attached Borehole and a BoreholeId of zero or less is
            // reported at once, without a database query.
            var entitiesWithoutParents = entities.Where(e => e.IsEntityValid) // Only valid entities.
                                                 .Where(e => e.Borehole == null // Parent must be null.
                                                          && e.ChangeTracker.State != ObjectState.Deleted // Don't check for delete.
                                                          && e.BoreholeId <= 0); // Every entity must have a valid Id to be saved.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity,
                            new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole",
                                                  "DeviationSurvey")));
            }



            // This filter covers every non-deleted, valid survey without an attached Borehole,
            // whatever its id.
            var entitiesWithParents = entities
                                    .Where(e => e.IsEntityValid) // Only valid entities.
                                    .Where(e => e.Borehole == null // Parent must be null.
                                             && e.ChangeTracker.State != ObjectState.Deleted); // Don't check for delete.
            // The Borehole existence query is skipped in unit test mode.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
                ValidateBoreholeExistence(context, entitiesWithParents);
        }

        /// <summary>
        /// Verifies that the parent <see cref="Borehole" /> classes exist. The function sends a
        /// query to the database and compares the results with the collection of entities to validate.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext" />.</param>
        /// <param name="entitiesWithParents">Collection of <see cref="DeviationSurvey" /> entities to validate. They
        /// must have a field named "BoreholeId". Parent ID 0 is not a valid for saving, because it will not exist in the database.</param>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DeviationSurvey> entitiesWithParents)
        {
            // Check if the list is empty.
            if (entitiesWithParents.Any())
            {
                // Distinct BoreholeIds are taken into a list before the lookup in the BoreholeSet.
                var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var foundDbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // A survey whose BoreholeId was not found is reported as having a missing
                    // parent.
                    if (!foundDbIds.Contains(entity.BoreholeId))
                            ValidationErrorHandler(entity,
                                new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole",
                                                  "DeviationSurvey")));
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="DisplayAttribute"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DisplayAttribute"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DisplayAttribute> entities)
        {
            // Both parent links are checked before uniqueness, as in the other parent-bearing
            // sets.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<DisplayAttribute>(context, entities);


            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Validates that DisplayAttribute.IntervalRuleGroupId and DisplayAttribute.IntervalAttributeId work as Parent IDs.
        /// A MissingParentException is reported if neither a parent nor a valid ID is given, or if the parent does not exist
        /// in the database. Modified parent IDs are reported as well.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DisplayAttribute> entities)
        {
            // IntervalRuleGroup is checked before IntervalAttribute. Both run on the full list, so
            // one entity can be reported for each parent.
            ValidateParentIntervalRuleGroup(context, entities);
            ValidateParentIntervalAttribute(context, entities);
        }



        internal static void ValidateParentIntervalRuleGroup(KingdomContextWrapped context, IEnumerable<DisplayAttribute> entities)
        {
            // Reports display attributes that have no IntervalRuleGroup object and no positive
            // IntervalRuleGroupId, excluding deleted ones.
            var entitiesWithoutParents = entities.Where(e => e.IsEntityValid) // Only valid entities.
                                                 .Where(e => e.IntervalRuleGroup == null // Parent must be null.
                                                          && e.ChangeTracker.State != ObjectState.Deleted // Don't check for delete.
                                                          && e.IntervalRuleGroupId <= 0); // Every entity must have a valid Id to be saved.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity,
                            new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalRuleGroup",
                                                  "DisplayAttribute")));
            }



            // Entities with a non-positive id are also passed to the existence query below.
            var entitiesWithParents = entities
                                    .Where(e => e.IsEntityValid) // Only valid entities.
                                    .Where(e => e.IntervalRuleGroup == null // Parent must be null.
                                             && e.ChangeTracker.State != ObjectState.Deleted); // Don't check for delete.
            // In unit test mode neither the existence query nor the modified-parent check runs.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
            {
                ValidateIntervalRuleGroupExistence(context, entitiesWithParents);



                // Every valid entity in the Modified state is checked, whether or not its parent
                // object is attached. This is how a changed IntervalRuleGroupId on an existing row
                // is caught.
                var entitiesParentModified = entities
                                             .Where(e => e.IsEntityValid) // Only valid entities.
                                             .Where(e => e.ChangeTracker.State == ObjectState.Modified);
                foreach (var entity in entitiesParentModified)
                {
                    // ParentIdCanNotBeModified receives the current id with its property and
                    // parent names, and sends any error through the same ValidationErrorHandler.
                    entity.ParentIdCanNotBeModified(entity.IntervalRuleGroupId, "IntervalRuleGroupId", "IntervalRuleGroup", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Verifies that the parent <see cref="IntervalRuleGroup" /> classes exist. The function sends a
        /// query to the database and compares the results with the collection of entities to validate.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext" />.</param>
        /// <param name="entitiesWithParents">Collection of <see cref="DisplayAttribute" /> entities to validate. They
        /// must have a field named "IntervalRuleGroupId". Parent ID 0 is not a valid for saving, because it will not exist in the database.</param>
        internal static void ValidateIntervalRuleGroupExistence(KingdomContextWrapped context, IEnumerable<DisplayAttribute> entitiesWithParents)
        {
            // Check if the list is empty.
            if (entitiesWithParents.Any())
            {
                // Distinct IntervalRuleGroupIds go to the IntervalRuleGroupSet once each.
                var parentIds = entitiesWithParents.Select(e => e.IntervalRuleGroupId).Distinct().ToList();
                var foundDbIds = context.IntervalRuleGroupSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // A display attribute whose IntervalRuleGroupId is not in the database gets a
                    // MissingParentException.
                    if (!foundDbIds.Contains(entity.IntervalRuleGroupId))
                            ValidationErrorHandler(entity,
                                new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalRuleGroup",
                                                  "DisplayAttribute")));
                }
            }
        }
        /// <summary>
        /// This mirrors ValidateParentIntervalRuleGroup for the IntervalAttribute parent: the local
        /// id check, then the database lookup and the modified-id check outside unit test mode.
        /// </summary>
        internal static void ValidateParentIntervalAttribute(KingdomContextWrapped context, IEnumerable<DisplayAttribute> entities)
        {
            // Reports display attributes that have no IntervalAttribute object and no positive
            // IntervalAttributeId, excluding deleted ones.
            var entitiesWithoutParents = entities.Where(e => e.IsEntityValid) // Only valid entities.
                                                 .Where(e => e.IntervalAttribute == null // Parent must be null.
                                                          && e.ChangeTracker.State != ObjectState.Deleted // Don't check for delete.
                                                          && e.IntervalAttributeId <= 0); // Every entity must have a valid Id to be saved.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity,
                            new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalAttribute",
                                                  "DisplayAttribute")));
            }



            // As above, entities with a non-positive id also reach the existence query.
            var entitiesWithParents = entities
                                    .Where(e => e.IsEntityValid) // Only valid entities.
                                    .Where(e => e.IntervalAttribute == null // Parent must be null.
                                             && e.ChangeTracker.State != ObjectState.Deleted); // Don't check for delete.
            // Both the lookup and the modified-parent check depend on leaving unit test mode.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
            {
                ValidateIntervalAttributeExistence(context, entitiesWithParents);



                // Modified entities are checked again here for the second parent id. An entity
                // that changed both ids can produce two errors.
                var entitiesParentModified = entities
                                             .Where(e => e.IsEntityValid) // Only valid entities.
                                             .Where(e => e.ChangeTracker.State == ObjectState.Modified);
                foreach (var entity in entitiesParentModified)
                {
                    // The same check as for IntervalRuleGroupId, applied to IntervalAttributeId.
                    entity.ParentIdCanNotBeModified(entity.IntervalAttributeId, "IntervalAttributeId", "IntervalAttribute", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Verifies that the parent <see cref="IntervalAttribute" /> classes exist. The function sends a
        /// query to the database and compares the results with the collection of entities to validate.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext" />.</param>
        /// <param name="entitiesWithParents">Collection of <see cref="DisplayAttribute" /> entities to validate. They
        /// must have a field named "IntervalAttributeId". Parent ID 0 is not a valid for saving, because it will not exist in the database.</param>
        internal static void ValidateIntervalAttributeExistence(KingdomContextWrapped context, IEnumerable<DisplayAttribute> entitiesWithParents)
        {
            // Check if the list is empty.
            if (entitiesWithParents.Any())
            {
                // Distinct IntervalAttributeIds are looked up once each in the
                // IntervalAttributeSet.
                var parentIds = entitiesWithParents.Select(e => e.IntervalAttributeId).Distinct().ToList();
                var foundDbIds = context.IntervalAttributeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // Each display attribute with an unmatched IntervalAttributeId is reported.
                    if (!foundDbIds.Contains(entity.IntervalAttributeId))
                            ValidationErrorHandler(entity,
                                new Callemex.Exceptions.MissingParentException(
                                    String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalAttribute",
                                                  "DisplayAttribute")));
                }
            }
        }

        /// <summary>
        /// Validates a set of entities of <see cref="DisplayInfo"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DisplayInfo"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DisplayInfo> entities)
        {
            // DisplayInfo goes to a VerifyDatabaseIntegrityAuto overload that takes the whole
            // collection, not to a per-entity loop. No try/catch here routes its exceptions to the
            // error handler.
            ValidateNaturalKeyUniqueness<DisplayInfo>(context, entities);


            VerifyDatabaseIntegrityAuto(context, entities);
        }

        /// <summary>
        /// Validates a set of entities of <see cref="DrillCasing"/> against a <see cref="KingdomContext"/>.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DrillCasing"/> entities to validate.</param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            // DrillCasing runs parent, reference and uniqueness checks in that order before the
            // per-entity integrity loop.
            ValidateParentIdWhenParentIsNull(context, entities);
            // Reference ids are checked after parent ids, so a casing can collect errors from both
            // passes.
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness<DrillCasing>(context, entities);


            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // call error handler
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// A set reference Id must refer to an existing entity.
        /// New entities can contain reference ids to entities (and tables) that have to be created yet,
        /// so only entities whose reference Id is already tracked as an original value are checked.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)

        {
            // Each lookup reference is validated independently, in the listed order, and any
            // failure is reported without stopping the rest.
            ValidateReferenceCasingConnectionId(context, entities);
            ValidateReferenceCasingGradeId(context, entities);
            ValidateReferenceCasingTypeId(context, entities);
            ValidateReferenceFormationNameId(context, entities);
            ValidateReferenceCompanyNameId(context, entities);
        }
        internal static void ValidateReferenceCasingConnectionId(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)

        {
            // Only valid casings with no attached CasingConnection, a positive id and a tracked
            // original value for "CasingConnectionId" are checked. New references that are not yet
            // saved pass through.
            var entitiesWithInvalidReferenceIds = entities
                // Only valid entities.
                .Where(e => e.IsEntityValid)
                // Filter out new entities, which will be inserted.
                .Where(e => e.CasingConnection.IsNull()
                            && e.CasingConnectionId.IsNotNull()
                            && (int)e.CasingConnectionId > 0
                            && e.ChangeTracker.OriginalValues.ContainsKey("CasingConnectionId")
                            );
            // The CasingConnection existence query is skipped in unit test mode.
            bool isUnitTestMode = context.Context.UnitTestMode;
            if (!isUnitTestMode)
                    ValidateCasingConnectionExistence(context, entitiesWithInvalidReferenceIds);
        }

        /// <summary>
        /// Verifies that the referenced CasingConnection entities exist in the database.
        /// </summary>
        /// <param name="context">The <see cref="KingdomContext"/>.</param>
        /// <param name="entities">Collection of <see cref="DrillCasing"/> entities to validate. They must have a field
        /// named "CasingConnectionId".</param>
        internal static void ValidateCasingConnectionExistence(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            // Check if the list is empty.
            if (entities.Any())
            {
                var casingConnectionIds = entities.Select(e => (int)e.CasingConnectionId).Distinct();
                // CasingConnection ids are resolved against the SharedNameBaseSet. Distinct
                // ensures a repeated id is queried once.
                var foundDbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(casingConnectionIds);
                foreach (var entity in entities)
                {
                    // Each casing whose CasingConnectionId was not returned is reported with an
                    // InvalidDataException naming the property.
                    if (!foundDbIds.Contains((int)entity.CasingConnectionId))
                        ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillCasing", "CasingConnectionId")));
                }
            }
        }




    }
}
#pragma warning restore 1591
