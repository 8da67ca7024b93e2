namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data;
    using System.Data.Entity;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Exceptions;
    
    internal static partial class KingdomContextValidator
    {
        #region Fields

        #endregion

        #region Public Methods

        #region ValidateReferenceSourceId
        internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<RasterLogAlias> entities)
        {
            // Only valid entities with no Source object loaded, a positive SourceId and an
            // original SourceId value held by the change tracker are checked. An attached Source,
            // or a null, zero or negative id, skips the lookup. The query is deferred, so it is
            // evaluated again each time it is enumerated.
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));
            
            // In unit test mode no database lookup is made, so any SourceId passes here unchecked.
            if (!context.Context.UnitTestMode)
            {
                ValidateSourceExistence(context, entitiesWithReference);
            }
        }

        /// <summary>
        /// Precondition: every entity passed in has a non-null SourceId. Value is read without a
        /// check and throws InvalidOperationException on null.
        /// </summary>
        internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<RasterLogAlias> entities)
        {
            // Empty input makes no database call.
            if (entities.Any())
            {
                // Duplicate ids are sent once. For example, three entities referencing 7, 7 and 9
                // query for {7, 9}.
                var sourceIdList = entities.Select(e => e.SourceId.Value).Distinct();
                var loadedIdList = context.SourceSet.LoadDatabaseIdsFromGivenIds(sourceIdList);

                foreach (var entity in entities)
                {
                    // Each entity is tested on its own, so both entities referencing a missing id
                    // 7 get an error.
                    if (!loadedIdList.Contains(entity.SourceId.Value))
                    {
                        // The error is handed to the handler rather than thrown, so the remaining
                        // entities are still checked. The message formats as "Reference id
                        // invalid: RasterLogAlias, SourceId".
                        ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogAlias", "SourceId")));
                    }
                }
            }
        }
        #endregion

        #region ValidateSet
        /// <summary>
        /// Natural key uniqueness is checked across the whole set before any per-entity integrity
        /// check runs.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogAliasParam> entities)
        {
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                // An exception from one entity goes to the handler with that entity, and the loop
                // continues with the rest.
                try
                {
                   VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }

        /// <summary>
        /// Parent links are checked before natural key uniqueness, then integrity is verified for
        /// the set as a whole.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogDepthCalibration> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {

            }

            // This call is made once for the whole set and sits outside any try block. An
            // exception from it leaves ValidateSet instead of reaching the handler.
            VerifyDatabaseIntegrityAuto(context, entities);
        }

        /// <summary>
        /// Ensures that the parent entity specified by each entity in the given collection will not be missing for all entities in the given collection for which the following conditions are true:
        ///     - The parent of the given entity is null and it is going to be added.
        ///     - The parent Id of the given entity is positive. 
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RasterLogDepthCalibration> entities)
        {
            ValidateParentRasterLogSection(context, entities);
        }

        internal static void ValidateParentRasterLogSection(KingdomContextWrapped context, IEnumerable<RasterLogDepthCalibration> entities)
        {
            // A non-deleted entity with no RasterLogSection object and a RasterLogSectionId of
            // zero or less cannot name its parent. It is reported straight away, and this check
            // also runs in unit test mode.
            var entitiesChildlessWhichShouldntBe = entities.Where(e => e.IsEntityValid).Where(e => e.RasterLogSection == null && e.ChangeTracker.State != ObjectState.Deleted && e.RasterLogSectionId <= 0);

            foreach (var entity in entitiesChildlessWhichShouldntBe)
            {
                // The parent type comes first and the child type second: "Missing parent entity:
                // RasterLogSection, RasterLogDepthCalibration".
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RasterLogSection", "RasterLogDepthCalibration")));
            }

            if (!context.Context.UnitTestMode)
            {
                // This filter has no id condition, so every non-deleted entity without a loaded
                // parent object has its id looked up. It is enumerated after the loop above, so
                // IsEntityValid is read after those errors were reported.
                var entitiesWithParentId = entities.Where(e => e.IsEntityValid).Where(e => e.RasterLogSection == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateRasterLogSectionExistence(context, entitiesWithParentId);
            }
        }

        /// <summary>
        /// Ensures that the parent entity specified by each entity in the given collection exists in the database.
        /// </summary>
        /// <param name="context">The context to validate against.</param>
        /// <param name="entitiesWithParents">The entities to validate the parent reference keys of.</param>
        internal static void ValidateRasterLogSectionExistence(KingdomContextWrapped context, IEnumerable<RasterLogDepthCalibration> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // ToList materializes the distinct ids once, so the lookup receives a list rather
                // than the deferred query.
                var parentIdList = entitiesWithParents.Select(e => e.RasterLogSectionId).Distinct().ToList();
                var loadedIdList = context.RasterLogSectionSet.LoadDatabaseIdsFromGivenIds(parentIdList);

                foreach (var entity in entitiesWithParents)
                {
                    // Only ids returned by the lookup count as existing. Any other id is reported
                    // once for each entity that uses it.
                    if (!loadedIdList.Contains(entity.RasterLogSectionId))
                    {
                        ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RasterLogSection", "RasterLogDepthCalibration")));
                    }
                }
            }
        }
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            // RasterLogFile checks run in this order: parent Borehole, then the Source, Unit and
            // folder references, then natural key uniqueness, then per-entity integrity.
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                   VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }

        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            // Each reference check selects its own subset of entities, so one entity can collect
            // errors from several of them.
            ValidateReferenceSourceId(context, entities);
            ValidateReferenceUnitId(context, entities);
            ValidateReferenceOriginalRasterLogFolderId(context, entities);
        }

        internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));
            
            if (!context.Context.UnitTestMode)
            {
                ValidateSourceExistence(context, entitiesWithReference);
            }
        }

        internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            if (entities.Any())
            {
                var sourceIdList = entities.Select(e => e.SourceId.Value).Distinct();
                var loadedIdList = context.SourceSet.LoadDatabaseIdsFromGivenIds(sourceIdList);

                foreach (var entity in entities)
                {
                    if (!loadedIdList.Contains(entity.SourceId.Value))
                    {
                        ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogFile", "SourceId")));
                    }
                }
            }
        }

        internal static void ValidateReferenceUnitId(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            // Here the Unit navigation is paired with OriginalDepthUnitId. That is the id looked
            // up and the property named in the message.
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Unit.IsNull() && e.OriginalDepthUnitId.IsNotNull() && e.OriginalDepthUnitId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("OriginalDepthUnitId"));
            
            if (!context.Context.UnitTestMode)
            {
                ValidateUnitExistence(context, entitiesWithReference);
            }
        }

        internal static void ValidateUnitExistence(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            if (entities.Any())
            {
                var unitIdList = entities.Select(e => e.OriginalDepthUnitId.Value).Distinct();
                var loadedIdList = context.UnitSet.LoadDatabaseIdsFromGivenIds(unitIdList);

                foreach (var entity in entities)
                {
                    if (!loadedIdList.Contains(entity.OriginalDepthUnitId.Value))
                    {
                        ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogFile", "OriginalDepthUnitId")));
                    }
                }
            }
        }

        internal static void ValidateReferenceOriginalRasterLogFolderId(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.OriginalRasterLogFolder.IsNull() && e.OriginalRasterLogFolderId.IsNotNull() && e.OriginalRasterLogFolderId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("OriginalRasterLogFolderId"));
            
            if (!context.Context.UnitTestMode)
            {
                ValidateOriginalRasterLogFolderExistence(context, entitiesWithReference);
            }
        }

        internal static void ValidateOriginalRasterLogFolderExistence(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            if (entities.Any())
            {
                var folderIdList = entities.Select(e => e.OriginalRasterLogFolderId.Value).Distinct();
                // Original folder ids are checked against FolderSet.
                var loadedIdList = context.FolderSet.LoadDatabaseIdsFromGivenIds(folderIdList);

                foreach (var entity in entities)
                {
                    if (!loadedIdList.Contains(entity.OriginalRasterLogFolderId.Value))
                    {
                        ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogFile", "OriginalRasterLogFolderId")));
                    }
                }
            }
        }

        /// <summary>
        /// Ensures that the parent entity specified by each entity in the given collection will not be missing for all entities in the given collection for which the following conditions are true:
        ///     - The parent of the given entity is null and it is going to be added.
        ///     - The parent Id of the given entity is positive. 
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<RasterLogFile> entities)
        {
            // The same rule applies as for sections: a non-deleted entity with no Borehole object
            // and a BoreholeId of zero or less is reported without a database call.
            var entitiesChildlessWhichShouldntBe = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0);

            foreach (var entity in entitiesChildlessWhichShouldntBe)
            {
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "RasterLogFile")));
            }

            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParentId = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateBoreholeExistence(context, entitiesWithParentId);
            }
        }

        /// <summary>
        /// Ensures that the parent entity specified by each entity in the given collection exists in the database.
        /// </summary>
        /// <param name="context">The context to validate against.</param>
        /// <param name="entitiesWithParents">The entities to validate the parent reference keys of.</param>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<RasterLogFile> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIdList = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                var loadedIdList = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIdList);

                foreach (var entity in entitiesWithParents)
                {
                    if (!loadedIdList.Contains(entity.BoreholeId))
                    {
                        // The message formats as "Missing parent entity: Borehole, RasterLogFile".
                        ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "RasterLogFile")));
                    }
                }
            }
        }
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogName> entities)
        {
            // RasterLogName has no parent check; only its LogType reference, natural key and
            // integrity are validated.
            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                   VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }

        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<RasterLogName> entities)
        {
            ValidateReferenceLogTypeId(context, entities);
        }

        internal static void ValidateReferenceLogTypeId(KingdomContextWrapped context, IEnumerable<RasterLogName> entities)
        {
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.LogType.IsNull() && e.LogTypeId.IsNotNull() && e.LogTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("LogTypeId"));
            
            if (!context.Context.UnitTestMode)
            {
                ValidateLogTypeExistence(context, entitiesWithReference);
            }
        }

        internal static void ValidateLogTypeExistence(KingdomContextWrapped context, IEnumerable<RasterLogName> entities)
        {
            if (entities.Any())
            {
                var logTypeIdList = entities.Select(e => e.LogTypeId.Value).Distinct();
                var loadedIdList = context.LogTypeSet.LoadDatabaseIdsFromGivenIds(logTypeIdList);

                foreach (var entity in entities)
                {
                    if (!loadedIdList.Contains(entity.LogTypeId.Value))
                    {
                        ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogName", "LogTypeId")));
                    }
                }
            }
        }
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                   VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }

        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
            ValidateReferenceAliasSourceId(context, entities);
        }

        internal static void ValidateReferenceAliasSourceId(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.AliasSource.IsNull() && e.AliasSourceId.IsNotNull() && e.AliasSourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("AliasSourceId"));
            
            if (!context.Context.UnitTestMode)
            {
                ValidateAliasSourceExistence(context, entitiesWithReference);
            }
        }

        internal static void ValidateAliasSourceExistence(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
            if (entities.Any())
            {
                var aliasSourceIdList = entities.Select(e => e.AliasSourceId.Value).Distinct();
                // AliasSourceId is checked against the same SourceSet that SourceId uses.
                var loadedIdList = context.SourceSet.LoadDatabaseIdsFromGivenIds(aliasSourceIdList);

                foreach (var entity in entities)
                {
                    if (!loadedIdList.Contains(entity.AliasSourceId.Value))
                    {
                        ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "RasterLogNameAlias", "AliasSourceId")));
                    }
                }
            }
        }
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogSection> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                   VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }

        /// <summary>
        /// Ensures that the parent entity specified by each entity in the given collection will not be missing for all entities in the given collection for which the following conditions are true:
        ///     - The parent of the given entity is null and it is going to be added.
        ///     - The parent Id of the given entity is positive. 
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<RasterLogSection> entities)
        {
            ValidateParentRasterLogFile(context, entities);
        }

        internal static void ValidateParentRasterLogFile(KingdomContextWrapped context, IEnumerable<RasterLogSection> entities)
        {
            // A non-deleted section with no RasterLogFile object and a RasterLogFileId of zero or
            // less is reported even in unit test mode.
            var entitiesChildlessWhichShouldntBe = entities.Where(e => e.IsEntityValid).Where(e => e.RasterLogFile == null && e.ChangeTracker.State != ObjectState.Deleted && e.RasterLogFileId <= 0);

            foreach (var entity in entitiesChildlessWhichShouldntBe)
            {
                ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RasterLogFile", "RasterLogSection")));
            }

            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParentId = entities.Where(e => e.IsEntityValid).Where(e => e.RasterLogFile == null && e.ChangeTracker.State != ObjectState.Deleted);
                
                ValidateRasterLogFileExistence(context, entitiesWithParentId);
            }
        }

        /// <summary>
        /// Ensures that the parent entity specified by each entity in the given collection exists in the database.
        /// </summary>
        /// <param name="context">The context to validate against.</param>
        /// <param name="entitiesWithParents">The entities to validate the parent reference keys of.</param>
        internal static void ValidateRasterLogFileExistence(KingdomContextWrapped context, IEnumerable<RasterLogSection> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var parentIdList = entitiesWithParents.Select(e => e.RasterLogFileId).Distinct().ToList();
                var loadedIdList = context.RasterLogFileSet.LoadDatabaseIdsFromGivenIds(parentIdList);

                foreach (var entity in entitiesWithParents)
                {
                    if (!loadedIdList.Contains(entity.RasterLogFileId))
                    {
                        ValidationErrorHandler.Invoke(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "RasterLogFile", "RasterLogSection")));
                    }
                }
            }
        }
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities)
        {
            // RasterLogTrack checks run in this order: parent, then the Unit reference, then
            // natural key uniqueness, then per-entity integrity.
            ValidateParentIdWhenParentIsNull(context, entities);

            ValidateReferenceId(context, entities);

            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try
                {
                   VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(entity, ex);
                }
            }
        }

        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities)
        {
            ValidateReferenceUnitId(context, entities);
        }

        internal static void ValidateReferenceUnitId(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities)
        {
            // For tracks, the Unit navigation is paired with UnitId. For RasterLogFile, the same
            // navigation goes with OriginalDepthUnitId.
            var entitiesWithReference = entities.Where(e => e.IsEntityValid)
                .Where(e => e.Unit.IsNull() && e.UnitId.IsNotNull() && e.UnitId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("UnitId"));
            
            if (!context.Context.UnitTestMode)
            {
                ValidateUnitExistence(context, entitiesWithReference);
            }
        }

        #endregion

        #endregion
    }
}
