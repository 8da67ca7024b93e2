/*
 * Validates batches of tracked entities of several kinds before they are saved. Each problem is
 * reported by passing the entity and an exception to ValidationErrorHandler, rather than by
 * stopping. Each ValidateSet overload runs, in a fixed order, whichever of the parent checks,
 * reference-id checks, natural-key uniqueness and database-integrity checks apply to that kind.
 * Parent checks work in two passes: first they flag entities that have neither a parent object nor
 * a positive parent id, then, outside UnitTestMode, they load the ids that exist in the parent's
 * set in one query and flag entities whose id is absent. Reference checks follow the same batch
 * pattern for optional ids, and every database lookup here is skipped when the context is in
 * UnitTestMode.
 */
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;

#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Checks that each CompositeLogAttribute has a CompositeLogName parent. Entities not
        /// marked valid are skipped by every query, and deleted entities need no parent.
        /// </summary>
        internal static void ValidateParentCompositeLogName(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            // An entity fails here when it holds no parent object and its CompositeLogNameId is
            // zero or negative, so it cannot point to any stored row. For example, an added
            // attribute with no CompositeLogName and id 0 is reported, while one with id 14 moves
            // on to the database check below.
            foreach (CompositeLogAttribute entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.CompositeLogName == null
                    && e.ChangeTracker.State != ObjectState.Deleted
                    && !(e.CompositeLogNameId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                    , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                    , "CompositeLogName"
                    , "CompositeLogAttribute")));
            }

            // In UnitTestMode no database query runs, so only the in-memory check above applies.
            if (!context.Context.UnitTestMode)
            {
                // This query is deferred: its filters, including IsEntityValid, are evaluated
                // again each time it is enumerated, so entities are seen in their state at that
                // moment, after the loop above. It keeps every non-deleted entity whose parent
                // object is not loaded, since those can only be matched by id.
                IEnumerable<CompositeLogAttribute> entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.CompositeLogName == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateCompositeLogNameExistence(context, entitiesWithParents);

                // For modified entities, the check that the parent id has not changed is delegated
                // to ParentIdCanNotBeModified. It receives the current CompositeLogNameId, the id
                // and navigation property names, and the handler to report through.
                foreach (CompositeLogAttribute entity in entities.Where(e => e.IsEntityValid)
                .Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.CompositeLogNameId, "CompositeLogNameId", "CompositeLogName", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Confirms with one query that each parent id in the batch exists in CompositeLogNameSet.
        /// </summary>
        internal static void ValidateCompositeLogNameExistence(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entitiesWithParents)
        {
            // An empty batch returns at once and sends no query.
            if (entitiesWithParents.Any())
            {
                // Ids are made distinct so each is sent once. For entities with ids 7, 7 and 12
                // the query gets [7, 12], and if only 7 comes back, just the entity with 12 is
                // reported.
                List<int> parentIds = entitiesWithParents.Select(e => e.CompositeLogNameId).Distinct().ToList();
                List<int> dbIds = context.CompositeLogNameSet
                    .LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (CompositeLogAttribute entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.CompositeLogNameId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                            , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                            , "CompositeLogName"
                            , "CompositeLogAttribute")));
                    }
                }
            }
        }

        /// <summary>
        /// Validates CompositeLogInterval entities in this order: both parents, then the Quality
        /// and Source references, then natural-key uniqueness, then database integrity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness<CompositeLogInterval>(context, entities);

            foreach (CompositeLogInterval entity in entities)
            {}
            // Here integrity is verified with the whole collection in one call rather than per
            // entity, and this method catches nothing it throws, so any exception reaches the
            // caller.
            VerifyDatabaseIntegrityAuto(context, entities);
        }

        /// <summary>
        /// Runs the two optional reference checks one after another on the same collection.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            ValidateReferenceQualityId(context, entities);
            ValidateReferenceSourceId(context, entities);
        }
        /// <summary>
        /// Only entities with no Quality object but a positive QualityId are selected, and only
        /// when the change tracker holds an original value for QualityId. Ids that are null, zero
        /// or negative are not checked here.
        /// </summary>
        internal static void ValidateReferenceQualityId(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            IEnumerable<CompositeLogInterval> entitiesIdToValidate = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Quality.IsNull() && e.QualityId.IsNotNull() && e.QualityId > 0
                    && e.ChangeTracker.OriginalValues.ContainsKey("QualityId"));

            // The selection above is deferred, so in UnitTestMode it is built but never enumerated
            // and no lookup takes place.
            if (!context.Context.UnitTestMode)
            {
                ValidateQualityExistence(context, entitiesIdToValidate);
            }
        }
        /// <summary>
        /// Precondition: every entity passed must have a QualityId value, because .Value is read
        /// directly; the caller's filter ensures this.
        /// </summary>
        internal static void ValidateQualityExistence(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> qualityIds = entities.Select(e => e.QualityId.Value).Distinct();
                // Quality ids are looked up in SharedNameBaseSet, the same set used for the
                // CutFluidName, ShowType and CompanyName references in this class.
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(qualityIds);
                foreach (CompositeLogInterval entity in entities)
                {
                    // A missing reference is reported as InvalidDataException with the entity and
                    // property names, distinct from the MissingParentException used for parents.
                    if (!dbIds.Contains(entity.QualityId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture
                            , Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid
                            , "CompositeLogInterval"
                            , "QualityId")));
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same selection rule as for QualityId to SourceId: a null Source, a positive
        /// SourceId, and an original value recorded for SourceId.
        /// </summary>
        internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            IEnumerable<CompositeLogInterval> entitiesIdToValidate = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0
                    && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateSourceExistence(context, entitiesIdToValidate);
            }
        }
        /// <summary>
        /// Looks up source ids in SourceSet in one query; the caller must pass only entities whose
        /// SourceId has a value.
        /// </summary>
        internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> sourceIds = entities.Select(e => e.SourceId.Value).Distinct();
                List<int> dbIds = context.SourceSet.LoadDatabaseIdsFromGivenIds(sourceIds);
                foreach (CompositeLogInterval entity in entities)
                {
                    if (!dbIds.Contains(entity.SourceId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture
                            , Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid
                            , "CompositeLogInterval"
                            , "SourceId")));
                    }
                }
            }
        }

        /// <summary>
        /// CompositeLogInterval has two required parents, Borehole and CompositeLogAttribute,
        /// checked in that order over the same collection.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            ValidateParentBorehole(context, entities);
            ValidateParentCompositeLogAttribute(context, entities);
        }

        /// <summary>
        /// Uses the same two-pass parent check as for CompositeLogName: in memory for a missing
        /// object with a non-positive BoreholeId, then a database lookup outside UnitTestMode.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            foreach (CompositeLogInterval entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null
                    && e.ChangeTracker.State != ObjectState.Deleted
                    && !(e.BoreholeId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                    , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                    , "Borehole"
                    , "CompositeLogInterval")));
            }

            if (!context.Context.UnitTestMode)
            {
                // Valid, non-deleted entities without a loaded Borehole are checked against the
                // database by their BoreholeId.
                IEnumerable<CompositeLogInterval> entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.Borehole == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateBoreholeExistence(context, entitiesWithParents);

            }
        }

        /// <summary>
        /// Sends one query against BoreholeSet for the distinct ids, then matches each entity
        /// against the returned list; an empty batch sends no query.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> dbIds = context.BoreholeSet
                    .LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (CompositeLogInterval entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                            , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                            , "Borehole"
                            , "CompositeLogInterval")));
                    }
                }
            }
        }
        /// <summary>
        /// Checks the CompositeLogAttribute parent of each interval with the same two passes as for
        /// Borehole.
        /// </summary>
        internal static void ValidateParentCompositeLogAttribute(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            foreach (CompositeLogInterval entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.CompositeLogAttribute == null
                    && e.ChangeTracker.State != ObjectState.Deleted
                    && !(e.CompositeLogAttributeId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                    , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                    , "CompositeLogAttribute"
                    , "CompositeLogInterval")));
            }

            if (!context.Context.UnitTestMode)
            {
                IEnumerable<CompositeLogInterval> entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.CompositeLogAttribute == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateCompositeLogAttributeExistence(context, entitiesWithParents);

            }
        }

        /// <summary>
        /// Entities whose CompositeLogAttributeId is not among the ids returned by
        /// CompositeLogAttributeSet get a MissingParentException naming both types.
        /// </summary>
        internal static void ValidateCompositeLogAttributeExistence(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.CompositeLogAttributeId).Distinct().ToList();
                List<int> dbIds = context.CompositeLogAttributeSet
                    .LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (CompositeLogInterval entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.CompositeLogAttributeId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                            , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                            , "CompositeLogAttribute"
                            , "CompositeLogInterval")));
                    }
                }
            }
        }

        /// <summary>
        /// CompositeLogName has no parent or reference checks here. After natural-key uniqueness
        /// over the whole set, integrity is verified one entity at a time.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompositeLogName> entities)
        {
            ValidateNaturalKeyUniqueness<CompositeLogName>(context, entities);

            foreach (CompositeLogName entity in entities)
            {
                // Catching per entity means a failing entity is reported against itself and the
                // loop goes on through the rest of the batch.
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
        /// Contour follows the same pattern: set-wide natural-key uniqueness, then per-entity
        /// integrity with failures passed to the handler.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Contour> entities)
        {
            ValidateNaturalKeyUniqueness<Contour>(context, entities);

            foreach (Contour entity in entities)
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
        /// ControlPointSet3D uses the same pattern as Contour: uniqueness over the set, then
        /// per-entity integrity inside a try block.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ControlPointSet3D> entities)
        {
            ValidateNaturalKeyUniqueness<ControlPointSet3D>(context, entities);

            foreach (ControlPointSet3D entity in entities)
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
        /// CoordinateSystem runs no natural-key uniqueness check, only per-entity integrity
        /// verification.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoordinateSystem> entities)
        {
            foreach (CoordinateSystem entity in entities)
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
        /// Validates CoreAnalysis in this order: the CoreRecoveryOperation parent, then the
        /// CutFluidName reference, then uniqueness and per-entity integrity.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness<CoreAnalysis>(context, entities);

            foreach (CoreAnalysis entity in entities)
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

        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entities)
        {
            ValidateReferenceCutFluidNameId(context, entities);
        }
        /// <summary>
        /// Selects entities with no CutFluidName object but a positive CutFluidNameId for which the
        /// change tracker has recorded an original value.
        /// </summary>
        internal static void ValidateReferenceCutFluidNameId(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entities)
        {
            IEnumerable<CoreAnalysis> entitiesIdToValidate = entities.Where(e => e.IsEntityValid)
                .Where(e => e.CutFluidName.IsNull() && e.CutFluidNameId.IsNotNull() && e.CutFluidNameId > 0
                    && e.ChangeTracker.OriginalValues.ContainsKey("CutFluidNameId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateCutFluidNameExistence(context, entitiesIdToValidate);
            }
        }
        /// <summary>
        /// Precondition: each entity must carry a CutFluidNameId value. Ids are resolved against
        /// SharedNameBaseSet in one query.
        /// </summary>
        internal static void ValidateCutFluidNameExistence(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> cutFluidNameIds = entities.Select(e => e.CutFluidNameId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(cutFluidNameIds);
                foreach (CoreAnalysis entity in entities)
                {
                    if (!dbIds.Contains(entity.CutFluidNameId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture
                            , Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid
                            , "CoreAnalysis"
                            , "CutFluidNameId")));
                    }
                }
            }
        }

        /// <summary>
        /// CoreAnalysis has a single required parent, so this step only forwards to its check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entities)
        {
            ValidateParentCoreRecoveryOperation(context, entities);
        }

        /// <summary>
        /// First reports analyses that have neither a CoreRecoveryOperation object nor a positive
        /// id. Then, outside UnitTestMode, it checks the ids of those without a loaded parent
        /// against the database.
        /// </summary>
        internal static void ValidateParentCoreRecoveryOperation(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entities)
        {
            foreach (CoreAnalysis entity in entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.CoreRecoveryOperation == null
                    && e.ChangeTracker.State != ObjectState.Deleted
                    && !(e.CoreRecoveryOperationId > 0)))
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                    , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                    , "CoreRecoveryOperation"
                    , "CoreAnalysis")));
            }

            if (!context.Context.UnitTestMode)
            {
                IEnumerable<CoreAnalysis> entitiesWithParents = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.CoreRecoveryOperation == null && !(e.ChangeTracker.State == ObjectState.Deleted));
                ValidateCoreRecoveryOperationExistence(context, entitiesWithParents);

            }
        }

        /// <summary>
        /// Loads the distinct CoreRecoveryOperationId values from CoreRecoveryOperationSet once,
        /// and reports each entity whose id is missing from the result.
        /// </summary>
        internal static void ValidateCoreRecoveryOperationExistence(KingdomContextWrapped context, IEnumerable<CoreAnalysis> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.CoreRecoveryOperationId).Distinct().ToList();
                List<int> dbIds = context.CoreRecoveryOperationSet
                    .LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (CoreAnalysis entity in entitiesWithParents)
                {
                    if (!dbIds.Contains(entity.CoreRecoveryOperationId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture
                            , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                            , "CoreRecoveryOperation"
                            , "CoreAnalysis")));
                    }
                }
            }
        }

        /// <summary>
        /// Validates CoreDescription in this order: the parent check, three reference checks,
        /// natural-key uniqueness, then per-entity integrity with exceptions passed to the handler.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness<CoreDescription>(context, entities);

            foreach (CoreDescription entity in entities)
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
        /// The three reference checks are independent, and each sends at most one query.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            ValidateReferenceShowTypeId(context, entities);
            ValidateReferenceCompanyNameId(context, entities);
            ValidateReferenceLithologyTypeId(context, entities);
        }
        /// <summary>
        /// ShowType selection rule: no loaded object, a positive id, and an original value recorded
        /// for ShowTypeId.
        /// </summary>
        internal static void ValidateReferenceShowTypeId(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            IEnumerable<CoreDescription> entitiesIdToValidate = entities.Where(e => e.IsEntityValid)
                .Where(e => e.ShowType.IsNull() && e.ShowTypeId.IsNotNull() && e.ShowTypeId > 0
                    && e.ChangeTracker.OriginalValues.ContainsKey("ShowTypeId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateShowTypeExistence(context, entitiesIdToValidate);
            }
        }
        /// <summary>
        /// Show type ids are resolved in SharedNameBaseSet; a missing one gives an
        /// InvalidDataException naming CoreDescription and ShowTypeId.
        /// </summary>
        internal static void ValidateShowTypeExistence(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> showTypeIds = entities.Select(e => e.ShowTypeId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(showTypeIds);
                foreach (CoreDescription entity in entities)
                {
                    if (!dbIds.Contains(entity.ShowTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture
                            , Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid
                            , "CoreDescription"
                            , "ShowTypeId")));
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same selection rule to CompanyNameId: a null CompanyName, a positive id, and
        /// a recorded original value.
        /// </summary>
        internal static void ValidateReferenceCompanyNameId(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            IEnumerable<CoreDescription> entitiesIdToValidate = entities.Where(e => e.IsEntityValid)
                .Where(e => e.CompanyName.IsNull() && e.CompanyNameId.IsNotNull() && e.CompanyNameId > 0
                    && e.ChangeTracker.OriginalValues.ContainsKey("CompanyNameId"));

            if (!context.Context.UnitTestMode)
            {
                ValidateCompanyNameExistence(context, entitiesIdToValidate);
            }
        }
        /// <summary>
        /// Company name ids also come from SharedNameBaseSet, and every entity passed must have a
        /// CompanyNameId value because .Value is read directly.
        /// </summary>
        internal static void ValidateCompanyNameExistence(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            if (entities.Any())
            {
                IEnumerable<int> companyNameIds = entities.Select(e => e.CompanyNameId.Value).Distinct();
                List<int> dbIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(companyNameIds);
                foreach (CoreDescription entity in entities)
                {
                    if (!dbIds.Contains(entity.CompanyNameId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture
                            , Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid
                            , "CoreDescription"
                            , "CompanyNameId")));
                    }
                }
            }
        }
    } // KingdomContextValidator
} // Callemex.Entities.Data
