using System;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Reflection;
using System.Collections.Generic;

using Callemex.Data.Objects;
using Callemex.ServiceModel.Contracts.Data;


namespace Callemex.Entities.Data
{
    /// <summary>
    /// Data-layer helpers that turn pending context changes into notification sets, split view
    /// entities back onto their base tables and keep audit keys and name ids in step with edits.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Look to see if the entity has an audit AND has one in the context.  If it does then get that one instead.
        /// </summary>
        /// <param name="entity">The entity for audit checking.</param>
        /// <param name="id">The id of the entity</param>
        /// <param name="audit">The old audit information.</param>
        internal static void CheckAudit(this CallemexEntity entity, int id, Audit audit, KingdomContextWrapped context)
        {
            // No audit on the entity means no vendor key to write or update.
            if (audit.IsNull())
            {
                return;
            }

            var guid = entity.TableGuid();
            // A vendor key is unique per vendor, table guid and object id, so an existing row is
            // reused rather than duplicated.
            var origKey = context.VendorKeySet.Where(vk => vk.VendorId == Audit.VendorId && vk.TypeIid == guid && vk.ObjectId == id).FirstOrDefault();

            VendorKey vkey;
            if (origKey.IsNull())
            {
                // A new key gets its own id from the context before the audit key is copied onto
                // it.
                vkey = new VendorKey { VendorId = Audit.VendorId, TypeIid = entity.TableGuid(), ObjectId = id };

                // make sure the id is valid
                context.Context.SetNextID(vkey);
            }
            else
            {
                vkey = origKey;
            }

            // Both a reused and a new vendor key take the latest audit key, so the stored key
            // always follows the last save.
            vkey.VKey = audit.Key;

            // The key is applied to the inner context, so it is saved along with the entity it
            // audits.
            context.Context.ApplyChanges(vkey);
        }

        internal static void CheckAuditUser(this IEntityWithAuditUserInfo entity, int id)
        {
            entity.SetLastModifyById(id);
        }

        /// <summary>
        /// Checks to see if the given <paramref name="entity">Entity</paramref> is in 
        /// the association list of entities that require notification on changes.
        /// </summary>
        /// <param name="context">The <see cref="IKingdomContext"/> containing the list of supported notification entity types.</param>
        /// <param name="entity">The entity to check.</param>
        /// <returns>True, only if the entity type is found in the list.</returns>
        internal static bool CheckEntityInSupportsNotificationList(this IKingdomContext context, ICallemexEntity entity)
        {
            // A null entity is never treated as a notification type.
            if (entity == null)
            {
                return false;
            }

            var entityType = entity.GetObjectName();
            return context.GetListOfNotificationEntityTypes().Contains(entityType);
        }

        /// <summary>
        /// Compiles an unique collection of object change sets including the operation type associated with
        /// those changes.
        /// </summary>
        /// <param name="context">The context containing the list of supported notification entity types.</param>
        /// <param name="entities">The entities to compile into change sets.</param>
        internal static Dictionary<string, ObjectChangeSet> CompileObjectChangeSets(this IKingdomContext context, List<CallemexEntity> entities)
        {
            // Keys take the form "State:ObjectName", e.g. "Modified:Borehole", so each state and
            // type pair yields one set holding every matching id.
            var result = new Dictionary<string, ObjectChangeSet>();

            // Get a list of valid entity types, only for those entities already in the list.
            var validTypes = context.GetListOfNotificationEntityTypes();
            // Entities whose type is not in the notification list are dropped before compiling, so
            // no set is built for them.
            var compatibleEntities = entities.Where(e => validTypes.Contains(e.GetObjectName())).ToList();

            result.CompileObjectChangeSets(compatibleEntities);

            return result;
        }

        /// <summary>
        /// Adds to the given dictionary, so several calls can merge into one result; a key already
        /// present only gains ids.
        /// </summary>
        internal static void CompileObjectChangeSets(this Dictionary<string, ObjectChangeSet> result, List<CallemexEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Unchanged entities and entities with errors carry nothing to report.
                if (entity.ChangeTracker.State == ObjectState.Unchanged ||
                    entity.HasErrors)
                {
                    continue; // None to share
                }

                string key = entity.ChangeTracker.State.ToString() + ":" + entity.GetObjectName();
                if (!result.ContainsKey(key))
                {
                    ObjectChangeSet aSet;
                    // Added and any other state fall through to Refresh; only Deleted and Modified
                    // map to their own operations.
                    DataOperation operation = DataOperation.Refresh;
                    switch (entity.ChangeTracker.State)
                    {
                        case ObjectState.Deleted:
                            operation = DataOperation.Delete;
                            break;
                        case ObjectState.Modified:
                            operation = DataOperation.Update;
                            break;
                        case ObjectState.Added:
                        default:
                            // Default
                            break;
                    }
                    
                    aSet = new ObjectChangeSet
                    {
                        FriendlyName = entity.GetObjectName(),
                        ObjectGuid = new Guid(entity.ObjectGuid()),
                        RefreshOperation = operation,
                        Ids = new System.Collections.ObjectModel.Collection<int>()
                    };

                    // For kingdomtables if the type name is populated with the base
                    // then we should use the dotnetname to get the refreshtype.
                    if (entity is BaseManagerObject)
                    {
                        // For manager objects the actual guid replaces the one taken from the
                        // object name, so listeners refresh the real table type.
                        aSet.ObjectGuid = ((BaseManagerObject)entity).ActualObjectGuid;
                    }

                    result[key] = aSet;
                }
                var objectSet = result[key];
                // An id is added once per entity seen, so the same entity passed twice appears
                // twice in the set.
                objectSet.Ids.Add(entity.Id);
            }
        }

        internal static ChangeSet GetChangeSet(this IKingdomContext context)
        {
            var htos = new List<CallemexEntity>();
            // Null entries are removed so later calls on the entity cannot fail.
            htos = context.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified).Where(e => e != null).ToList();

            var compiledChangeSets = context.CompileObjectChangeSets(htos);
            if (compiledChangeSets.Count > 0)
            {
                var result = new ChangeSet();
                foreach (var changeSet in compiledChangeSets)
                {
                    var changeTemp = changeSet.Value;
                    if (changeTemp != null)
                    {
                        result.ObjectSets.Add(changeTemp);
                    }
                }

                return result;
            }

            // Returns null rather than an empty set when nothing qualifies, so callers must check
            // for null.
            return null;
        }

        internal static TResult FindEntityInContextAddedOrInStore<TResult>(this KingdomContextWrapped context, int id) 
            where TResult : CallemexEntity, new()
        {
            // Entities added but not yet saved are searched first, as the store cannot return them
            // yet.
            var result = context.GetObjectStateEntries(EntityState.Added).OfType<TResult>().FirstOrDefault(e => e.Id == id);
            if(result == null)
            {
                // First throws if the context exposes no object set of this type.
                var objectSet = context.GetObjectSetList().OfType<IQueryable<TResult>>().First();
                result = objectSet.Where(a => a.Id == id).FirstOrDefault();
            }
            return result;
        }

        /// <summary>
        /// Get the <see cref="ObjectStateEntry"/> for the parent entity.
        /// </summary>
        /// <param name="key">The key for entity to locate and return.</param>
        /// <param name="result">The returning parent entity.</param>
        /// <returns>True if the entity was found.</returns>
        internal static bool TryGetObjectStateEntry(this KingdomContextWrapped context, EntityKey key, out GARRALINObjectStateEntry result)
        {
            // The state manager is asked first; the scan below covers only entries it could not
            // resolve.
            if (context.TryGetObjectStateEntryFromObjectStateManager(key, out result))
            {
                return true;
            }

            // Lets see about finding it from the store based on the key.
            var entities = from e in context.GetGARRALINObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Deleted | EntityState.Modified)
                           where e.CallemexEntity.EntityKey.EntitySetName == key.EntitySetName
                           select e;
            // The key is assumed to hold a single integer value; a composite or non-integer key
            // would fail this cast.
            result = (from e in entities
                      where e.CallemexEntity.Id == (int)key.EntityKeyValues[0].Value
                      select new GARRALINObjectStateEntry { CallemexEntity = e.CallemexEntity, EntityState = e.EntityState }).FirstOrDefault();
            return result != null;
        }

        #region Separation methods



        /// <summary>
        ///     Find and create a <typeparamref name="TResult"/> from a <typeparamref name="TPOCO"/>. 
        /// </summary>
        /// <remarks>
        /// The results will have the change tracker enabled, but the base classes change tracker will not
        /// be active.  The entity that is being changed does have its changed propeties mapped to this instance.
        /// </remarks>
        /// <typeparam name="TResult">This is a database table type which derives from <see cref="CallemexEntity"/>.</typeparam>
        /// <typeparam name="TPOCO">The view type, which derives from <see cref="GARRALIN.Kingdom.POCO.BaseManagerPocoEntity"/>.</typeparam>
        /// <param name="entity">The object to get information about.</param>
        internal static TResult CreateModifiedBaseTableEntityFromViewEntity<TResult, TPOCO>(this KingdomContextWrapped context, CallemexEntity entity, int matchId)
            where TResult : CallemexEntity, new()
            where TPOCO : GARRALIN.Kingdom.POCO.KingdomPocoEntityBase
        {
            // find the original value for editing
            // there might be other changes now so we need to find the specific origial value that was retrieved.
            var origPoco = context.PocoContext.GetObjectSetList().OfType<IQueryable<TPOCO>>().First().Where(f => f.Id == matchId).FirstOrDefault();

            // The original view row must still be in the store, since the base row is rebuilt from
            // it.
            if (origPoco.IsNull())
            {
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ModifiedEntityNotFoundInStore, entity.GetType().Name, entity.Id));
            }

            // Uses the type's non-public constructor that takes the view record; CreateInstance
            // throws if TResult has no such constructor.
            var result = (TResult)Activator.CreateInstance(typeof(TResult), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { origPoco }, System.Globalization.CultureInfo.CurrentCulture);

            if (result.IsNull())
            {
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ModifiedEntityNotFoundInStore, entity.GetType().Name, entity.Id));
            }
            // Tracking starts before the copy, so only the copied properties are recorded as
            // modified.
            result.StartTracking();
            result.CloneModifiedPropertyValues(entity);

            return result;
        }

        /// <summary>
        ///     Find and create a <typeparamref name="TResult"/> from a <typeparamref name="TPOCO"/>. 
        /// </summary>
        /// <remarks>
        /// The results will have the change tracker enabled, but the base classes change tracker will not
        /// be active.  The entity that is being changed does have its changed propeties mapped to this instance.
        /// </remarks>
        /// <typeparam name="TResult">This is a database table type which derives from <see cref="CallemexEntity"/>.</typeparam>
        /// <typeparam name="TPOCO">The view type, which derives from <see cref="GARRALIN.Kingdom.POCO.BaseManagerPocoEntity"/>.</typeparam>
        /// <param name="entities">The object to get information about.</param>
        internal static List<TResult> CreateModifiedBaseTableEntityFromViewEntity<TResult, TPOCO>(this KingdomContextWrapped context, IEnumerable<CallemexEntity> entities)
           where TResult : CallemexEntity, new()
           where TPOCO : GARRALIN.Kingdom.POCO.KingdomPocoEntityBase
        {
            // Create the dictionary for all of the original values and get the search criteria for these entities.
            // Need to queries them in chunks of 2000
            var idsForQuery = new Dictionary<int, TPOCO>();
            // Throws on the first entity whose original row is missing, so no partial list is
            // returned.
            var result = new List<TResult>();

            // Get the entities for searching.
            var query = from e in entities 
                        select e.Id;
            var entityList = query.ToList();

            // Ids are queried 2000 at a time to keep each IN list bounded; 4500 ids take three
            // queries of 2000, 2000 and 500.
            for (var page = 0; page < entityList.Count; page += QUERY_CHUNK)
            {
                var pageList = entityList.Skip(page).Take(QUERY_CHUNK).ToList();

                // Add the entries to the original key value dictionary.
                idsForQuery.AddRange(context.PocoContext.GetObjectSetList().OfType<IQueryable<TPOCO>>().First().WhereIn(f => f.Id, pageList).ToDictionary(e => e.Id));
            }

            // find the original value for editing
            foreach (var entity in entities)
            {
                // there might be other changes now so we need to find the specific origial value that was retrieved.
                TPOCO origPoco;
                // TryGetValue leaves origPoco null when the id was not returned, which leads to
                // the throw below.
                idsForQuery.TryGetValue(entity.Id, out origPoco);
                // If not found then throw an exception.
                if (origPoco.IsNull())
                {
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ModifiedEntityNotFoundInStore, entity.GetType().Name, entity.Id));
                }

                var newEntity = (TResult)Activator.CreateInstance(typeof(TResult), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { origPoco }, System.Globalization.CultureInfo.CurrentCulture);

                if (newEntity.IsNull())
                {
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ModifiedEntityNotFoundInStore, entity.GetType().Name, entity.Id));
                }
                newEntity.StartTracking();
                newEntity.CloneModifiedPropertyValues(entity);
                result.Add(newEntity);
            }

            return result;
        }

        internal static void InternalApplyChanges(this KingdomContextWrapped context, CallemexEntity entity)
        {
            context.SdkContext.InternalApplyChanges(entity);
        }

        internal static TResult CreateModifiedBaseTableEntityFromViewEntity<TResult, TPOCO>(this CallemexEntity entity, KingdomContextWrapped context, int matchId)
            where TResult : CallemexEntity, new()
            where TPOCO : GARRALIN.Kingdom.POCO.KingdomPocoEntityBase
        {
            return context.CreateModifiedBaseTableEntityFromViewEntity<TResult, TPOCO>(entity, matchId);
        }

        internal static TResult CreateBaseTableEntityFromViewEntity<TResult>(this CallemexEntity entity, KingdomContextWrapped context)
            where TResult : CallemexEntity, new()
        {
            return context.CreateBaseTableEntityFromViewEntity<TResult>(entity);
        }

        internal static void InternalApplyChanges(this CallemexEntity entity, KingdomContextWrapped context)
        {
            context.InternalApplyChanges(entity);
        }

        /// <summary>
        ///     Create a <typeparamref name="TResult"/> from a view entity. 
        /// </summary>
        /// <remarks>
        /// The results will not have a change tracker enabled. No entity references are copied.
        /// </remarks>
        /// <typeparam name="TResult">This is a database table type which derives from <see cref="CallemexEntity"/>.</typeparam>
        /// <param name="entity">The object to get information about.</param>
        internal static TResult CreateBaseTableEntityFromViewEntity<TResult>(this KingdomContextWrapped context, CallemexEntity entity) 
            where TResult : CallemexEntity, new()
        {
            // Copies plain property values only; the result is not tracked.
            var result = new TResult();
            result.ClonePropertyValues(entity);
            // An id that is already set is kept; otherwise a new id is reserved and written back,
            // so view and table entity share one id.
            if (entity.IsIdSet)
            {
                result.SetIdAndUpdateItsAssociationReferenceId(entity.Id);
            }
            else
            {
                context.SetNextID(result);
                entity.SetIdAndUpdateItsAssociationReferenceId(result.Id);
            }
            return result;
        }

        internal static int? FixupModifiedNameValue(this KingdomContextWrapped context, CallemexEntity entity, int? originalNameId, string propertyName, string propertyValue, string namespaceName, string nameAbbrev = null)
        {
            var result = originalNameId;
            // The name is resolved again only when the property was edited; otherwise the original
            // id stays.
            if (entity.ChangeTracker.OriginalNameValues.ContainsKey(propertyName))
            {
                // An empty or null value clears the reference by storing -1 instead of a name id.
                result = !String.IsNullOrEmpty(propertyValue) ? new int?(context.GetName(propertyValue, nameAbbrev, namespaceName).Id) : new int?(-1);
            }
            return result;
        }

        internal static int FixupModifiedAuthoredNameValue(this KingdomContextWrapped context, CallemexEntity entity, int originalNameId, string propertyName, string propertyValue, string namespaceName, int authorId)
        {
            var result = originalNameId;
            if (entity.ChangeTracker.OriginalNameValues.ContainsKey(propertyName))
            {
                // As above, but the name is resolved together with the author id.
                result = !String.IsNullOrEmpty(propertyValue) ? context.GetAuthoredName(propertyValue, null, namespaceName, authorId).Id : -1;
            }
            return result;
        }

        internal static void SeparateAddedEntity<TEntity, TTable>(this KingdomContextWrapped context, IEnumerable<TEntity> entities, Action<TEntity, TTable, KingdomContextWrapped> additionalOperations)
           where TEntity : CallemexEntity
           where TTable : CallemexEntity, new()
        {
            // Now we copy the entities to the db-designer type.
            // Then we do any changes that I should not be in the basemanager entity, for conversion and copying.
            // Finally we apply the changes back to the base entities.
            foreach (var entity in entities)
            {
                // Each table entity is built, adjusted by the caller, then applied, so the
                // callback sees the final id.
                var tableEntity = context.CreateBaseTableEntityFromViewEntity<TTable>(entity);
                additionalOperations(entity, tableEntity, context);
                context.ApplyChanges(tableEntity);
            }
        }

        internal static void SeparateModifiedEntity<TEntity, TTable>(this KingdomContextWrapped context, IEnumerable<TEntity> entities, IObjectSet<TTable> tableEntitieObjectSet, Action<TEntity, TTable, KingdomContextWrapped> additionalOperations)
           where TEntity : CallemexEntity
           where TTable : CallemexEntity, new()
        {
            // For GARRALIN.Kingdom Entities
            // Now we copy the entities to the db-designer type.
            // Then we do any changes that I should not be in the basemanager entity, for conversion and copying.
            // Finally we apply the changes back to the base entities.
            foreach (var entity in entities)
            {
                // Each entity is expected to have its table row; FirstOrDefault gives null
                // otherwise.
                var tableEntity = tableEntitieObjectSet.FirstOrDefault(a => a.Id == entity.Id);
                // Tracking must start before the copy so only the changed values mark the row as
                // modified.
                tableEntity.StartTracking();
                tableEntity.CloneModifiedPropertyValues(entity);

                additionalOperations(entity, tableEntity, context);

                context.ApplyChanges(tableEntity);
            }
        }

        internal static void DeleteByParentId<TTable>(this KingdomContextWrapped context, TTable testHeader)
            where TTable : CallemexEntity
        {
            // Null or already-deleted headers are skipped, so calling twice does no harm.
            if (testHeader == null || testHeader.ChangeTracker.State == ObjectState.Deleted)
            {
                return;
            }

            testHeader.InternalMarkAsDeleted();
            context.ApplyChanges(testHeader);
        }

        /// <summary>
        /// Fixup a <see cref="TProductionVolumeHistory"/> from a <see cref="ProductionVolumeHistory"/>.
        /// </summary>
        /// <remarks>
        /// The results will have the change tracker enabled, but the base classes change tracker will not
        /// be active.  The entity that is being changed does have its changed propeties mapped to this instance.
        /// </remarks>
        /// <param name="origPoco">The original value of the <see cref="GARRALIN.Kingdom.POCO.TProductionVolumeHistory"/>.</param>
        /// <param name="entity">The object to get information about.</param>
        /// <returns>The modified <see cref="TProductionVolumeHistory"/>.</returns>
        internal static TProductionVolumeHistory CreateModifiedBaseTableEntityFromViewEntity(this GARRALIN.Kingdom.POCO.TProductionVolumeHistory origPoco, ProductionVolumeHistory entity)
        {
            // Starts from the stored row and starts tracking before assigning, so each assignment
            // is recorded as a change.
            var result = new TProductionVolumeHistory(origPoco);
            result.StartTracking();

            result.BoreholeId = entity.BoreholeId;
            result.StartDate = entity.StartDate;
            result.EndDate = entity.EndDate;
            result.OilProductionVolume = entity.OilProductionVolume;
            result.GasProductionVolume = entity.GasProductionVolume;
            result.WaterProductionVolume = entity.WaterProductionVolume;
            result.Summary = entity.Summary;
            result.StartDepth = entity.StartDepth;
            result.EndDepth = entity.EndDepth;
            result.ProducingFieldId = entity.ProducingFieldId;
            result.FormationNameId = entity.FormationNameId;
            result.AllowableProductionVolume = entity.AllowableProductionVolume;
            result.ProductionDuration = entity.ProductionDuration;
            result.Comment = entity.Comment;
            result.ProducingReservoirId = entity.ProducingReservoirId;

            return result;
        }

        /// <summary>
        /// Create a <see cref="TProductionVolumeHistory"/> from a <see cref="ProductionVolumeHistory"/>.
        /// </summary>
        /// <remarks>
        /// The results will not have a change tracker enabled. No entity references are copied.
        /// </remarks>
        /// <param name="entity">The object to get information about.</param>
        internal static TProductionVolumeHistory CreateBaseTableEntityFromViewEntity(this KingdomContextWrapped context, ProductionVolumeHistory entity)
        {
            var result = new TProductionVolumeHistory();

            // A null view entity yields an empty, untracked table entity with no id.
            if (entity == null)
            {
                return result;
            }

            result.BoreholeId = entity.BoreholeId;
            result.StartDate = entity.StartDate;
            result.EndDate = entity.EndDate;
            result.OilProductionVolume = entity.OilProductionVolume;
            result.GasProductionVolume = entity.GasProductionVolume;
            result.WaterProductionVolume = entity.WaterProductionVolume;
            result.Summary = entity.Summary;
            result.StartDepth = entity.StartDepth;
            result.EndDepth = entity.EndDepth;
            result.ProducingFieldId = entity.ProducingFieldId;
            result.FormationNameId = entity.FormationNameId;
            result.AllowableProductionVolume = entity.AllowableProductionVolume;
            result.ProductionDuration = entity.ProductionDuration;
            result.Comment = entity.Comment;
            result.ProducingReservoirId = entity.ProducingReservoirId;

            if (entity.IsNull())
            {
                return null;
            }
            // Same id rule as the generic version: keep a set id, otherwise reserve one and share
            // it back.
            if (entity.IsIdSet)
            {
                result.SetIdAndUpdateItsAssociationReferenceId(entity.Id);

            }
            else
            {
                context.SetNextID(result);
                entity.SetIdAndUpdateItsAssociationReferenceId(result.Id);
            }

            return result;
        }

        #endregion Separation methods

        /// <summary>
        /// The result of the function on the value, or null when there is no value.
        /// </summary>
        internal static TResult NotNull<T, TResult>(this T value, Func<T, TResult> function)
            where T : class
            where TResult : class
        {
            return value == null ? null : function(value);
        }

        /// <summary>
        /// The item as a sequence of one.
        /// </summary>
        internal static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// Refuses a missing value; the name tells which one in the message.
        /// </summary>
        internal static void ValidateIsNotNull(this double? value, string name)
        {
            if (!value.HasValue)
            {
                throw new System.IO.InvalidDataException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeNull, name));
            }
        }

        #region Constants

        private const int QUERY_CHUNK = 2000;

        #endregion Constants
    }
}
