/*
 * Checks a batch of DrillCasing entities for foreign-key ids that point at nothing. Each
 * ValidateReference or ValidateParent method first picks the entities that carry only a bare id,
 * with no loaded object. Then, unless the context is in unit-test mode, it hands them to an
 * Existence method. That method asks the database once for all distinct ids and reports each
 * entity whose id is not in the result. Problems go to ValidationErrorHandler along with the
 * entity instead of being thrown here, so one call can flag many entities.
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
        /// Selects casings whose IsEntityValid is true, whose CasingGrade object is null, and whose
        /// CasingGradeId is positive and is a key in the change tracker's original values. The
        /// lifted comparison CasingGradeId &gt; 0 is false for a null id, so every selected entity
        /// has a value. Casings with a CasingGrade object attached are not checked here.
        /// </summary>
        internal static void ValidateReferenceCasingGradeId(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            // The Where is deferred, so this filter runs again each time the existence check
            // enumerates it: in Any, in Select and in the foreach.
            IEnumerable<DrillCasing> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.CasingGrade.IsNull() && e.CasingGradeId.IsNotNull()
                && e.CasingGradeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CasingGradeId"));
            // In unit-test mode the database lookup is skipped entirely, so no reference error can
            // come out of this method.
            if (!context.Context.UnitTestMode)
            {
                ValidateCasingGradeExistence(context, entitiesWithNullRefs);
            }
        }
        /// <summary>
        /// Example: grade ids 5, 5 and 9 become one lookup for 5 and 9. If only 5 comes back, the
        /// casing holding 9 gets a ReferenceIdInvalid error and both casings holding 5 pass. An
        /// empty input makes no lookup.
        /// </summary>
        internal static void ValidateCasingGradeExistence(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            if (entities.Any())
            {
                // Callers must pass entities with a non-null CasingGradeId, because .Value is read
                // without a check here and in the loop below.
                IEnumerable<int> ids = entities.Select(e => e.CasingGradeId.Value).Distinct();
                // The result is treated as the set of ids that exist, and any casing whose id is
                // absent from it is reported. All four reference kinds in this file are looked up
                // in SharedNameBaseSet.
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillCasing e in entities)
                {
                    if (!dbIds.Contains(e.CasingGradeId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillCasing", "CasingGradeId")));
                    }
                }
            }
        }
        /// <summary>
        /// Same selection as the grade check, applied to CasingTypeId and the CasingType object.
        /// </summary>
        internal static void ValidateReferenceCasingTypeId(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            IEnumerable<DrillCasing> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.CasingType.IsNull() && e.CasingTypeId.IsNotNull()
                && e.CasingTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CasingTypeId"));
            if (!context.Context.UnitTestMode)
            {
                ValidateCasingTypeExistence(context, entitiesWithNullRefs);
            }
        }
        internal static void ValidateCasingTypeExistence(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.CasingTypeId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillCasing e in entities)
                {
                    if (!dbIds.Contains(e.CasingTypeId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillCasing", "CasingTypeId")));
                    }
                }
            }
        }
        /// <summary>
        /// Same selection for FormationNameId. The DrillLiner file declares an overload with
        /// identical logic for liners.
        /// </summary>
        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            IEnumerable<DrillCasing> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.FormationName.IsNull() && e.FormationNameId.IsNotNull()
                && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));
            if (!context.Context.UnitTestMode)
            {
                ValidateFormationNameExistence(context, entitiesWithNullRefs);
            }
        }
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.FormationNameId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillCasing e in entities)
                {
                    if (!dbIds.Contains(e.FormationNameId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillCasing", "FormationNameId")));
                    }
                }
            }
        }
        /// <summary>
        /// Same selection for CompanyNameId and the CompanyName object.
        /// </summary>
        internal static void ValidateReferenceCompanyNameId(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            IEnumerable<DrillCasing> entitiesWithNullRefs = entities.Where(e => e.IsEntityValid
                && e.CompanyName.IsNull() && e.CompanyNameId.IsNotNull()
                && e.CompanyNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CompanyNameId"));
            if (!context.Context.UnitTestMode)
            {
                ValidateCompanyNameExistence(context, entitiesWithNullRefs);
            }
        }
        internal static void ValidateCompanyNameExistence(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> ids = entities.Select(e => e.CompanyNameId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (DrillCasing e in entities)
                {
                    if (!dbIds.Contains(e.CompanyNameId.Value))
                    {
                        ValidationErrorHandler.Invoke(e,
                            new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ReferenceIdInvalid, "DrillCasing", "CompanyNameId")));
                    }
                }
            }
        }
        /// <summary>
        /// Borehole is the only parent checked for DrillCasing, and this entry point just forwards
        /// to that check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            ValidateParentBorehole(context, entities);
        }
        /// <summary>
        /// Makes two passes over valid, non-deleted casings that have no Borehole object. The first
        /// is a local check that reports any casing with a BoreholeId of zero or less. The second,
        /// outside unit-test mode, checks their BoreholeId values against the database.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillCasing> entities)
        {
            var entitiesFilteredForModified = entities.Where(e => e.IsEntityValid);

            // Deleted entities are exempt from the parent requirement. This pass makes no database
            // call, so it reports even in unit-test mode.
            foreach (DrillCasing en in entitiesFilteredForModified.Where(
                e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && (e.BoreholeId <= 0)))
            {
                ValidationErrorHandler.Invoke(en, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                    Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillCasing")));
            }

            if (!context.Context.UnitTestMode)
            {
                // Unlike the first pass, this set keeps every BoreholeId, including zero or
                // negative ones already reported above, so those ids are also sent to the lookup.
                IEnumerable<DrillCasing> entitiesWithParents = entitiesFilteredForModified.Where(
                    e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }
        /// <summary>
        /// Same batch pattern as the reference checks, but it looks up BoreholeSet and raises
        /// MissingParentException. Example: parent ids 3, 3 and 7 with only 3 found flag only the
        /// casing pointing at 7.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillCasing> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);

                foreach (DrillCasing en in entitiesWithParents)
                {
                    if (!dbIds.Contains(en.BoreholeId))
                    {
                        ValidationErrorHandler.Invoke(en,
                            new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillCasing")));
                    }
                }
            }
        }
    }
}
