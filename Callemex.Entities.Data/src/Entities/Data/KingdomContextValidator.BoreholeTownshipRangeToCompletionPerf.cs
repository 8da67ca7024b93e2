/*
 * Checks pending entity changes one entity type at a time and reports each problem to
 * ValidationErrorHandler against the offending entity, so a single pass can collect many errors.
 * Each ValidateSet overload is the entry point for one type. Types that hang off a borehole first
 * get a parent check, which flags entities with no parent ID and, outside unit-test mode, checks
 * parent IDs against the database in one LoadDatabaseIdsFromGivenIds call. After that come
 * reference-ID and/or natural-key checks, and then VerifyDatabaseIntegrityAuto runs for each
 * entity, with any exception reported against that entity. The lookup types from CasingConnection
 * to CompanyName get only the integrity check, while CompletionPerf hangs off CompletionHeader
 * through BHECompGenId and verifies only added or modified entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Exceptions;

namespace Callemex.Entities.Data {

    internal static partial class KingdomContextValidator {
    
        #region Validation Methods

        // BoreholeTexas

        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeTexas> entitiesWithParents) {

            // If there are no entities the method does nothing and makes no database call.
            if (entitiesWithParents.Any()) {
                // Distinct collapses duplicate IDs so each borehole is asked for once: BoreholeIds
                // 5, 5 and 9 become the list [5, 9].
                var boreholeIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                // The returned collection is used as the set of IDs that exist, and the membership
                // test below reports any entity whose ID is absent from it.
                var missingDatabaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(boreholeIds);

                // The input is a deferred query, so this loop enumerates it again and re-runs its
                // filter.
                foreach (var entity in entitiesWithParents) {
                    // Continuing the example, if only 5 comes back, both entities with ID 5 pass
                    // and the one with ID 9 is reported.
                    if (!missingDatabaseIds.Contains(entity.BoreholeId)) {
                        // The message comes from the MissingParentEntity resource with parent and
                        // child type names in the current UI culture, and it is handed to the
                        // handler rather than thrown, so the loop goes on.
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BoreholeTexas")));
                    }
                }
            }
        }

        // BoreholeTownshipRange

        internal static void ValidateSet (KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entities) {
            // A parent or uniqueness error does not stop the integrity loop below, which does not
            // filter on IsEntityValid, so every entity still reaches VerifyDatabaseIntegrityAuto.
            ValidateParentIdWhenParentIsNull(context, entities);
            // Natural-key uniqueness is checked across the whole set, not per entity.
            ValidateNaturalKeyUniqueness<BoreholeTownshipRange>(context, entities);
            foreach (var entity in entities) {
                // Each entity gets its own try block, so an exception for one is recorded against
                // it and the remaining entities are still verified.
                try {
                    VerifyDatabaseIntegrityAuto(context, entity);
                } catch (Exception ex) {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Borehole is the only parent checked for BoreholeTownshipRange, so this forwards straight
        /// to that check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entities) {
            ValidateParentBorehole(context, entities);
        }


        /// <summary>
        /// Works in two passes: the first reports changed entities that have neither a Borehole
        /// object nor a BoreholeId above zero, and the second, skipped in unit-test mode, looks up
        /// the BoreholeId of unattached changed entities in the database.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entities)
        {
            // borehole must exist in database or have a parent set on it.
            var entitiesWithoutParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged &&
                    !(e.BoreholeId > 0));

            // Example: an Added entity with Borehole null and BoreholeId 0 is reported here, while
            // one with BoreholeId 7 passes and is left to the database lookup. Unchanged entities
            // are never reported by either pass.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BoreholeTownshipRange")));
            }

            // if in unit testing, bypass the following check, because the tests that excontext wrongly
            // register borehole objects to updated states
            if (!context.Context.UnitTestMode)
            {
                // Unlike the first query, this one also keeps entities whose BoreholeId is not
                // above zero. Because it is deferred, IsEntityValid is read after the first pass
                // has reported, so whether an entity reported above is checked again depends on
                // what the handler does to that flag.
                var entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged);
                // An entity with a Borehole object attached never reaches the lookup, because the
                // filter requires Borehole to be null.
                ValidateBoreholeExistence(context, entitiesWithParents);

            }


        }

        /// <summary>
        /// Same batched existence lookup as the BoreholeTexas overload, with BoreholeTownshipRange
        /// named in the message.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entitiesWithParents) {

            if (entitiesWithParents.Any()) {
                // ToList fixes the distinct IDs in a list before they are passed to the lookup.
                var boreholeIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var missingDatabaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(boreholeIds);

                foreach (var entity in entitiesWithParents) {
                    if (!missingDatabaseIds.Contains(entity.BoreholeId)) {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BoreholeTownshipRange")));
                    }
                }
            }
        }


        // BottomLocationEvent

        internal static void ValidateSet (KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entities) {
            // Same sequence as BoreholeTownshipRange: parent check, natural-key uniqueness, then
            // per-entity integrity with exceptions reported against the entity.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<BottomLocationEvent>(context, entities);
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto(context, entity);
                } catch (Exception ex) {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Borehole is the only parent checked for BottomLocationEvent.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entities) {
            ValidateParentBorehole(context, entities);
        }


        /// <summary>
        /// Same two-pass borehole check as for BoreholeTownshipRange, with BottomLocationEvent
        /// named in the messages.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entities)
        {
            // borehole must exist in database or have a parent set on it.
            var entitiesWithoutParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged &&
                    !(e.BoreholeId > 0));

            // Reports changed entities with no Borehole object and no positive BoreholeId.
            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BottomLocationEvent")));
            }

            // if in unit testing, bypass the following check, because the tests that exContext wrongly
            // register borehole objects to updated states
            if (!context.Context.UnitTestMode)
            {
                // Deferred like its BoreholeTownshipRange counterpart, so IsEntityValid is read
                // after the first pass.
                var entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged);
                ValidateBoreholeExistence(context, entitiesWithParents);

            }


        }

        /// <summary>
        /// Reports entities whose BoreholeId is not among the IDs returned from BoreholeSet.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entitiesWithParents) {

            if (entitiesWithParents.Any()) {
                var boreholeIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var missingDatabaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(boreholeIds);

                foreach (var entity in entitiesWithParents) {
                    if (!missingDatabaseIds.Contains(entity.BoreholeId)) {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BottomLocationEvent")));
                    }
                }
            }
        }


        // CasingConnection

        /// <summary>
        /// CasingConnection Validation Method
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CasingConnection> entities)
        {
            // CasingConnection gets only the per-entity integrity check, with no parent, reference
            // or uniqueness step.
            foreach (var entity in entities)
            {
                try
                {
                    // An exception here is caught below and recorded against this entity, so the
                    // loop continues.
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        // CasingGrade

        /// <summary>
        /// CasingGrade Validation Method
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CasingGrade> entities)
        {
            // CasingGrade, like CasingConnection, is checked only for database integrity, one
            // entity at a time.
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

        // CasingType

        /// <summary>
        /// CasingType Validation Method
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CasingType> entities)
        {
            // CasingType gets the same single integrity step with errors collected per entity.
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

        // ChloridesChange

        /// <summary>
        /// ChloridesChange Validation Method
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ChloridesChange> entities)
        {
            // ChloridesChange gets the same single integrity step.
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

        // ChromaAnalysis

        /// <summary>
        /// ChromaAnalysis Validation Method
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ChromaAnalysis> entities)
        {
            // ChromaAnalysis gets the same single integrity step.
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

        // CompanyName

        /// <summary>
        /// CompanyName Validation Method
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<CompanyName> entities)
        {
            // CompanyName gets the same single integrity step.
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


        // CompletionHeader

        internal static void ValidateSet (KingdomContextWrapped context, IEnumerable<CompletionHeader> entities) {
            // CompletionHeader follows the borehole-child sequence: parent check, natural-key
            // uniqueness, then per-entity integrity.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<CompletionHeader>(context, entities);
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto(context, entity);
                } catch (Exception ex) {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// Borehole is the only parent checked for CompletionHeader.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompletionHeader> entities) {
            ValidateParentBorehole(context, entities);
        }


        /// <summary>
        /// Same two-pass borehole check as above, with CompletionHeader named in the messages.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<CompletionHeader> entities)
        {
            // borehole must exist in database or have a parent set on it.
            var entitiesWithoutParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged &&
                    !(e.BoreholeId > 0));

            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "CompletionHeader")));
            }

            // if in unit testing, bypass the following check, because the tests that exContext wrongly
            // register borehole objects to updated states
            if (!context.Context.UnitTestMode)
            {
                // Outside unit-test mode, every unattached changed entity goes to the database
                // lookup, whatever its BoreholeId.
                var entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged);
                ValidateBoreholeExistence(context, entitiesWithParents);

            }


        }

        /// <summary>
        /// One lookup covers all distinct BoreholeIds, and entities whose ID is not returned are
        /// reported.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<CompletionHeader> entitiesWithParents) {

            if (entitiesWithParents.Any()) {
                var boreholeIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var missingDatabaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(boreholeIds);

                foreach (var entity in entitiesWithParents) {
                    if (!missingDatabaseIds.Contains(entity.BoreholeId)) {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "CompletionHeader")));
                    }
                }
            }
        }


        // CompletionPacker

        internal static void ValidateSet (KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            // CompletionPacker checks reference IDs in place of natural-key uniqueness, after the
            // parent check and before the integrity loop.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            foreach (var entity in entities) {
                try {
                    VerifyDatabaseIntegrityAuto(context, entity);
                } catch (Exception ex) {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// The PackerId and CompanyId checks run independently, so one entity can collect an error
        /// from each.
        /// </summary>
        internal static void ValidateReferenceId (KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            ValidateReferencePackerTypeId(context, entities);
            ValidateReferenceCompanyNameId(context, entities);
        }

        internal static void ValidateReferencePackerTypeId (KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            // An entity qualifies only when it is valid, has no PackerType object, has a PackerId
            // above zero, and its change tracker holds an original value under the key PackerId. A
            // PackerId that is null, 0 or negative is not checked here.
            IEnumerable<CompletionPacker> entitiesWithChangedReferenceId = entities
                .Where (e => e.IsEntityValid)
                .Where (e => e.PackerType.IsNull() && e.PackerId.IsNotNull() && e.PackerId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("PackerId"));
            // if in unit testing, bypass the following check, because the tests that modify context wrongly register reference objects to updated states
            if (!context.Context.UnitTestMode) {
                // In unit-test mode the query is never enumerated, so no lookup is made.
                ValidatePackerTypeExistence(context, entitiesWithChangedReferenceId);
            }
        }

        internal static void ValidatePackerTypeExistence (KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            if (entities.Any()) {
                // For entities coming from ValidateReferencePackerTypeId the filter already
                // required a non-null PackerId, so reading Value does not throw.
                var referenceIds = entities.Select (e => e.PackerId.Value).Distinct ();
                // Packer type IDs are looked up in SharedNameBaseSet, and company IDs below are
                // looked up in the same set.
                var loadedDatabaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds (referenceIds);
                foreach (var entity in entities) {
                    if (!loadedDatabaseIds.Contains(entity.PackerId.Value)) {
                        // A bad reference is reported as an InvalidDataException built from
                        // ReferenceIdInvalid with the entity and property names, formatted with
                        // the current culture rather than the UI culture used for parent messages.
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "CompletionPacker", "PackerId")));
                    }
                }
            }
        }

        internal static void ValidateReferenceCompanyNameId (KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            // Same filter as for PackerId, applied to CompanyName, CompanyId and the original
            // value recorded under CompanyId.
            IEnumerable<CompletionPacker> entitiesWithChangedReferenceId = entities
                .Where (e => e.IsEntityValid)
                .Where (e => e.CompanyName.IsNull() && e.CompanyId.IsNotNull() && e.CompanyId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CompanyId"));
            // if in unit testing, bypass the following check, because the tests that modify context wrongly register reference objects to updated states
            if (!context.Context.UnitTestMode) {
                ValidateCompanyNameExistence(context, entitiesWithChangedReferenceId);
            }
        }

        /// <summary>
        /// Example: CompanyIds 4, 4 and 8 are looked up as 4 and 8, and if only 8 comes back, both
        /// entities with 4 are reported.
        /// </summary>
        internal static void ValidateCompanyNameExistence (KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            if (entities.Any()) {
                var referenceIds = entities.Select (e => e.CompanyId.Value).Distinct ();
                var loadedDatabaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds (referenceIds);
                foreach (var entity in entities) {
                    if (!loadedDatabaseIds.Contains(entity.CompanyId.Value)) {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "CompletionPacker", "CompanyId")));
                    }
                }
            }
        }


        /// <summary>
        /// Borehole is the only parent checked for CompletionPacker.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompletionPacker> entities) {
            ValidateParentBorehole(context, entities);
        }


        /// <summary>
        /// Same two-pass borehole check as above, with CompletionPacker named in the messages.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<CompletionPacker> entities)
        {
            // borehole must exist in database or have a parent set on it.
            var entitiesWithoutParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged &&
                    !(e.BoreholeId > 0));

            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "CompletionPacker")));
            }

            // if in unit testing, bypass the following check, because the tests that exContext wrongly
            // register borehole objects to updated states
            if (!context.Context.UnitTestMode)
            {
                // Deferred, so IsEntityValid is read after the first pass has reported.
                var entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.Borehole == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged);
                ValidateBoreholeExistence(context, entitiesWithParents);

            }


        }

        /// <summary>
        /// Reports entities whose BoreholeId is not among the IDs returned from BoreholeSet.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<CompletionPacker> entitiesWithParents) {

            if (entitiesWithParents.Any()) {
                var boreholeIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var missingDatabaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(boreholeIds);

                foreach (var entity in entitiesWithParents) {
                    if (!missingDatabaseIds.Contains(entity.BoreholeId)) {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "CompletionPacker")));
                    }
                }
            }
        }


        // CompletionPerf

        internal static void ValidateSet (KingdomContextWrapped context, IEnumerable<CompletionPerf> entities) {
            // CompletionPerf runs all four steps in order: parent, reference ID, natural-key
            // uniqueness, then integrity.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness<CompletionPerf>(context, entities);
            foreach (var entity in entities) {
                try {
                    // Only Added or Modified entities are verified, and entities in any other
                    // state pass through the try block untouched.
                    if (entity.ChangeTracker.State == ObjectState.Added || entity.ChangeTracker.State == ObjectState.Modified) {
                        VerifyDatabaseIntegrityAuto(context, entity);
                    }
                } catch (Exception ex) {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }

        /// <summary>
        /// SourceId is the only reference checked for CompletionPerf.
        /// </summary>
        internal static void ValidateReferenceId (KingdomContextWrapped context, IEnumerable<CompletionPerf> entities) {
            ValidateReferenceSourceId(context, entities);
        }

        internal static void ValidateReferenceSourceId (KingdomContextWrapped context, IEnumerable<CompletionPerf> entities) {
            // An entity qualifies when it is valid, has no Source object, has a SourceId above
            // zero, and its change tracker holds an original value under SourceId.
            IEnumerable<CompletionPerf> entitiesWithChangedReferenceId = entities
                .Where (e => e.IsEntityValid)
                .Where (e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));
            // if in unit testing, bypass the following check, because the tests that modify context wrongly register reference objects to updated states
            if (!context.Context.UnitTestMode) {
                ValidateSourceExistence(context, entitiesWithChangedReferenceId);
            }
        }

        internal static void ValidateSourceExistence (KingdomContextWrapped context, IEnumerable<CompletionPerf> entities) {
            if (entities.Any()) {
                var referenceIds = entities.Select (e => e.SourceId.Value).Distinct ();
                // Source IDs are looked up in SourceSet, not in the shared-name set used for
                // CompletionPacker.
                var loadedDatabaseIds = context.SourceSet.LoadDatabaseIdsFromGivenIds (referenceIds);
                foreach (var entity in entities) {
                    if (!loadedDatabaseIds.Contains(entity.SourceId.Value)) {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "CompletionPerf", "SourceId")));
                    }
                }
            }
        }


        /// <summary>
        /// The parent of CompletionPerf is CompletionHeader, not Borehole, so this check works on
        /// BHECompGenId.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<CompletionPerf> entities) {
            ValidateParentCompletionHeader(context, entities);
        }


        /// <summary>
        /// Same two-pass pattern as the borehole checks: a changed entity with no CompletionHeader
        /// object and a BHECompGenId not above zero is reported, then, outside unit-test mode,
        /// BHECompGenIds of unattached changed entities are looked up in CompletionHeaderSet.
        /// </summary>
        internal static void ValidateParentCompletionHeader(KingdomContextWrapped context, IEnumerable<CompletionPerf> entities)
        {
            // completionHeader must exist in database or have a parent set on it.
            var entitiesWithoutParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.CompletionHeader == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged &&
                    !(e.BHECompGenId > 0));

            foreach (var entity in entitiesWithoutParents)
            {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "CompletionHeader", "CompletionPerf")));
            }

            // if in unit testing, bypass the following check, because the tests that exContext wrongly
            // register borehole objects to updated states
            if (!context.Context.UnitTestMode)
            {
                // This query keeps non-positive BHECompGenIds too, and is deferred, so
                // IsEntityValid is read after the first pass.
                var entitiesWithParents = entities
                .Where(e => e.IsEntityValid)
                .Where(e => e.CompletionHeader == null &&
                    e.ChangeTracker.State != ObjectState.Unchanged);
                ValidateCompletionHeaderExistence(context, entitiesWithParents);

            }


        }

        internal static void ValidateCompletionHeaderExistence(KingdomContextWrapped context, IEnumerable<CompletionPerf> entitiesWithParents) {

            if (entitiesWithParents.Any()) {
                // Example: BHECompGenIds 12, 12 and 30 are looked up as [12, 30], and if 30 is not
                // returned, that entity is reported with CompletionHeader as the missing parent.
                var bHECompGenIds = entitiesWithParents.Select(e => e.BHECompGenId).Distinct().ToList();
                var missingDatabaseIds = context.CompletionHeaderSet.LoadDatabaseIdsFromGivenIds(bHECompGenIds);

                foreach (var entity in entitiesWithParents) {
                    if (!missingDatabaseIds.Contains(entity.BHECompGenId)) {
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "CompletionHeader", "CompletionPerf")));
                    }
                }
            }
        }

        #endregion
    }
}
