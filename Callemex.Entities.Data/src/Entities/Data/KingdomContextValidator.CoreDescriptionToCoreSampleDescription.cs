/*
 * Checks pending core entities (CoreDescription, CoreFormation, CoreRecoveryOperation,
 * CoreSampleAnalysis, CoreSampleDescription, CoreFluid) before they are saved. Each entity type's
 * ValidateSet runs the same stages: parent checks, then reference-Id checks where the type has
 * them, then natural-key uniqueness, then a per-entity integrity check. Parent and reference
 * checks filter entities with deferred LINQ queries, gather the distinct Ids, and ask the
 * context's entity set which of those Ids exist in the database in one lookup. Every failure goes
 * to ValidationErrorHandler rather than being thrown. When context.Context.UnitTestMode is set,
 * every database lookup is skipped, while the checks that need no database still run.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Exceptions;
    using Callemex.Entities;
    using System.IO;
    using System.Linq;

    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Checks the LithologyTypeId of CoreDescription entities against the database. It only
        /// does so when the navigation property is not loaded, so the Id alone says which row is
        /// meant.
        /// </summary>
        internal static void ValidateReferenceLithologyTypeId(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            // Keeps valid entities with no LithologyType object, a positive LithologyTypeId, and
            // an original value for that Id in the change tracker. Null and zero Ids are not
            // checked. The query is deferred and runs only when ValidateLithologyTypeExistence
            // enumerates it.
            var validatableEntitiesWithReferences =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.LithologyType.IsNull() && e.LithologyTypeId.IsNotNull() && e.LithologyTypeId > 0 &&
                             e.ChangeTracker.OriginalValues.ContainsKey("LithologyTypeId"))
                select e;
    
            // In unit test mode the query above is never enumerated, so no database round trip
            // happens.
            if (!context.Context.UnitTestMode)
            {
                ValidateLithologyTypeExistence(context, validatableEntitiesWithReferences);
            }
        }
    
        /// <summary>
        /// Precondition: every entity passed in must have a non-null LithologyTypeId, because
        /// .Value is read without a check. The filter in ValidateReferenceLithologyTypeId ensures
        /// this.
        /// </summary>
        internal static void ValidateLithologyTypeExistence(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            // If the input is a deferred query, Any, the projection below and the foreach each
            // enumerate it again, and each pass re-applies its filter. Returning here on an empty
            // set also avoids a lookup with no Ids.
            if (entities.Any())
            {
                var lithologyTypeIdsInEntities = from e in entities
                                            select e.LithologyTypeId.Value;
                // Ids 5, 5 and 9 on three entities become {5, 9}, so each Id is sent to the
                // database only once.
                var distinctLithologyTypeIds = lithologyTypeIdsInEntities.Distinct();
    
                // LithologyType Ids are looked up in SharedNameBaseSet, not in a set of their own.
                // The result holds only the given Ids that exist.
                var existingLithologyTypeIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctLithologyTypeIds);
                foreach (var entity in entities)
                {
                    // With a result of {5} for the request {5, 9}, only the entity that has Id 9
                    // gets a ReferenceIdInvalid error. Both entities with Id 5 pass.
                    if (!existingLithologyTypeIds.Contains(entity.LithologyTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreDescription", "LithologyTypeId")));
                    }
                }
            }
        }
    
        /// <summary>
        /// Forwards to the single parent check for CoreDescription, which is its
        /// CoreRecoveryOperation.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            ValidateParentCoreRecoveryOperation(context, entities);
        }
        
        /// <summary>
        /// Runs in two stages. The first stage needs no database and flags entities whose parent
        /// cannot be found at all. The second stage, skipped in unit test mode, confirms that the
        /// parent Ids that were set exist in the database.
        /// </summary>
        internal static void ValidateParentCoreRecoveryOperation(KingdomContextWrapped context, IEnumerable<CoreDescription> entities)
        {
            // An entity with no CoreRecoveryOperation object and a CoreRecoveryOperationId of zero
            // or less has no parent link of any kind. Deleted entities are left out, as they need
            // no parent.
            var entitiesWithoutValidParents =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.CoreRecoveryOperation == null && e.ChangeTracker.State != ObjectState.Deleted && e.CoreRecoveryOperationId <= 0)
                select e;
        
            // Each such entity gets a MissingParentException, passed to the handler rather than
            // thrown, so the loop goes on to the rest.
            foreach (var entity in entitiesWithoutValidParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreRecoveryOperation", "CoreDescription")));
            }
        
            if (!context.Context.UnitTestMode)
            {
                // This filter has no Id test, and it is evaluated only when enumerated.
                // IsEntityValid is therefore read after the handler calls above have run.
                var entitiesWithParentReferences =
                    from e in
                        entities.Where(e => e.IsEntityValid).Where(
                            e => e.CoreRecoveryOperation == null && e.ChangeTracker.State != ObjectState.Deleted)
                    select e;
        
                ValidateCoreRecoveryOperationExistence(context, entitiesWithParentReferences);
            }
        }
    
        /// <summary>
        /// Precondition: every entity passed in has no loaded CoreRecoveryOperation object, so its
        /// CoreRecoveryOperationId is the only parent link to check.
        /// </summary>
        internal static void ValidateCoreRecoveryOperationExistence(KingdomContextWrapped context, IEnumerable<CoreDescription> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIdsInChildEntities = from e in entitiesWithParents
                                            select e.CoreRecoveryOperationId;
                // ToList makes the distinct Id list concrete once before it is handed to the
                // lookup.
                var distinctParentIdsInChildEntities = parentIdsInChildEntities.Distinct().ToList();
    
                var existingParentIdsInDatabase = context.CoreRecoveryOperationSet.LoadDatabaseIdsFromGivenIds(distinctParentIdsInChildEntities);
                foreach (var entity in entitiesWithParents)
                {
                    // If the entities have parent Ids 3, 3 and 8 and the database returns {3}, the
                    // entity with Id 8 gets a MissingParentException.
                    if (!existingParentIdsInDatabase.Contains(entity.CoreRecoveryOperationId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                         Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreRecoveryOperation", "CoreDescription")));
                    }
                }
            }
        }
    
        /// <summary>
        /// CoreFluid has no parent, reference or natural-key stage here, only the per-entity
        /// integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreFluid> entities)
        {
            foreach (var entity in entities)
            {
                // The try sits inside the loop. An exception from one entity goes to
                // ValidationErrorHandler for that entity, and the loop still checks the rest.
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
        /// The stages run in order: parent check, natural-key uniqueness, then the per-entity
        /// integrity check, each with its own exception handling as in the CoreFluid overload.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreFormation> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<CoreFormation>(context, entities);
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
        /// CoreFormation has a single parent, CoreDescription.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CoreFormation> entities)
        {
            ValidateParentCoreDescription(context, entities);
        }
        
        /// <summary>
        /// This follows the same two stages as the CoreRecoveryOperation check for CoreDescription.
        /// A CoreDescriptionId of zero or less with no loaded object is reported at once, and set
        /// Ids are checked against the database outside unit test mode.
        /// </summary>
        internal static void ValidateParentCoreDescription(KingdomContextWrapped context, IEnumerable<CoreFormation> entities)
        {
            // Deleted formations are left out, as are entities that already have a loaded
            // CoreDescription object.
            var entitiesWithoutValidParents =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.CoreDescription == null && e.ChangeTracker.State != ObjectState.Deleted && e.CoreDescriptionId <= 0)
                select e;
        
            foreach (var entity in entitiesWithoutValidParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreDescription", "CoreFormation")));
            }
        
            // The Id-only check below is the one that needs the database, so it is the part unit
            // test mode skips.
            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParentReferences =
                    from e in
                        entities.Where(e => e.IsEntityValid).Where(
                            e => e.CoreDescription == null && e.ChangeTracker.State != ObjectState.Deleted)
                    select e;
        
                ValidateCoreDescriptionExistence(context, entitiesWithParentReferences);
            }
        }
    
        /// <summary>
        /// Precondition: no entity passed in has a loaded CoreDescription object. Only the Id is
        /// compared.
        /// </summary>
        internal static void ValidateCoreDescriptionExistence(KingdomContextWrapped context, IEnumerable<CoreFormation> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIdsInChildEntities = from e in entitiesWithParents
                                            select e.CoreDescriptionId;
                // This makes a single batch request for all distinct parent Ids. For example, five
                // formations under two descriptions cause one lookup of two Ids.
                var distinctParentIdsInChildEntities = parentIdsInChildEntities.Distinct().ToList();
    
                // The parent Ids are looked up in CoreDescriptionSet, which is the parent's own
                // set.
                var existingParentIdsInDatabase = context.CoreDescriptionSet.LoadDatabaseIdsFromGivenIds(distinctParentIdsInChildEntities);
                foreach (var entity in entitiesWithParents)
                {
                    if (!existingParentIdsInDatabase.Contains(entity.CoreDescriptionId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                         Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreDescription", "CoreFormation")));
                    }
                }
            }
        }
    
        /// <summary>
        /// CoreRecoveryOperation runs both a parent check, against Borehole, and four reference-Id
        /// checks before natural-key uniqueness and the per-entity integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness<CoreRecoveryOperation>(context, entities);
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
        /// Runs the four reference checks one after another. Each builds its own query and does its
        /// own lookup, so up to four database round trips happen.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            ValidateReferenceCompanyNameId(context, entities);
            ValidateReferenceCoreTypeId(context, entities);
            ValidateReferenceCoreFluidId(context, entities);
            ValidateReferenceShowTypeId(context, entities);
        }
        
        /// <summary>
        /// Like the LithologyTypeId check, this only considers CompanyNameId values that are
        /// positive, changed according to the change tracker, and not backed by a loaded
        /// CompanyName object.
        /// </summary>
        internal static void ValidateReferenceCompanyNameId(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            var validatableEntitiesWithReferences =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.CompanyName.IsNull() && e.CompanyNameId.IsNotNull() && e.CompanyNameId > 0 &&
                             e.ChangeTracker.OriginalValues.ContainsKey("CompanyNameId"))
                select e;
    
            // The lookup is skipped in unit test mode, and so is any error for an unknown
            // CompanyNameId.
            if (!context.Context.UnitTestMode)
            {
                ValidateCompanyNameExistence(context, validatableEntitiesWithReferences);
            }
        }
    
        /// <summary>
        /// Precondition: each entity has a non-null CompanyNameId, which the filter in
        /// ValidateReferenceCompanyNameId ensures before .Value is read.
        /// </summary>
        internal static void ValidateCompanyNameExistence(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            if (entities.Any())
            {
                var companyNameIdsInEntities = from e in entities
                                            select e.CompanyNameId.Value;
                var distinctCompanyNameIds = companyNameIdsInEntities.Distinct();
    
                // Company names are checked against SharedNameBaseSet, the same set used for core
                // types, core fluids, show types and lithology types.
                var existingCompanyNameIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctCompanyNameIds);
                foreach (var entity in entities)
                {
                    // An Id missing from the returned set is reported with ReferenceIdInvalid,
                    // naming the entity type and the Id property.
                    if (!existingCompanyNameIds.Contains(entity.CompanyNameId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreRecoveryOperation", "CompanyNameId")));
                    }
                }
            }
        }
        /// <summary>
        /// This is the same filter pattern, for CoreTypeId. A null or non-positive CoreTypeId is
        /// never sent to the database.
        /// </summary>
        internal static void ValidateReferenceCoreTypeId(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            var validatableEntitiesWithReferences =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.CoreType.IsNull() && e.CoreTypeId.IsNotNull() && e.CoreTypeId > 0 &&
                             e.ChangeTracker.OriginalValues.ContainsKey("CoreTypeId"))
                select e;
    
            if (!context.Context.UnitTestMode)
            {
                ValidateCoreTypeExistence(context, validatableEntitiesWithReferences);
            }
        }
    
        /// <summary>
        /// Precondition: each entity has a non-null CoreTypeId, or .Value throws.
        /// </summary>
        internal static void ValidateCoreTypeExistence(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            if (entities.Any())
            {
                var coreTypeIdsInEntities = from e in entities
                                            select e.CoreTypeId.Value;
                var distinctCoreTypeIds = coreTypeIdsInEntities.Distinct();
    
                // CoreType Ids are also resolved through SharedNameBaseSet.
                var existingCoreTypeIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctCoreTypeIds);
                foreach (var entity in entities)
                {
                    if (!existingCoreTypeIds.Contains(entity.CoreTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreRecoveryOperation", "CoreTypeId")));
                    }
                }
            }
        }
        /// <summary>
        /// This is the same filter pattern, for CoreFluidId. It only applies to entities without a
        /// loaded CoreFluid object.
        /// </summary>
        internal static void ValidateReferenceCoreFluidId(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            var validatableEntitiesWithReferences =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.CoreFluid.IsNull() && e.CoreFluidId.IsNotNull() && e.CoreFluidId > 0 &&
                             e.ChangeTracker.OriginalValues.ContainsKey("CoreFluidId"))
                select e;
    
            if (!context.Context.UnitTestMode)
            {
                ValidateCoreFluidExistence(context, validatableEntitiesWithReferences);
            }
        }
    
        /// <summary>
        /// Precondition: each entity has a non-null CoreFluidId.
        /// </summary>
        internal static void ValidateCoreFluidExistence(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            if (entities.Any())
            {
                var coreFluidIdsInEntities = from e in entities
                                            select e.CoreFluidId.Value;
                var distinctCoreFluidIds = coreFluidIdsInEntities.Distinct();
    
                // CoreFluidId is checked against SharedNameBaseSet, not against a CoreFluid set.
                var existingCoreFluidIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctCoreFluidIds);
                foreach (var entity in entities)
                {
                    if (!existingCoreFluidIds.Contains(entity.CoreFluidId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreRecoveryOperation", "CoreFluidId")));
                    }
                }
            }
        }
        /// <summary>
        /// This is the same filter pattern, for ShowTypeId on CoreRecoveryOperation.
        /// </summary>
        internal static void ValidateReferenceShowTypeId(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            var validatableEntitiesWithReferences =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.ShowType.IsNull() && e.ShowTypeId.IsNotNull() && e.ShowTypeId > 0 &&
                             e.ChangeTracker.OriginalValues.ContainsKey("ShowTypeId"))
                select e;
    
            if (!context.Context.UnitTestMode)
            {
                ValidateShowTypeExistence(context, validatableEntitiesWithReferences);
            }
        }
    
        /// <summary>
        /// Precondition: each entity has a non-null ShowTypeId. Unknown Ids are reported against
        /// CoreRecoveryOperation.ShowTypeId.
        /// </summary>
        internal static void ValidateShowTypeExistence(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            if (entities.Any())
            {
                var showTypeIdsInEntities = from e in entities
                                            select e.ShowTypeId.Value;
                var distinctShowTypeIds = showTypeIdsInEntities.Distinct();
    
                var existingShowTypeIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctShowTypeIds);
                foreach (var entity in entities)
                {
                    if (!existingShowTypeIds.Contains(entity.ShowTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "CoreRecoveryOperation", "ShowTypeId")));
                    }
                }
            }
        }
    
        /// <summary>
        /// CoreRecoveryOperation has a single parent, Borehole.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            ValidateParentBorehole(context, entities);
        }
        
        /// <summary>
        /// Stage one reports operations with no Borehole object and a BoreholeId of zero or less.
        /// Stage two, outside unit test mode, confirms the remaining BoreholeIds exist in the
        /// database.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entities)
        {
            var entitiesWithoutValidParents =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0)
                select e;
        
            foreach (var entity in entitiesWithoutValidParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "CoreRecoveryOperation")));
            }
        
            // The MissingParentException reports from stage one are made even in unit test mode.
            // Only the database stage below is skipped.
            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParentReferences =
                    from e in
                        entities.Where(e => e.IsEntityValid).Where(
                            e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted)
                    select e;
        
                ValidateBoreholeExistence(context, entitiesWithParentReferences);
            }
        }
    
        /// <summary>
        /// Precondition: no entity passed in has a loaded Borehole object, so BoreholeId is the
        /// only link compared.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<CoreRecoveryOperation> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIdsInChildEntities = from e in entitiesWithParents
                                            select e.BoreholeId;
                var distinctParentIdsInChildEntities = parentIdsInChildEntities.Distinct().ToList();
    
                // Borehole Ids are looked up in BoreholeSet, and only the Ids found come back.
                var existingParentIdsInDatabase = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(distinctParentIdsInChildEntities);
                foreach (var entity in entitiesWithParents)
                {
                    if (!existingParentIdsInDatabase.Contains(entity.BoreholeId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                         Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "CoreRecoveryOperation")));
                    }
                }
            }
        }
        /// <summary>
        /// CoreSampleAnalysis has a parent check and natural-key uniqueness, but no reference-Id
        /// stage.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreSampleAnalysis> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<CoreSampleAnalysis>(context, entities);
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
        /// CoreSampleAnalysis has a single parent, CoreAnalysis.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CoreSampleAnalysis> entities)
        {
            ValidateParentCoreAnalysis(context, entities);
        }
        
        /// <summary>
        /// This is the same two-stage parent check. A CoreAnalysisId of zero or less with no loaded
        /// object is reported at once, and set Ids are checked against the database outside unit
        /// test mode.
        /// </summary>
        internal static void ValidateParentCoreAnalysis(KingdomContextWrapped context, IEnumerable<CoreSampleAnalysis> entities)
        {
            var entitiesWithoutValidParents =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.CoreAnalysis == null && e.ChangeTracker.State != ObjectState.Deleted && e.CoreAnalysisId <= 0)
                select e;
        
            foreach (var entity in entitiesWithoutValidParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                                                        Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreAnalysis", "CoreSampleAnalysis")));
            }
        
            // Deleted entities and entities with a loaded CoreAnalysis are excluded again here,
            // since this query is evaluated separately from the one above.
            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParentReferences =
                    from e in
                        entities.Where(e => e.IsEntityValid).Where(
                            e => e.CoreAnalysis == null && e.ChangeTracker.State != ObjectState.Deleted)
                    select e;
        
                ValidateCoreAnalysisExistence(context, entitiesWithParentReferences);
            }
        }
    
        /// <summary>
        /// Precondition: no entity passed in has a loaded CoreAnalysis object.
        /// </summary>
        internal static void ValidateCoreAnalysisExistence(KingdomContextWrapped context, IEnumerable<CoreSampleAnalysis> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIdsInChildEntities = from e in entitiesWithParents
                                            select e.CoreAnalysisId;
                var distinctParentIdsInChildEntities = parentIdsInChildEntities.Distinct().ToList();
    
                // Parent Ids are looked up in CoreAnalysisSet, in one batch for all distinct Ids.
                var existingParentIdsInDatabase = context.CoreAnalysisSet.LoadDatabaseIdsFromGivenIds(distinctParentIdsInChildEntities);
                foreach (var entity in entitiesWithParents)
                {
                    if (!existingParentIdsInDatabase.Contains(entity.CoreAnalysisId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                                         Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "CoreAnalysis", "CoreSampleAnalysis")));
                    }
                }
            }
        }
        /// <summary>
        /// CoreSampleDescription runs all four stages: parent, reference Ids, natural-key
        /// uniqueness, then the per-entity integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness<CoreSampleDescription>(context, entities);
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
        /// Checks the ShowTypeId reference, then the LithologyTypeId reference, each with its own
        /// filter and, outside unit test mode, its own lookup.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            ValidateReferenceShowTypeId(context, entities);
            ValidateReferenceLithologyTypeId(context, entities);
        }
        /// <summary>
        /// This is the same filter as the CoreRecoveryOperation overload, applied to
        /// CoreSampleDescription. Only a positive, changed ShowTypeId with no loaded ShowType
        /// object is checked.
        /// </summary>
        internal static void ValidateReferenceShowTypeId(KingdomContextWrapped context, IEnumerable<CoreSampleDescription> entities)
        {
            var validatableEntitiesWithReferences =
                from e in
                    entities.Where(e => e.IsEntityValid).Where(
                        e => e.ShowType.IsNull() && e.ShowTypeId.IsNotNull() && e.ShowTypeId > 0 &&
                             e.ChangeTracker.OriginalValues.ContainsKey("ShowTypeId"))
                select e;
    
            // The database check is skipped in unit test mode, so the filtered query is never
            // enumerated.
            if (!context.Context.UnitTestMode)
            {
                ValidateShowTypeExistence(context, validatableEntitiesWithReferences);
            }
        }
    }
    
}
