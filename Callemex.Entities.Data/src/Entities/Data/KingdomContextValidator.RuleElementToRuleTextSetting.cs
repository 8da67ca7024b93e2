/*
 * Checks batches of RasterLogTrack, RuleElement, RuleFeature, RuleGroup and rule setting entities
 * against their parents and the database, reporting each problem through ValidationErrorHandler
 * with the entity and an exception instead of stopping at the first one. Each ValidateSet entry
 * point runs the parent checks, then the natural-key check, then the per-entity integrity check.
 * Parent checks work in two stages. First, entities with no parent reference and a non-positive
 * parent key are flagged. Then, unless the context is in unit test mode, the distinct keys of
 * parentless entities are resolved in one lookup against the parent set, and modified entities may
 * also be checked for a changed parent key.
 */
namespace Callemex.Entities.Data {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.IO;
    using System.Linq;

    using Callemex.Data.Objects;
    using Callemex.Exceptions;

    /// <summary>
    /// This partial class is auto-generated and can be a target for validation
    /// </summary>
    internal static partial class KingdomContextValidator {
        #region Entity Set Function Imports

        #region RasterLogTrackSet

        #region RasterLogTrack

        /// <summary>
        /// Confirms that every RasterLogTrack's UnitId exists in UnitSet, using a single database
        /// lookup for the whole batch. An empty batch returns before the lookup. UnitId is read
        /// with .Value, so an entity whose UnitId is empty makes the projection throw
        /// InvalidOperationException, and this method does not catch it.
        /// </summary>
        internal static void ValidateUnitExistence(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities) {
            if (entities.Any()) {
                // Duplicates are removed so the lookup gets each key once, for example UnitIds 3,
                // 3, 7 become 3 and 7. This projection is deferred and is evaluated inside the
                // lookup call.
                var foreignKeyValues = entities.Select(e => e.UnitId.Value).Distinct();
                // Returns the subset of the given ids that the Unit set holds, so any key missing
                // from the result counts as an invalid reference.
                var foreignKeyDbValues = context.UnitSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entities) {
                    // Every entity carrying an unresolved key is reported, so two tracks sharing a
                    // missing UnitId produce two errors. The message uses the ReferenceIdInvalid
                    // resource with the entity type and property name as arguments.
                    if (!foreignKeyDbValues.Contains(entityWithFK.UnitId.Value)) {
                        ValidationErrorHandler(entityWithFK, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogTrack", "UnitId")));
                    }
                }
            }
        }
        /// <summary>
        /// For RasterLogTrack the only parent is RasterLogSection, so this entry point just
        /// forwards to that check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities) {
            ValidateParentRasterLogSection(context, entities);
        }
        /// <summary>
        /// Stage one catches valid, non-deleted tracks that have neither a RasterLogSection object
        /// nor a positive RasterLogSectionId. Stage two checks that the ids of parentless tracks
        /// exist, and it is skipped in unit test mode.
        /// </summary>
        internal static void ValidateParentRasterLogSection(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities) {
            // ensure those without a parent reference have a valid parent id
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.RasterLogSection == null && e.ChangeTracker.State != ObjectState.Deleted && e.RasterLogSectionId <= 0)) {
                // The MissingParentEntity resource is formatted with the parent type name first
                // and the child type name second. The same argument order is used in every message
                // of this kind below.
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RasterLogSection", "RasterLogTrack")));
            }
            // if IsUnitTestMode do not verify the parent existence

            if (!context.Context.UnitTestMode) {
                // This is a deferred query, so its IsEntityValid, parent and state filters run
                // again each time the callee enumerates it. It does not repeat the id <= 0 test.
                // Whether the entities reported above are included therefore depends on their
                // IsEntityValid value when it is enumerated.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.RasterLogSection == null && e.ChangeTracker.State != ObjectState.Deleted);
                // Entities that already hold a RasterLogSection object are left out of this
                // lookup, because the reference itself stands in for the id.
                ValidateRasterLogSectionExistence(context, entitiesWithParents);
            }
        }
        /// <summary>
        /// Looks up all distinct RasterLogSectionIds in one call and reports each entity whose id
        /// is not in the returned set. For example, ids 5, 5, 9 are sent as 5 and 9. If only 5
        /// comes back, every entity holding 9 gets a MissingParentException.
        /// </summary>
        internal static void ValidateRasterLogSectionExistence(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                // ToList materializes the distinct keys once, so the lookup gets a fixed list
                // rather than the deferred filter chain.
                var foreignKeyValues = entitiesWithParents.Select(e => e.RasterLogSectionId).Distinct().ToList();
                // The result is probed once per entity with Contains, so the number of database
                // round trips does not depend on the batch size.
                var foreignKeyDbValues = context.RasterLogSectionSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entitiesWithParents) {
                    // A non-positive id that passed stage one is also sent here; it is only
                    // reported again if the lookup does not return it.
                    if (!foreignKeyDbValues.Contains(entityWithFK.RasterLogSectionId)) {
                        ValidationErrorHandler(entityWithFK, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RasterLogSection", "RasterLogTrack")));
                    }
                }
            }
        }
        #endregion RasterLogTrack

        #endregion RasterLogTrackSet

        #region RuleElementSet

        #region RuleElement

        /// <summary>
        /// RuleElement's parent is RuleFeature, so this entry point forwards to the RuleFeature
        /// check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RuleElement> entities) {
            ValidateParentRuleFeature(context, entities);
        }
        /// <summary>
        /// Works like the RasterLogTrack parent check, with RuleFeature and RuleFeatureId as the
        /// parent. Outside unit test mode it adds a third step that checks every modified
        /// RuleElement for a changed RuleFeatureId.
        /// </summary>
        internal static void ValidateParentRuleFeature(KingdomContextWrapped context, IEnumerable<RuleElement> entities) {
            // ensure those without a parent reference have a valid parent id
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted && e.RuleFeatureId <= 0)) {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RuleElement")));
            }
            // if IsUnitTestMode do not verify the parent existence

            if (!context.Context.UnitTestMode) {
                // Only parentless, non-deleted, still-valid elements are resolved against the
                // database. Elements that carry a RuleFeature object are trusted to that
                // reference.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateRuleFeatureExistence(context, entitiesWithParents);
                // This step covers every valid modified element, including those that hold a
                // RuleFeature object. It is skipped in unit test mode together with the existence
                // lookup.
                foreach (RuleElement entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified)) {
                    // The current RuleFeatureId, the property name and the parent name go to the
                    // shared helper, which reports through the same ValidationErrorHandler
                    // callback.
                    Callemex.Entities.ExtensionMethods.ParentIdCanNotBeModified(entity, entity.RuleFeatureId, "RuleFeatureId", "RuleFeature", ValidationErrorHandler);
                }
            }
        }
        /// <summary>
        /// Resolves the batch's distinct RuleFeatureIds in one RuleFeatureSet lookup and flags each
        /// RuleElement whose key is absent from the result. An empty input returns without
        /// querying.
        /// </summary>
        internal static void ValidateRuleFeatureExistence(KingdomContextWrapped context, IEnumerable<RuleElement> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                // For example, RuleFeatureIds 4, 4, 11 are reduced to the list 4 and 11 before the
                // lookup.
                var foreignKeyValues = entitiesWithParents.Select(e => e.RuleFeatureId).Distinct().ToList();
                var foreignKeyDbValues = context.RuleFeatureSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entitiesWithParents) {
                    if (!foreignKeyDbValues.Contains(entityWithFK.RuleFeatureId)) {
                        ValidationErrorHandler(entityWithFK, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RuleElement")));
                    }
                }
            }
        }

        /// <summary>
        /// Validation entry point for a RuleElement batch. The parent checks run first, then the
        /// batch-wide natural-key check, then the per-entity integrity check.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RuleElement> entities) {
            // Parent problems are reported before uniqueness is checked. Both report through
            // ValidationErrorHandler, so a single entity can collect errors from several steps.
            ValidateParentIdWhenParentIsNull(context, entities);
            // Natural-key uniqueness is checked for the whole set in one call, rather than per
            // entity.
            ValidateNaturalKeyUniqueness<RuleElement>(context, entities);

            // Every entity is visited, including ones already flagged above. The try block wraps
            // each entity separately, so a failure on one does not stop the check of the rest.
            foreach (var entity in entities) {
                // Any exception raised by the integrity check is handed to ValidationErrorHandler
                // together with the entity that caused it.
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        #endregion RuleElement

        #endregion RuleElementSet

        #region RuleFeatureSet

        #region RuleFeature

        /// <summary>
        /// RuleFeature's parent is IntervalRuleGroup, so this entry point forwards to that check.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RuleFeature> entities) {
            ValidateParentIntervalRuleGroup(context, entities);
        }
        /// <summary>
        /// Same three stages as for RuleElement, keyed on IntervalRuleGroup and
        /// IntervalRuleGroupId: flag missing keys, resolve keys against IntervalRuleGroupSet, then
        /// check modified features for a changed parent key.
        /// </summary>
        internal static void ValidateParentIntervalRuleGroup(KingdomContextWrapped context, IEnumerable<RuleFeature> entities) {
            // ensure those without a parent reference have a valid parent id
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRuleGroup == null && e.ChangeTracker.State != ObjectState.Deleted && e.IntervalRuleGroupId <= 0)) {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalRuleGroup", "RuleFeature")));
            }
            // if IsUnitTestMode do not verify the parent existence

            if (!context.Context.UnitTestMode) {
                // Deferred filter, so it is re-evaluated on each enumeration inside the existence
                // check that follows.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRuleGroup == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateIntervalRuleGroupExistence(context, entitiesWithParents);
                // Runs over all valid modified features, whether or not their IntervalRuleGroup
                // object is loaded.
                foreach (RuleFeature entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified)) {
                    Callemex.Entities.ExtensionMethods.ParentIdCanNotBeModified(entity, entity.IntervalRuleGroupId, "IntervalRuleGroupId", "IntervalRuleGroup", ValidationErrorHandler);
                }
            }
        }
        /// <summary>
        /// One IntervalRuleGroupSet lookup per batch. Every RuleFeature whose IntervalRuleGroupId
        /// is not returned gets its own MissingParentException.
        /// </summary>
        internal static void ValidateIntervalRuleGroupExistence(KingdomContextWrapped context, IEnumerable<RuleFeature> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var foreignKeyValues = entitiesWithParents.Select(e => e.IntervalRuleGroupId).Distinct().ToList();
                var foreignKeyDbValues = context.IntervalRuleGroupSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entitiesWithParents) {
                    if (!foreignKeyDbValues.Contains(entityWithFK.IntervalRuleGroupId)) {
                        ValidationErrorHandler(entityWithFK, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalRuleGroup", "RuleFeature")));
                    }
                }
            }
        }

        /// <summary>
        /// Validation entry point for a RuleFeature batch, in the same order as the RuleElement
        /// version: parent, natural key, per-entity integrity.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RuleFeature> entities) {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<RuleFeature>(context, entities);

            foreach (var entity in entities) {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        #endregion RuleFeature

        #endregion RuleFeatureSet

        #region RuleGroupSet

        #region RuleGroup

        /// <summary>
        /// RuleGroup has no parent step here, so only the natural-key check and the per-entity
        /// integrity check run.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RuleGroup> entities) {
            // Natural-key uniqueness is the first check for RuleGroup because it has no parent
            // check.
            ValidateNaturalKeyUniqueness<RuleGroup>(context, entities);

            foreach (var entity in entities) {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        #endregion RuleGroup

        #endregion RuleGroupSet

        #region RuleLineSettingSet

        #region RuleLineSetting

        /// <summary>
        /// Validation entry point for a RuleLineSetting batch. The steps run in the same order as
        /// the other ValidateSet methods.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RuleLineSetting> entities) {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<RuleLineSetting>(context, entities);

            foreach (var entity in entities) {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        /// <summary>
        /// RuleLineSetting's parent is RuleFeature, so this entry point forwards to the RuleFeature
        /// check below.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RuleLineSetting> entities) {
            ValidateParentRuleFeature(context, entities);
        }
        /// <summary>
        /// The entity's own Id is the key compared with RuleFeature in all three stages. Stage one
        /// flags a parentless, non-deleted setting whose Id is zero or negative.
        /// </summary>
        internal static void ValidateParentRuleFeature(KingdomContextWrapped context, IEnumerable<RuleLineSetting> entities) {
            // ensure those without a parent reference have a valid parent id
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted && e.Id <= 0)) {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RuleLineSetting")));
            }
            // if IsUnitTestMode do not verify the parent existence

            if (!context.Context.UnitTestMode) {
                // Parentless, non-deleted, valid settings form the set whose Ids are looked up in
                // RuleFeatureSet.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateRuleFeatureExistence(context, entitiesWithParents);
                foreach (RuleLineSetting entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified)) {
                    // The value passed to the helper is Id, named "Id", with "RuleFeature" as the
                    // parent name.
                    Callemex.Entities.ExtensionMethods.ParentIdCanNotBeModified(entity, entity.Id, "Id", "RuleFeature", ValidationErrorHandler);
                }
            }
        }
        /// <summary>
        /// Looks up the distinct Ids of the settings in RuleFeatureSet and reports each setting
        /// whose Id is not returned.
        /// </summary>
        internal static void ValidateRuleFeatureExistence(KingdomContextWrapped context, IEnumerable<RuleLineSetting> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                // For example, settings with Ids 8 and 12 send 8 and 12. If the lookup returns
                // only 12, the setting with Id 8 is reported.
                var foreignKeyValues = entitiesWithParents.Select(e => e.Id).Distinct().ToList();
                var foreignKeyDbValues = context.RuleFeatureSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entitiesWithParents) {
                    if (!foreignKeyDbValues.Contains(entityWithFK.Id)) {
                        ValidationErrorHandler(entityWithFK, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RuleLineSetting")));
                    }
                }
            }
        }
        #endregion RuleLineSetting

        #endregion RuleLineSettingSet

        #region RulePatternSettingSet

        #region RulePatternSetting

        /// <summary>
        /// Validation entry point for a RulePatternSetting batch: the parent check, then the
        /// natural key, then the per-entity integrity check with its own error capture.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RulePatternSetting> entities) {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<RulePatternSetting>(context, entities);

            foreach (var entity in entities) {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RulePatternSetting> entities) {
            ValidateParentRuleFeature(context, entities);
        }
        /// <summary>
        /// Same layout as the RuleLineSetting check. The setting's Id is the key checked against
        /// RuleFeature, and it is also the value watched for modification.
        /// </summary>
        internal static void ValidateParentRuleFeature(KingdomContextWrapped context, IEnumerable<RulePatternSetting> entities) {
            // ensure those without a parent reference have a valid parent id
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted && e.Id <= 0)) {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RulePatternSetting")));
            }
            // if IsUnitTestMode do not verify the parent existence

            if (!context.Context.UnitTestMode) {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateRuleFeatureExistence(context, entitiesWithParents);
                foreach (RulePatternSetting entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified)) {
                    // Each valid modified pattern setting passes its Id to the shared helper, with
                    // the errors routed to ValidationErrorHandler.
                    Callemex.Entities.ExtensionMethods.ParentIdCanNotBeModified(entity, entity.Id, "Id", "RuleFeature", ValidationErrorHandler);
                }
            }
        }
        /// <summary>
        /// One RuleFeatureSet lookup per batch of pattern settings. An empty input makes no query.
        /// </summary>
        internal static void ValidateRuleFeatureExistence(KingdomContextWrapped context, IEnumerable<RulePatternSetting> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var foreignKeyValues = entitiesWithParents.Select(e => e.Id).Distinct().ToList();
                var foreignKeyDbValues = context.RuleFeatureSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entitiesWithParents) {
                    if (!foreignKeyDbValues.Contains(entityWithFK.Id)) {
                        ValidationErrorHandler(entityWithFK, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RulePatternSetting")));
                    }
                }
            }
        }
        #endregion RulePatternSetting

        #endregion RulePatternSettingSet

        #region RuleSymbolSettingSet

        #region RuleSymbolSetting

        /// <summary>
        /// Validation entry point for a RuleSymbolSetting batch, in the same three-step order as
        /// the other rule settings.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RuleSymbolSetting> entities) {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<RuleSymbolSetting>(context, entities);

            foreach (var entity in entities) {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RuleSymbolSetting> entities) {
            ValidateParentRuleFeature(context, entities);
        }
        /// <summary>
        /// Keyed on the setting's Id, like the other setting checks. The existence and modification
        /// stages are skipped in unit test mode.
        /// </summary>
        internal static void ValidateParentRuleFeature(KingdomContextWrapped context, IEnumerable<RuleSymbolSetting> entities) {
            // ensure those without a parent reference have a valid parent id
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted && e.Id <= 0)) {
                ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RuleSymbolSetting")));
            }
            // if IsUnitTestMode do not verify the parent existence

            if (!context.Context.UnitTestMode) {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.RuleFeature == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateRuleFeatureExistence(context, entitiesWithParents);
                foreach (RuleSymbolSetting entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified)) {
                    Callemex.Entities.ExtensionMethods.ParentIdCanNotBeModified(entity, entity.Id, "Id", "RuleFeature", ValidationErrorHandler);
                }
            }
        }
        /// <summary>
        /// Resolves the distinct Ids of the symbol settings in RuleFeatureSet in one call and
        /// reports each unmatched setting separately.
        /// </summary>
        internal static void ValidateRuleFeatureExistence(KingdomContextWrapped context, IEnumerable<RuleSymbolSetting> entitiesWithParents) {
            if (entitiesWithParents.Any()) {
                var foreignKeyValues = entitiesWithParents.Select(e => e.Id).Distinct().ToList();
                var foreignKeyDbValues = context.RuleFeatureSet.LoadDatabaseIdsFromGivenIds(foreignKeyValues);
                foreach (var entityWithFK in entitiesWithParents) {
                    if (!foreignKeyDbValues.Contains(entityWithFK.Id)) {
                        ValidationErrorHandler(entityWithFK, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RuleFeature", "RuleSymbolSetting")));
                    }
                }
            }
        }
        #endregion RuleSymbolSetting

        #endregion RuleSymbolSettingSet

        #region RuleTextSettingSet

        #region RuleTextSetting

        /// <summary>
        /// Validation entry point for a RuleTextSetting batch: the parent check, the natural-key
        /// check, then the per-entity integrity check.
        /// </summary>
        internal static void ValidateSet(
                      KingdomContextWrapped context,
                      IEnumerable<RuleTextSetting> entities) {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness<RuleTextSetting>(context, entities);

            foreach (var entity in entities) {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception x) { ValidationErrorHandler(entity, x); }
            }
        }
        /// <summary>
        /// Forwards to the RuleFeature parent check overload that takes RuleTextSetting entities.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RuleTextSetting> entities) {
            ValidateParentRuleFeature(context, entities);
        }

        #endregion RuleTextSetting

        #endregion RuleTextSettingSet

        #endregion Entity Set Function Imports
    }
}
