/*
 * Validates a batch of DrillLiner entities. ValidateSet runs, in order, the parent Borehole check,
 * the four reference-id checks gathered in ValidateReferenceId, a natural-key uniqueness check,
 * and then an integrity check on each liner. Each reference and parent check keeps to one pattern.
 * It filters to valid liners that hold a bare id without its loaded object, then, outside
 * unit-test mode, looks up the distinct ids in one database call. Every liner whose id is absent
 * from the result is reported. Failures go to ValidationErrorHandler together with the offending
 * liner.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Exceptions;

namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// All steps receive the same sequence. The checks shown report through
        /// ValidationErrorHandler instead of throwing, so a failure in one step does not skip the
        /// later steps.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (DrillLiner e in entities)
            {
                // An exception from one liner's integrity check is caught and reported against
                // that liner, and the loop goes on to the remaining liners.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(e, ex);
                }
            }
        }
        /// <summary>
        /// Each of the four checks does its own filtering and, outside unit-test mode, at most one
        /// database lookup. So a batch can cost up to four lookups here.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            ValidateReferenceFormationNameId(context, entities);
            ValidateReferenceLinerTypeId(context, entities);
            ValidateReferenceLinerGradeId(context, entities);
            ValidateReferenceHangerTypeId(context, entities);
        }
        /// <summary>
        /// Picks valid liners whose FormationName object is null and whose FormationNameId is
        /// positive and is a key in the change tracker's original values. A null id fails the &gt;
        /// 0 test, so every later .Value read finds a value.
        /// </summary>
        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            // Deferred query: it is evaluated again by each Any, Select and foreach in the
            // existence check.
            IEnumerable<DrillLiner> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.FormationName.IsNull() && e.FormationNameId.IsNotNull()
                && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));
            // Unit-test mode skips the lookup, so no FormationNameId error is raised for liners
            // there.
            if (!context.Context.UnitTestMode)
            {
                ValidateFormationNameExistence(context, entitiesWithNullRefs);
            }
        }
        /// <summary>
        /// Example: liners with FormationNameId 12, 40 and 40 produce one lookup for 12 and 40. If
        /// the result lacks 40, both liners holding 40 get a ReferenceIdInvalid message naming
        /// DrillLiner and FormationNameId.
        /// </summary>
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.FormationNameId.Value).Distinct();
                // As with the casing references, all four liner references are checked against
                // SharedNameBaseSet.
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillLiner e in entities)
                {
                    if (!dbIds.Contains(e.FormationNameId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillLiner", "FormationNameId")));
                    }
                }
            }
        }
        /// <summary>
        /// Same selection for LinerTypeId and the LinerType object.
        /// </summary>
        internal static void ValidateReferenceLinerTypeId(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            IEnumerable<DrillLiner> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.LinerType.IsNull() && e.LinerTypeId.IsNotNull()
                && e.LinerTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("LinerTypeId"));
            if (!context.Context.UnitTestMode)
            {
                ValidateLinerTypeExistence(context, entitiesWithNullRefs);
            }
        }
        /// <summary>
        /// Callers must pass liners with a non-null LinerTypeId, since .Value is read without a
        /// check.
        /// </summary>
        internal static void ValidateLinerTypeExistence(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.LinerTypeId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillLiner e in entities)
                {
                    if (!dbIds.Contains(e.LinerTypeId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillLiner", "LinerTypeId")));
                    }
                }
            }
        }
        /// <summary>
        /// Same selection for LinerGradeId and the LinerGrade object.
        /// </summary>
        internal static void ValidateReferenceLinerGradeId(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            IEnumerable<DrillLiner> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.LinerGrade.IsNull() && e.LinerGradeId.IsNotNull()
                && e.LinerGradeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("LinerGradeId"));
            if (!context.Context.UnitTestMode)
            {
                ValidateLinerGradeExistence(context, entitiesWithNullRefs);
            }
        }
        internal static void ValidateLinerGradeExistence(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.LinerGradeId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillLiner e in entities)
                {
                    if (!dbIds.Contains(e.LinerGradeId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillLiner", "LinerGradeId")));
                    }
                }
            }
        }
        /// <summary>
        /// Same selection for HangerTypeId and the HangerType object.
        /// </summary>
        internal static void ValidateReferenceHangerTypeId(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            IEnumerable<DrillLiner> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.HangerType.IsNull() && e.HangerTypeId.IsNotNull()
                && e.HangerTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("HangerTypeId"));
            if (!context.Context.UnitTestMode)
            {
                ValidateHangerTypeExistence(context, entitiesWithNullRefs);
            }
        }
        /// <summary>
        /// An id shared by several liners is looked up once, but each liner holding a missing id
        /// gets its own error.
        /// </summary>
        internal static void ValidateHangerTypeExistence(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.HangerTypeId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillLiner e in entities)
                {
                    if (!dbIds.Contains(e.HangerTypeId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillLiner", "HangerTypeId")));
                    }
                }
            }
        }
        /// <summary>
        /// Borehole is the only parent checked for DrillLiner.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            ValidateParentBorehole(context, entities);
        }
        /// <summary>
        /// The first pass reports valid, non-deleted liners with no Borehole object and a
        /// BoreholeId of zero or less. The second pass, outside unit-test mode, checks those
        /// liners' ids against the database.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillLiner> entities)
        {
            var entitiesFilteredForModified = entities.Where(e => e.IsEntityValid);

            // This pass needs no database call, so it also reports in unit-test mode.
            foreach (DrillLiner en in entitiesFilteredForModified.Where(
                e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && (e.BoreholeId <= 0)))
            {
                ValidationErrorHandler.Invoke(en, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                    Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillLiner")));
            }

            if (!context.Context.UnitTestMode)
            {
                // This filter does not exclude non-positive BoreholeId values, so liners reported
                // above are also included in the lookup.
                IEnumerable<DrillLiner> entitiesWithParents = entitiesFilteredForModified.Where(
                    e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }
        /// <summary>
        /// Example: BoreholeId values 2, 6 and 6, with only 2 returned from BoreholeSet, give a
        /// MissingParentException to both liners holding 6.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillLiner> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);

                foreach (DrillLiner en in entitiesWithParents)
                {
                    if (!dbIds.Contains(en.BoreholeId))
                    {
                        ValidationErrorHandler.Invoke(en,
                            new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillLiner")));
                    }
                }
            }
        }
    }
}
