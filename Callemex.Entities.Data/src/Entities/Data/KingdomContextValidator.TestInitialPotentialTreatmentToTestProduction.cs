/*
 * Checks batches of test-related entities before they are saved, with one group of static
 * overloads for each entity type. For each type, ValidateSet runs the parent check first. For
 * TestInitialPotentialTreatment and TestProduction it then runs the reference-id check. After that
 * come ValidateNaturalKeyUniqueness and a per-entity VerifyDatabaseIntegrityAuto call. Parent and
 * reference checks first flag ids that cannot be valid; outside UnitTestMode they then load the
 * distinct ids from the database in one call per set and flag entities whose ids were not
 * returned. Every problem is reported by passing the entity and an exception to
 * ValidationErrorHandler.
 */
namespace Callemex.Entities.Data {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Data;
    using System.Data;
    using System.Data.Entity;
    using Callemex.Entities;
    using Callemex.Entities.Data.Properties;
    using Callemex.Data.Objects;

    internal static partial class KingdomContextValidator {

        #region TestInitialPotentialPerforation

        #region ValidateSet

        /// <summary>
        /// Runs up to three parent checks on perforations: a local check for an unusable parent id,
        /// then, only outside UnitTestMode, a database existence check and a check that Modified
        /// rows keep their parent id.
        /// </summary>
        internal static void ValidateParentTestInitialPotential(KingdomContextWrapped context, IEnumerable<TestInitialPotentialPerforation> entities) {
            // Flags rows with no parent object and no usable key. For example, a new perforation
            // with TestInitialPotential null and TestInitialPotentialId 0 is reported here.
            // Deleted rows are never checked, and a row with a loaded TestInitialPotential passes
            // whatever its id.
            foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestInitialPotential == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && (e.TestInitialPotentialId <= 0)))) {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestInitialPotential", "TestInitialPotentialPerforation")));
            }

            // Both remaining steps need the database or tracked originals, so unit-test runs stop
            // after the local check above.
            if (!context.Context.UnitTestMode) {
                // This query is deferred, so its filters, IsEntityValid included, run again each
                // time the existence method enumerates it. It does not exclude ids <= 0, so rows
                // reported in the first loop are also looked up if they are still IsEntityValid.
                var entitiesWithPossibleMissingParent = entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestInitialPotential == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted));

                ValidateTestInitialPotentialExistence(context, entitiesWithPossibleMissingParent);

                // Only Modified rows are passed. Each gets its current TestInitialPotentialId, the
                // property and parent names for the message, and the handler it reports through.
                foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)) {
                entity.ParentIdCanNotBeModified(entity.TestInitialPotentialId, "TestInitialPotentialId", "TestInitialPotential", ValidationErrorHandler);
                }
            }
        }
        #endregion

        #region ValidateParentExistence

        /// <summary>
        /// Checks that every distinct parent id among the given rows exists in the
        /// TestInitialPotential table, using one batched lookup.
        /// </summary>
        internal static void ValidateTestInitialPotentialExistence(KingdomContextWrapped context, IEnumerable<TestInitialPotentialPerforation> entitiesWithParents) {
            // An empty set returns here without a database call.
            if (entitiesWithParents.Any()) {
                // Distinct keeps the lookup to one entry per parent. For example, rows with ids 5,
                // 5 and 9 send [5, 9]; if the database returns only 5, the two rows with 5 pass
                // and the row with 9 is reported.
                var parentIdsInPerforation = entitiesWithParents.Select(e => (e.TestInitialPotentialId)).Distinct().ToList();
                var parentIdsInDatabase = context.TestInitialPotentialSet.LoadDatabaseIdsFromGivenIds(parentIdsInPerforation);

                foreach (var entity in entitiesWithParents) {
                    // Each row is checked on its own, so every row that shares a missing parent
                    // gets its own MissingParentException.
                    if (!parentIdsInDatabase.Contains(entity.TestInitialPotentialId)) {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestInitialPotential", "TestInitialPotentialPerforation")));
                    }
                }
            }
        }
        #endregion

        #endregion

        #region TestInitialPotentialTreatment

        #region ValidateSet

        /// <summary>
        /// Validates treatment rows in a fixed order: parent, reference ids, natural-key
        /// uniqueness, then the per-row integrity check. Each step reports through
        /// ValidationErrorHandler, so later steps still run after earlier ones report problems.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            #region ValidateParentId
            ValidateParentIdWhenParentIsNull(context, entities);
            #endregion

            #region ValidateReferenceId
            ValidateReferenceId(context, entities);
            #endregion

            #region ValidateNaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<TestInitialPotentialTreatment>(context, entities);
            #endregion

            // The try sits inside the loop, so an exception from one row's integrity check is
            // reported against that row and the remaining rows are still verified.
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto( context, entity);
                }
                catch (Exception exception) {
                    ValidationErrorHandler(entity, exception);
                }
            }
        }
        #endregion

        #region ValidateReferenceId

        /// <summary>
        /// Groups every reference-id check for treatments; ProppantTypeId is currently the only
        /// one.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            ValidateReferenceProppantTypeId(context, entities);
        }

        internal static void ValidateReferenceProppantTypeId(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            // Selects rows whose proppant type has to be looked up. The navigation must be unset,
            // ProppantTypeId must be non-null and above zero, and OriginalValues must hold a
            // "ProppantTypeId" entry. A null or non-positive id is not checked here at all. The
            // query is deferred, so in UnitTestMode it is never evaluated.
            var entitiesWithPossibleMissingIds = entities.Where(e => (e.IsEntityValid)).Where(e => (e.ProppantType == null && (e.ProppantTypeId != null && e.ProppantTypeId > 0)) && (e.ChangeTracker.OriginalValues.ContainsKey("ProppantTypeId")));

            if (!context.Context.UnitTestMode) {
                ValidateProppantTypeExistence(context, entitiesWithPossibleMissingIds);
            }
        }

        /// <summary>
        /// Batch-checks that each selected ProppantTypeId exists, reading ids from
        /// SharedNameBaseSet rather than a set specific to proppant types.
        /// </summary>
        internal static void ValidateProppantTypeExistence(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            if (entities.Any()) {
                // Value cannot throw here, because the caller's filter admitted only non-null ids.
                // The distinct sequence is passed on unmaterialised.
                var idsInEntities = entities.Select(e => e.ProppantTypeId.Value).Distinct();
                var idsInDatabase = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(idsInEntities);

                foreach (var entity in entities) {
                    // A missing id is reported as InvalidDataException naming the entity type and
                    // property, and is formatted with CurrentCulture rather than CurrentUICulture.
                    if (!idsInDatabase.Contains(entity.ProppantTypeId.Value)) {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "TestInitialPotentialTreatment", "ProppantTypeId")));
                    }
                }
            }
        }
        #endregion

        #region ValidateParentId

        /// <summary>
        /// Entry point for parent-id checks on treatments. TestInitialPotential is the only parent
        /// checked.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            ValidateParentTestInitialPotential(context, entities);
        }

        /// <summary>
        /// Applies the same three-stage parent rules as the perforation overload, with
        /// TestInitialPotentialTreatment as the child name in messages.
        /// </summary>
        internal static void ValidateParentTestInitialPotential(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            // A new treatment with TestInitialPotentialId 0 and no TestInitialPotential object is
            // reported here. Deleted rows are skipped.
            foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestInitialPotential == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && (e.TestInitialPotentialId <= 0)))) {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestInitialPotential", "TestInitialPotentialTreatment")));
            }

            if (!context.Context.UnitTestMode) {
                // Deferred like the perforation query. Ids <= 0 are not excluded, so they reach
                // the database lookup too if their rows are still IsEntityValid.
                var entitiesWithPossibleMissingParent = entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestInitialPotential == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted));

                ValidateTestInitialPotentialExistence(context, entitiesWithPossibleMissingParent);

                // Modified treatment rows must keep the TestInitialPotentialId they were tracked
                // with; ParentIdCanNotBeModified reports a change through the handler.
                foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)) {
                entity.ParentIdCanNotBeModified(entity.TestInitialPotentialId, "TestInitialPotentialId", "TestInitialPotential", ValidationErrorHandler);
                }
            }
        }
        #endregion

        #region ValidateParentExistence

        /// <summary>
        /// Looks up the distinct TestInitialPotentialId values of treatment rows in one call and
        /// reports each row whose id is not returned.
        /// </summary>
        internal static void ValidateTestInitialPotentialExistence(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var parentIdsInPerforation = entitiesWithParents.Select(e => (e.TestInitialPotentialId)).Distinct().ToList();
                var parentIdsInDatabase = context.TestInitialPotentialSet.LoadDatabaseIdsFromGivenIds(parentIdsInPerforation);

                foreach (var entity in entitiesWithParents) {
                    if (!parentIdsInDatabase.Contains(entity.TestInitialPotentialId)) {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestInitialPotential", "TestInitialPotentialTreatment")));
                    }
                }
            }
        }
        #endregion

        #endregion

        #region TestMaterialsToSurface

        #region ValidateSet

        /// <summary>
        /// Validates surface-material rows: parent, natural-key uniqueness, then the per-row
        /// integrity check. This type has no reference-id step.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestMaterialsToSurface> entities) {
            #region ValidateParentId
            ValidateParentIdWhenParentIsNull(context, entities);
            #endregion

            #region ValidateNaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<TestMaterialsToSurface>(context, entities);
            #endregion

            // Per-row try/catch, so one failing integrity check does not stop the rest of the set.
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto( context, entity);
                }
                catch (Exception exception) {
                    ValidationErrorHandler(entity, exception);
                }
            }
        }
        #endregion

        #region ValidateParentId

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestMaterialsToSurface> entities) {
            ValidateParentTestFormation(context, entities);
        }

        /// <summary>
        /// Applies the parent rules for TestMaterialsToSurface, whose parent is TestFormation: the
        /// local id check, then, outside UnitTestMode, existence and unchanged-id checks.
        /// </summary>
        internal static void ValidateParentTestFormation(KingdomContextWrapped context, IEnumerable<TestMaterialsToSurface> entities) {
            // Rows with a loaded TestFormation pass; otherwise, a TestFormationId of 0 or below on
            // a non-deleted row is reported.
            foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestFormation == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && (e.TestFormationId <= 0)))) {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestFormation", "TestMaterialsToSurface")));
            }

            if (!context.Context.UnitTestMode) {
                var entitiesWithPossibleMissingParent = entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestFormation == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted));

                ValidateTestFormationExistence(context, entitiesWithPossibleMissingParent);

                // Modified rows must keep their TestFormationId.
                foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)) {
                entity.ParentIdCanNotBeModified(entity.TestFormationId, "TestFormationId", "TestFormation", ValidationErrorHandler);
                }
            }
        }
        #endregion

        #region ValidateParentExistence

        /// <summary>
        /// Batch-checks TestFormationId values of surface-material rows against TestFormationSet;
        /// an empty input makes no database call.
        /// </summary>
        internal static void ValidateTestFormationExistence(KingdomContextWrapped context, IEnumerable<TestMaterialsToSurface> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var parentIdsInPerforation = entitiesWithParents.Select(e => (e.TestFormationId)).Distinct().ToList();
                var parentIdsInDatabase = context.TestFormationSet.LoadDatabaseIdsFromGivenIds(parentIdsInPerforation);

                foreach (var entity in entitiesWithParents) {
                    if (!parentIdsInDatabase.Contains(entity.TestFormationId)) {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestFormation", "TestMaterialsToSurface")));
                    }
                }
            }
        }
        #endregion

        #endregion

        #region TestMonthlyProduction

        #region ValidateSet

        /// <summary>
        /// Validates monthly production rows. Unlike the other ValidateSet overloads, it runs the
        /// integrity check only for some rows.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestMonthlyProduction> entities) {
            #region ValidateParentId
            ValidateParentIdWhenParentIsNull(context, entities);
            #endregion

            #region ValidateNaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<TestMonthlyProduction>(context, entities);
            #endregion

            foreach (var entity in entities) {
                try {
                    // Only Added or Modified rows reach VerifyDatabaseIntegrityAuto. Deleted and
                    // unchanged rows skip it, but they have still gone through the parent and
                    // uniqueness steps above.
                    if (entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added || entity.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified) {
                        VerifyDatabaseIntegrityAuto( context, entity);
                    }
                }
                catch (Exception exception) {
                    ValidationErrorHandler(entity, exception);
                }
            }
        }
        #endregion

        #region ValidateParentId

        /// <summary>
        /// Entry point for parent checks on monthly production rows. ProductionTestHeader is the
        /// only parent.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestMonthlyProduction> entities) {
            ValidateParentProductionTestHeader(context, entities);
        }

        /// <summary>
        /// Applies the parent rules with ProductionTestHeader as parent. Non-deleted rows lacking
        /// both the object and a positive ProductionTestHeaderId are reported first; the database
        /// and modification checks run only outside UnitTestMode.
        /// </summary>
        internal static void ValidateParentProductionTestHeader(KingdomContextWrapped context, IEnumerable<TestMonthlyProduction> entities) {
            foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => (e.ProductionTestHeader == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && (e.ProductionTestHeaderId <= 0)))) {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ProductionTestHeader", "TestMonthlyProduction")));
            }

            if (!context.Context.UnitTestMode) {
                // The deferred query is enumerated several times by the existence check,
                // re-applying these filters each time.
                var entitiesWithPossibleMissingParent = entities.Where(e => (e.IsEntityValid)).Where(e => (e.ProductionTestHeader == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted));

                ValidateProductionTestHeaderExistence(context, entitiesWithPossibleMissingParent);

                // A Modified row whose ProductionTestHeaderId was changed is reported through
                // ParentIdCanNotBeModified.
                foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)) {
                entity.ParentIdCanNotBeModified(entity.ProductionTestHeaderId, "ProductionTestHeaderId", "ProductionTestHeader", ValidationErrorHandler);
                }
            }
        }
        #endregion

        #region ValidateParentExistence

        /// <summary>
        /// One ProductionTestHeaderSet lookup covers all distinct header ids; for example, rows
        /// with ids 3, 3 and 4 query [3, 4].
        /// </summary>
        internal static void ValidateProductionTestHeaderExistence(KingdomContextWrapped context, IEnumerable<TestMonthlyProduction> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var parentIdsInPerforation = entitiesWithParents.Select(e => (e.ProductionTestHeaderId)).Distinct().ToList();
                var parentIdsInDatabase = context.ProductionTestHeaderSet.LoadDatabaseIdsFromGivenIds(parentIdsInPerforation);

                foreach (var entity in entitiesWithParents) {
                    if (!parentIdsInDatabase.Contains(entity.ProductionTestHeaderId)) {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ProductionTestHeader", "TestMonthlyProduction")));
                    }
                }
            }
        }
        #endregion

        #endregion

        #region TestPipeRecovery

        #region ValidateSet

        /// <summary>
        /// Validates pipe-recovery rows: parent, natural-key uniqueness, then a per-row integrity
        /// check with errors caught per row.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestPipeRecovery> entities) {
            #region ValidateParentId
            ValidateParentIdWhenParentIsNull(context, entities);
            #endregion

            #region ValidateNaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<TestPipeRecovery>(context, entities);
            #endregion

            // Each row's integrity exception is reported against that row, and the loop continues.
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto( context, entity);
                }
                catch (Exception exception) {
                    ValidationErrorHandler(entity, exception);
                }
            }
        }
        #endregion

        #region ValidateParentId

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestPipeRecovery> entities) {
            ValidateParentTestFormation(context, entities);
        }

        /// <summary>
        /// Applies the same TestFormation parent rules as for surface materials, with
        /// TestPipeRecovery as the child name in messages.
        /// </summary>
        internal static void ValidateParentTestFormation(KingdomContextWrapped context, IEnumerable<TestPipeRecovery> entities) {
            // A non-deleted row with no TestFormation object and TestFormationId 0 or below is
            // reported without a database call.
            foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestFormation == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && (e.TestFormationId <= 0)))) {
                ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestFormation", "TestPipeRecovery")));
            }

            if (!context.Context.UnitTestMode) {
                var entitiesWithPossibleMissingParent = entities.Where(e => (e.IsEntityValid)).Where(e => (e.TestFormation == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted));

                ValidateTestFormationExistence(context, entitiesWithPossibleMissingParent);

                // Modified rows must not change TestFormationId.
                foreach (var entity in entities.Where(e => (e.IsEntityValid)).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified)) {
                entity.ParentIdCanNotBeModified(entity.TestFormationId, "TestFormationId", "TestFormation", ValidationErrorHandler);
                }
            }
        }
        #endregion

        #region ValidateParentExistence

        /// <summary>
        /// Looks up the distinct TestFormationId values in TestFormationSet and reports each
        /// pipe-recovery row whose id is absent.
        /// </summary>
        internal static void ValidateTestFormationExistence(KingdomContextWrapped context, IEnumerable<TestPipeRecovery> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var parentIdsInPerforation = entitiesWithParents.Select(e => (e.TestFormationId)).Distinct().ToList();
                var parentIdsInDatabase = context.TestFormationSet.LoadDatabaseIdsFromGivenIds(parentIdsInPerforation);

                foreach (var entity in entitiesWithParents) {
                    if (!parentIdsInDatabase.Contains(entity.TestFormationId)) {
                        ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestFormation", "TestPipeRecovery")));
                    }
                }
            }
        }
        #endregion

        #endregion

        #region TestProduction

        #region ValidateSet

        /// <summary>
        /// Validates TestProduction rows: parent, reference ids, natural-key uniqueness, then a
        /// per-row integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestProduction> entities) {
            #region ValidateParentId
            ValidateParentIdWhenParentIsNull(context, entities);
            #endregion

            #region ValidateReferenceId
            ValidateReferenceId(context, entities);
            #endregion

            #region ValidateNaturalKeyUniqueness
            ValidateNaturalKeyUniqueness<TestProduction>(context, entities);
            #endregion

            // The try/catch is per row, so each row's integrity failure is reported separately.
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto( context, entity);
                }
                catch (Exception exception) {
                    ValidationErrorHandler(entity, exception);
                }
            }
        }
        #endregion

        #region ValidateReferenceId

        /// <summary>
        /// Groups the reference checks for TestProduction; ProductionTypeId is the only one.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<TestProduction> entities) {
            ValidateReferenceProductionTypeId(context, entities);
        }

        internal static void ValidateReferenceProductionTypeId(KingdomContextWrapped context, IEnumerable<TestProduction> entities) {
            // Selects rows whose navigation is unset, whose ProductionTypeId is non-null and above
            // zero, and whose OriginalValues hold "ProductionTypeId". Rows with no production type
            // id are not checked.
            var entitiesWithPossibleMissingIds = entities.Where(e => (e.IsEntityValid)).Where(e => (e.ProductionType == null && (e.ProductionTypeId != null && e.ProductionTypeId > 0)) && (e.ChangeTracker.OriginalValues.ContainsKey("ProductionTypeId")));

            if (!context.Context.UnitTestMode) {
                ValidateProductionTypeExistence(context, entitiesWithPossibleMissingIds);
            }
        }

        /// <summary>
        /// Batch-checks the selected ProductionTypeId values against SharedNameBaseSet and reports
        /// a missing id as InvalidDataException naming TestProduction and ProductionTypeId.
        /// </summary>
        internal static void ValidateProductionTypeExistence(KingdomContextWrapped context, IEnumerable<TestProduction> entities) {
            if (entities.Any()) {
                // Value cannot throw, because the filter guarantees a non-null id.
                var idsInEntities = entities.Select(e => e.ProductionTypeId.Value).Distinct();
                var idsInDatabase = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(idsInEntities);

                foreach (var entity in entities) {
                    if (!idsInDatabase.Contains(entity.ProductionTypeId.Value)) {
                        ValidationErrorHandler(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "TestProduction", "ProductionTypeId")));
                    }
                }
            }
        }
        #endregion

        #region ValidateParentId

        /// <summary>
        /// Passes TestProduction rows to the ValidateParentProductionTestHeader overload for that
        /// type; ProductionTestHeader is the only parent checked.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestProduction> entities) {
            ValidateParentProductionTestHeader(context, entities);
        }
        #endregion

        #endregion

    }
}
