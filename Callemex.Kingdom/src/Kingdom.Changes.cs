/*
 * Stages entity changes in the shared Context and persists them. AddObject, DeleteObject and their
 * batch and by-id forms mark and attach entities, and AddObject(BoreholeTDList) only stores the
 * list for later. SaveChanges writes the user's preferred TD list and collects the boreholes whose
 * TD entry changed, then runs a provider-specific bulk save. It then sends a change set to a
 * handler or the project, resets valid entities to update mode and clears the context. Delete runs
 * a two-pass detach-and-save cycle that cascades to parents, children and display infos. The
 * preprocessing, validation and audit helpers walk the same state entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using KingdomContext = GARRALIN.Kingdom.POCO.KingdomContext;

using Callemex.Bulk;
using Callemex.Configuration;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.PreferredTDList;
using PreferredTDListFile = Callemex.PreferredTDList.PreferredTDListFile;
using Callemex.ServiceModel.Contracts.Data;

namespace Callemex
{
    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        /// <summary>
        /// Starts tracking on the entity and then hands it to the context. AddObjects, DeleteObject
        /// and DeleteObject&lt;TType&gt; all reach the context through this method, and it does no
        /// null check of its own.
        /// </summary>
        public void AddObject(ICallemexEntity entity)
        {
            entity.StartTracking();
            Context.ApplyChanges(entity);
        }

        /// <summary>
        /// Set by AddObject(BoreholeTDList) and read by SavePreferredMode during SaveChanges;
        /// nothing in this file clears it after a save.
        /// </summary>
        internal BoreholeTDList CurrentBoreholeTdList
        {
            get; private set;
        }

        /// <summary>
        /// Only stages the list, and nothing is written until SaveChanges. A second call replaces
        /// the first list.
        /// </summary>
        public void AddObject(BoreholeTDList preferredTDList)
        {
            CurrentBoreholeTdList = preferredTDList;
            
        }

        /// <summary>
        /// A null collection is a no-op; each element is staged through AddObject.
        /// </summary>
        public void AddObjects(IEnumerable<ICallemexEntity> entityCollection)
        {
            if (entityCollection == null)
            {
                return;
            }

            foreach (var entity in entityCollection)
            {
                AddObject(entity);
            }
        }

        public void DeleteObject(ICallemexEntity entity)
        {
            if (entity == null)
            {
                return;
            }

            // The entity is attached through AddObject before the Delete flag is set.
            AddObject(entity);

            entity.EntityCRUDOption = CRUDOption.Delete;
            // need to set the state to be deleted, otherwise this delete flag would not be used by end user.
            entity.StartTracking();
        }

        /// <summary>
        /// A null or empty collection returns early; otherwise the sequence is enumerated again by
        /// the loop, and each element is deleted through DeleteObject.
        /// </summary>
        public void DeleteObjects(IEnumerable<ICallemexEntity> entityCollection)
        {
            if (entityCollection == null || entityCollection.Any() == false)
            {
                return;
            }

            foreach (var entity in entityCollection)
            {
                DeleteObject(entity);
            }
        }

        internal void DeleteObject<TType>(int id) where TType : class, ICallemexEntity, new()
        {
            // A blank instance carrying only the id is enough to stage the delete, so nothing is
            // loaded from the store first.
            TType objToBeDeleteed = new TType();
            objToBeDeleteed.SetId(id);
            DeleteObject(objToBeDeleteed);
        }

        internal void DeleteObjects<TType>(IEnumerable<int> ids) where TType : class, ICallemexEntity, new()
        {
            // Each id becomes its own stub entity, deleted through DeleteObject<TType>.
            foreach (int id in ids)
            {
                DeleteObject<TType>(id);
            }
        }

        public void Detach(ICallemexEntity entity)
        {
            if (entity == null)
            {
                return;
            }

            // A null entity returns early; otherwise tracking is started before the context
            // detaches it.
            entity.StartTracking();
            Context.Detach(entity);
        }

        public void GetIdByNaturalKey(IEnumerable<CallemexEntity> entityList)
        {
            // A fresh provider-specific bulk save object is created for this lookup and disposed
            // once GetIdByNaturalKeyForKingdom has run over the list.
            using (var bulkSaveWithIdReturned = GetBulkSaveObject())
            {
                bulkSaveWithIdReturned.GetIdByNaturalKeyForKingdom(entityList);
            }
        }

        public void SaveChanges()
        {
            // The preferred TD list is saved and diffed before the bulk save, so the changed
            // borehole ids are ready when the change set is built.
            List<int> boreholeIds = SavePreferredMode().ToList();

            BulkSaveChanges();

            // The change set is read from the inner context after the bulk save has run.
            ChangeSet changeSet = Context.Context.GetChangeSet();
            
            // When there is no change set but borehole TDs changed, an empty one is created so the
            // borehole refresh can still be sent.
            if (changeSet.IsNull() && boreholeIds.Any())
            {
                changeSet = new ChangeSet();
            }

            if (boreholeIds.Any())
            {
                // Throwaway Borehole instances supply the object guid and friendly name for the
                // refresh entry that lists the changed borehole ids.
                changeSet.ObjectSets.Add(new ObjectChangeSet
                {
                    RefreshOperation = DataOperation.Refresh,
                    Ids = boreholeIds.ToCollection(),
                    ObjectGuid = new Guid(new Borehole().ObjectGuid()),
                    FriendlyName = new Borehole().GetObjectName()
                });
            }

            // With no change set, and so no borehole changes either, no notification is sent.
            if(changeSet != null)
            {
                // A registered DataChangedNotificationHandler takes the notification; the project
                // is notified directly only when none is set.
                if (this.DataChangedNotificationHandler.IsNull())
                {
                    ProjectInstance.NotifyDBChange(changeSet);
                }
                else
                {
                    this.DataChangedNotificationHandler.OnDataChanged(changeSet);
                }
            }
            

            // After notification, valid entities are accepted and switched to Update, and then the
            // context is emptied.
            MarkValidEntitiesUnchangedAndSetUpdateAddOptionsToUpdateOnly();

            Context.ClearContext();
        }

        IEnumerable<int> SavePreferredMode()
        {
            PreferredTDListFile preferredListFile = new PreferredTDListFile(Project.AuthorDirectory);
            List<int> wellIDIndex = new List<int>();
            // The diff runs only when a list was staged and the author's mode is User; otherwise
            // an empty id list is returned and the file is left unchanged. A BoreholeId that
            // appears twice in either list makes ToDictionary throw.
            if (CurrentBoreholeTdList.IsNotNull() && preferredListFile.AuthorPreferredTDMode == PreferredTDMode.User)
            {
                //In the new list, some boreholes' TD are changed.
                Dictionary<int, BoreholeTDId> previousList = preferredListFile.PreferredTDList.Pairs.ToDictionary(b => b.BoreholeId);
                Dictionary<int, BoreholeTDId> currentDic = CurrentBoreholeTdList.Pairs.ToDictionary(b => b.BoreholeId);
                // The intersection is kept as a dictionary so the ContainsKey checks below act as
                // set lookups.
                var intersect = previousList.Keys.Intersect(currentDic.Keys).ToDictionary(b => b);

                // Example: previous {1:A, 2:B, 3:C} and current {2:B, 3:D, 4:E} give intersect {2,
                // 3}. Borehole 3 changed TD, 1 was removed and 4 was added, so wellIDIndex ends as
                // [3, 1, 4].
                wellIDIndex = intersect.Keys.Where(id => previousList[id].TDId != currentDic[id].TDId).ToList();

                wellIDIndex.AddRange(previousList.Where(b => !intersect.ContainsKey(b.Key)).Select(b => b.Key).ToList());

                wellIDIndex.AddRange(currentDic.Where(b => !intersect.ContainsKey(b.Key)).Select(b => b.Key).ToList());

                // The file is overwritten with the current list only after the diff against the
                // old contents is done.
                preferredListFile.SaveExistingPreferredTDList(CurrentBoreholeTdList);
             }
            
            return wellIDIndex;
        }

        public IEnumerable<ICallemexEntity> EntitiesWithError
        {
            get
            {
                // Returns an unmaterialized query over unchanged, added and modified entries, so
                // it is re-evaluated each time the result is enumerated.
                var entitiesToValidate = Context.Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                                                           .Where(e => e.HasErrors);
                return entitiesToValidate;
            }
        }

        public IEnumerable<ICallemexEntity> EntitiesWithWarning
        {
            get
            {
                // Same query as EntitiesWithError, filtered on warnings instead of errors.
                var entitiesToValidate = Context.Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                                                           .Where(e => e.HasWarnings);
                return entitiesToValidate;
            }
        }

        internal void BulkSaveChanges()
        {
            // The bulk save object, and the KingdomContext it was built with, exist only for this
            // one save and are disposed after it.
            using (BulkSave bulkSave = GetBulkSaveObject())
            {
                bulkSave.BulkSaveData();
            }
        }
        
        internal BulkSave GetBulkSaveObject()
        {
            // Oracle gets BulkSaveOracle; Sql and any other provider type fall back to
            // BulkSaveSql. Each call opens a new KingdomContext from the connection string of the
            // concrete Project.
            switch (ProjectInstance.ProviderType)
            {
                case ProviderType.Oracle:
                    return new BulkSaveOracle(this, new KingdomContext(((Project)Project).KingdomContextConnectionString));
                case ProviderType.Sql:
                    return new BulkSaveSql(this, new KingdomContext(((Project)Project).KingdomContextConnectionString));
                default:
                    return new BulkSaveSql(this, new KingdomContext(((Project)Project).KingdomContextConnectionString));
            }
        }

        internal void PreProcess()
        {
            // The bulk preprocessor and the well-plan step run before the seismic datum and author
            // directories are stamped onto entries.
            CallemexBulkPreProcessor.PreProcess(Context);
            CallemexBulkPreProcessor.ProcessWellPlan(Context);
            SetSeismicDatum();
            SetAuthorDirectory();
        }

        public void PreprocessWithProject()
        {
            // Unlike PreProcess, this skips the bulk preprocessor and well-plan steps but also
            // stamps the project directory onto seismic data.
            SetSeismicDatum();
            SetAuthorDirectory();
            SetProjectDirectory();
        }

        internal void SetLastModfiyUser()
        {
            // Matches on the exact runtime type name, so a type with any other name is skipped.
            // The ToList snapshots the entries before each one is stamped.
            foreach (var item in Context.GetObjectStateEntries(EntityState.Added).Where(item => item.GetType().Name == "Borehole").ToList())
            {
                item.SetLastModifyWithWindowsLoginUser();
            }
        }

        /// <summary>
        /// Returns at once when the list is empty, so the steps below run only for a non-empty
        /// list; an empty batch leaves the context untouched.
        /// </summary>
        internal void Delete(List<ICallemexEntity> entitiesToDelete)
        {
            if (!entitiesToDelete.Any())
            {
                return;
            }

            // First pass: detach views and save, detach the requested entities, then mark the
            // related parents, children and display infos as deleted.
            DetachAndDelete();
            DetachDeletedEntities(entitiesToDelete);
            DeleteDependencies();
            // repeat detach and delete on parents and children
            var deleted = Context.GetObjectStateEntries(EntityState.Deleted).Where(e => !e.IsNull() && e.IsEntityValid).ToList();
            if (!deleted.Any())
            {
                return;
            }
            // SeparateViews runs on the context before the second detach-and-save pass.
            Context.SeparateViews(Context);
            DetachAndDelete();
            DetachDeletedEntities(deleted);
        }

        public void DeleteDependencies()
        {
            // Only non-null, valid Deleted entries take part in the cascade; an empty set returns
            // before anything is marked.
            var entityList = Context.GetObjectStateEntries(EntityState.Deleted).Select(b => (ICallemexEntity)b).Where(e => !e.IsNull() && e.IsEntityValid).ToList();
            if (!entityList.Any())
            {
                return;
            }
            Context.MarkParentAsDeleted(entityList);
            Context.MarkChildrenAsDeleted(entityList);
            DeleteDisplayInfosIfNeeded(entityList);
        }

        private void DetachAndDelete()
        {
            // First detach is done to remove views from the context
            foreach (CallemexEntity entityToBeDeleted in Context.GetObjectStateEntries(EntityState.Deleted).Where(b => b.IsNotNull() && b.IsView))
            {
                Context.Detach(entityToBeDeleted);
            }
            // Thn delete the entities that are not views
            Context.SaveChanges();
        }

        /// <summary>
        /// Removes each given entity from the context after the save, so it is no longer tracked.
        /// </summary>
        private void DetachDeletedEntities(IEnumerable<ICallemexEntity> entitiesToDelete)
        {
            foreach (ICallemexEntity entity in entitiesToDelete)
            {
                Context.Detach(entity);
            }
        }

        private void SetAuthorDirectory()
        {
            // Each added or modified AuthoredAndFileBaseEntity has its author directory fixed up
            // by the project instance.
            var entitiesAuthored = Context.GetObjectStateEntries(EntityState.Added | EntityState.Modified)
                                                            .Where(e => e is AuthoredAndFileBaseEntity)
                                                            .Select(e => (AuthoredAndFileBaseEntity)e);
            foreach (var entity in entitiesAuthored)
            {
                ProjectInstance.FixupEntityAuthorDirectory(entity);
            }
        }

        private void SetProjectDirectory()
        {
            // Added or modified 3D and 2D seismic data both receive the current project directory,
            // in two separate passes.
            var seismicsData3D = Context.GetObjectStateEntries(EntityState.Added | EntityState.Modified)
                                                            .Where(e => e is SeismicData3D)
                                                            .Select(e => (SeismicData3D)e);
            foreach (var entity in seismicsData3D)
            {
                entity.ProjectDirectory = Project.ProjectDirectory;
            }

            var seismicsData2D = Context.GetObjectStateEntries(EntityState.Added | EntityState.Modified)
                                                .Where(e => e is SeismicData2D)
                                                .Select(e => (SeismicData2D)e);
            foreach (var entity in seismicsData2D)
            {
                entity.ProjectDirectory = Project.ProjectDirectory;
            }
        }

        private void SetSeismicDatum()
        {
            // Only Added entries get the project's seismic datum; modified entries keep the value
            // they already have.
            var entitiesWithSeismicDatum = Context.GetObjectStateEntries(EntityState.Added)
                                                            .Select(e => e as ISeismicDatumEntity)
                                                            .Where(b => b.IsNotNull());
            foreach (var entity in entitiesWithSeismicDatum)
            {
                entity.SeismicDatum = ProjectInstance.SeismicDatum;
            }
        }

        private void DeleteWellsIfNeeded(List<ICallemexEntity> entitiesToDelete)
        {
            // A well is staged for deletion only when every borehole the store holds for it is
            // among those being deleted.
            var boreholesToDelete = entitiesToDelete.OfType<Borehole>().ToList();
            if (boreholesToDelete.Any() == false)
            {
                return;
            }

            var deletedBoreholeIds = boreholesToDelete.Select(b => b.Id).ToList();
            var wellIds = new List<int>();

            foreach (var b in boreholesToDelete)
            {
                if (wellIds.Contains(b.WellId) == false)
                {
                    wellIds.Add(b.WellId);
                }
            }
            wellIds.Distinct();
            foreach (var wellId in wellIds)
            {
                // Example: well 7 has boreholes 10 and 11 in the store. Deleting only 10 leaves 11
                // and keeps the well; deleting both marks a stub Well 7 as deleted. The ids are
                // pulled into memory by ToList before they are checked against the local list.
                if (Context.PocoContext.BoreholeSet
                            .Where(b => b.WellId == wellId)
                            .Select(b => b.Id)
                            .ToList()
                            .Where(b => deletedBoreholeIds.Contains(b) == false)
                            .Count() == 0)
                {
                    var wellToDelete = new Well();
                    wellToDelete.SetIdAndUpdateItsAssociationReferenceId(wellId);
                    wellToDelete.InternalMarkAsDeleted();
                    Context.ApplyChanges(wellToDelete);
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "item")]
        private void DeleteDisplayInfosIfNeeded(List<ICallemexEntity> entitiesToDelete)
        {
            var possibleParentEntities = entitiesToDelete.OfType<IInternalHasDisplayInfo>().ToList();
            if (possibleParentEntities.Any() == false)
            {
                return;
            }

            // Each parent is keyed as TableGuid plus ":" plus Id, formatted with the invariant
            // culture so the keys match those built in DeleteDisplayInfoInContext.
            var displayInfoUniqueKeysToBeDeleted = possibleParentEntities.Select(b => ((CallemexEntity)b).TableGuid() + ":" + b.Id.ToString(CultureInfo.InvariantCulture)).ToList();
            if (displayInfoUniqueKeysToBeDeleted.Any() == false)
            {
                return;
            }

            var parentIds = possibleParentEntities.Select(b => b.Id);
            var displayInfoIdListInContext = Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Deleted | EntityState.Modified)
                                                             .Where(e => e is DisplayInfo)
                                                             .Select(e => e.Id)
                                                             .ToList();

            // Display infos in the store whose ParentId matches a parent id, and that the context
            // is not already tracking, are loaded so they can be attached and then marked.
            var displayInfoListInDB = Context.PocoContext.DisplayInfoSet
                .Where(b => parentIds.Contains(b.ParentId))
                .Where(e => !displayInfoIdListInContext.Contains(e.Id));

            foreach (var item in displayInfoListInDB)
            {
                // Each row from the store is wrapped in a DisplayInfo entity and applied to the
                // context, so the next step can find it among the state entries.
                Context.ApplyChanges(new DisplayInfo(item));
            }

            DeleteDisplayInfoInContext(displayInfoUniqueKeysToBeDeleted);
        }

        private void DeleteDisplayInfoInContext(IEnumerable<string> displayInfoUniqueKeysToBeDeleted)
        {
            // Tracked display infos whose own TableGuid:Id key appears in the list are flagged for
            // deletion, both on the entity and in the context's object state.
            var displayInfoInDBs = Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Deleted | EntityState.Modified)
                                         .OfType<DisplayInfo>().Where(e => displayInfoUniqueKeysToBeDeleted.Contains(e.TableGuid() + ":" + e.Id.ToString(CultureInfo.InvariantCulture)));

            foreach (var displayInfo in displayInfoInDBs)
            {
                displayInfo.InternalMarkAsDeleted();
                Context.ChangeObjectState(displayInfo, EntityState.Deleted);
            }
        }
        
        public void DeleteWellById(int wellId)
        {
            try
            {
                var wellToDelete = new Well();
                wellToDelete.SetIdAndUpdateItsAssociationReferenceId(wellId);
                // The stub well needs an entity key built from its entity set before it can be
                // marked deleted and applied.
                EntityKey wellEntityKey = Context.CreateEntityKey(wellToDelete.EntitySetName, wellToDelete);
                wellToDelete.EntityKey = wellEntityKey;
                wellToDelete.MarkAsDeleted();
                Context.ApplyChanges(wellToDelete);
            }
            catch (OptimisticConcurrencyException)
            {
            }
        }

        internal void MarkValidEntitiesUnchangedAndSetUpdateAddOptionsToUpdateOnly()
        {
            // A null context is a no-op. Invalid entities keep their current state and CRUD
            // option.
            if (Context != null)
            {
                var entitiesToProcess = Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                                                .Where(e => e != null && e.IsEntityValid);
                foreach (var entity in entitiesToProcess)
                {
                    entity.AcceptChanges();
                    entity.EntityCRUDOption = CRUDOption.Update;
                }
            }
        }

        internal void ValidateEntries()
        {
            // The author ids from the common context are passed to the validator along with the
            // added, deleted and modified entries.
            var idLits = ProjectInstance.CommonContext.Authors.Select(a => a.Id).ToList();
            var entitiesToValidate = Context.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified)
                                                            .Where(item => !item.IsNull()).ToList();

            KingdomContextValidator.ValidateEntries(Context, entitiesToValidate, idLits, null);
        }

        public void CheckAudit()
        {
            var entitiesToProcess = Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                                            .Where(item => !item.IsNull()).ToList();
            foreach (var entity in entitiesToProcess)
            {
                // Every non-null unchanged, added or modified entry runs its own audit check
                // against its id, its audit data and the context.
                entity.CheckAudit(entity.Id, entity.Audit, Context);
            }

            // The audit-user stamp is skipped while the project is creating an audit user;
            // otherwise added and modified entries that carry audit user info are checked against
            // the current audit user id.
            if (!Project.IsInAuditUserCreate)
            {
                int currentAuditUserId = Project.CurrentAuditUserId;
                var entitiesWithAuditUserInfo = Context.GetObjectStateEntries(EntityState.Added | EntityState.Modified).OfType<IEntityWithAuditUserInfo>().ToList();
                foreach (var entity in entitiesWithAuditUserInfo)
                {
                    entity.CheckAuditUser(currentAuditUserId);
                }
            }
        }
    }
}
