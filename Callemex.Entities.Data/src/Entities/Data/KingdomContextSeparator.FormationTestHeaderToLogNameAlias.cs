/*
 * Turns edited view entities (formation test headers, formation top names and picks, geophones,
 * grids, horizons, interval values, interval rule groups, log aliases and log name aliases) into
 * changes on the base tables behind them, queued through the wrapped context. For each view type,
 * an internal SeparateView splits the views by change-tracker state and hands each group to
 * private Added, Modified and Deleted handlers, in that order. Added handlers build a base-table
 * entity from the view, resolve reference ids, and often write those ids back onto the view.
 * Modified handlers rebuild the table entity keyed by the view's Id, and Deleted handlers mark a
 * row with that Id as deleted. Each result is passed to InternalApplyChanges; grids and horizons
 * also write or delete files on disk.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity.Core;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Data;
    using Callemex.Entities.Files;
    using GARRALIN.Kingdom;
    using Callemex.Segy;


    internal partial class KingdomContextSeparator
    {
        #region View Saving

        /// <summary>
        /// Copies each new test header view into a TTestHeader row and queues it as an insert.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FormationTestHeader> entities)
        {
            foreach (var view in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<TTestHeader>(view);
                
                // normalize reference properties

                if (view.FormationNameId == null || view.FormationNameId <= 0)
                {
                    table.FormationNameId = view.FormationNameId = -1;
                }
                if (view.ProducingFieldId == null || view.ProducingFieldId <= 0)
                {
                    table.ProducingFieldId = view.ProducingFieldId = -1;
                }

                
                context.InternalApplyChanges(table);

            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FormationTestHeader> entities)
        {
            foreach (var view in entities)
            {
                // The second type argument is the POCO type the modified row is built as; the row
                // is keyed by the view's Id.
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TTestHeader, GARRALIN.Kingdom.POCO.TTestHeader>(view, view.Id);

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FormationTestHeader> entities)
        {
            foreach (var entity in entities)
            {
                // The row is looked up in the context's TTestHeaderSet first, and only a row that
                // is found is marked deleted.
                var entityToDelete = context.TTestHeaderSet.FirstOrDefault(t => t.Id == entity.Id);

                // A header with no matching row is skipped, so deleting one that is already gone
                // does nothing.
                if (entityToDelete == null)
                {
                    continue;
                }

                entityToDelete.InternalMarkAsDeleted();
                context.InternalApplyChanges(entityToDelete);
            }
        }


        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FormationTopName> views)
        {
            // Where is lazy, so each state filter runs only when its handler loops over it. The
            // three groups are handled in the order added, modified, deleted.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }


        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FormationTopName> entities)
        {
            foreach (var view in entities)
            {
                // A new formation top name is stored as an AuthoredName under the "FormationTop"
                // namespace argument; the returned row is what the later steps update.
                var authoredName = AddAuthoredName(context, view, "FormationTop");

                // A Symbol object on the view takes precedence. SymbolId is copied only when there
                // is no Symbol object and SymbolId has a value; otherwise no symbol is set.
                if (view.Symbol != null)
                {
                    UpdateSymbolId(view.Symbol, authoredName);

                }
                else if (view.SymbolId.HasValue)
                {
                    authoredName.SymbolId = view.SymbolId.Value;
                }


                // The id fixup runs after the symbol is settled and before the display info is
                // created, and the display info is built from the same authored name.
                FixAuthoredNameId(context, view, authoredName);

                CreateDisplayInfo(context, authoredName, view);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FormationTopName> entities)
        {
            foreach (var view in entities)
            {
                // Each modified name goes through the same order of steps as an added one: build
                // the authored name, track its changes, fix its id, then refresh its display info.
                var authoredName = ModifyAuthoredName(context, view);

                TrackAuthoredNameChanges(context, authoredName);

                FixAuthoredNameId(context, view, authoredName);

                UpdateDisplayInfo(context, authoredName, view);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FormationTopName> entities)
        {
            foreach (var view in entities)
            {
                // DeleteEntity returns the authored-name row, and its TableGuid together with the
                // row is used to remove the matching display info.
                var authoredName = DeleteEntity<AuthoredName>(context, view.Id);
                DeleteDisplayInfo(context, authoredName, authoredName.TableGuid());
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FormationTopPick> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }


        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            foreach (var view in entities)
            {
                // A formation top pick is stored as a SurfacePick row; the view's Depth becomes
                // PickDepth and its FormationTopNameId becomes AuthoredNameId.
                var surfacePick = context.CreateBaseTableEntityFromViewEntity<SurfacePick>(view);
                surfacePick.PickDepth = view.Depth;
                surfacePick.AuthoredNameId = view.FormationTopNameId;

                // resolve reference properties

                if (!String.IsNullOrEmpty(view.QualityName))
                {
                    surfacePick.QualityId = view.QualityId = context.GetName(view.QualityName, view.QualityAbbrev, "PickQuality").Id;
                }

                context.InternalApplyChanges(surfacePick);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            foreach (var view in entities)
            {
                var surfacePick = context.CreateModifiedBaseTableEntityFromViewEntity<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick>(view, view.Id);
                
                surfacePick.PickDepth = view.Depth;
                surfacePick.AuthoredNameId = view.FormationTopNameId;

                // FixupModifiedNameValue takes the current QualityId along with the view's quality
                // name and abbreviation under "PickQuality", and returns the id to use. The result
                // is stored on both the pick and the view so they stay in step.
                surfacePick.QualityId = view.QualityId = context.FixupModifiedNameValue(view, surfacePick.QualityId, "QualityName", view.QualityName, "PickQuality", view.QualityAbbrev);

                context.InternalApplyChanges(surfacePick);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities)
        {
            foreach (var view in entities)
            {
                // The deletion is built as a new stub that carries only the view's Id. Unlike the
                // test-header path, the existing row is not looked up first.
                var surfacePick = new SurfacePick();
                surfacePick.Id = view.Id;

                surfacePick.InternalMarkAsDeleted();
                context.InternalApplyChanges(surfacePick);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Geophone> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Geophone> entities)
        {
            foreach (Geophone entity in entities)
            {
                // The geophone's name is resolved to an authored name owned by the geophone's
                // author, and its Id is written onto the view.
                var authoredName = context.GetAuthoredName(entity.Name, entity.Abbreviation, "Geophone", entity.OwningAuthorId);
                entity.AuthoredNameId = authoredName.Id;

                // The shared display info is keyed by the authored name's TableGuid and Id. For
                // that reason the authored name has to be resolved before this call.
                var displayInfo = context.GetSharedDisplayInfo(authoredName.TableGuid(), authoredName.Id, entity.OwningAuthorId, entity);

                // Both resolved ids are set on the view before the SurfacePick is built from it
                // below.
                entity.DisplayInfoId = displayInfo.Id;

                var fp = context.CreateBaseTableEntityFromViewEntity<SurfacePick>(entity);
                fp.PickDepth = entity.Depth;

                context.InternalApplyChanges(fp);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Geophone> entities)
        {
            foreach (var geophone in entities)
            {
                var surfacePick = context.CreateModifiedBaseTableEntityFromViewEntity<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick>(geophone, geophone.Id);
                // The authored-name id is fixed up from the geophone's Name under "Geophone" for
                // its owning author, starting from the id the pick currently holds.
                surfacePick.AuthoredNameId = context.FixupModifiedAuthoredNameValue(geophone, surfacePick.AuthoredNameId, "Name", geophone.Name, "Geophone", geophone.OwningAuthorId);

                // make sure our view entity has these updated
                geophone.AuthoredNameId = surfacePick.AuthoredNameId;

                context.InternalApplyChanges(surfacePick);

                // The display info row is rebuilt from the same geophone view but keyed by
                // DisplayInfoId, not by the geophone's Id. It is queued after the surface pick.
                var displayInfo = context.CreateModifiedBaseTableEntityFromViewEntity<DisplayInfo, GARRALIN.Kingdom.POCO.DisplayInfo>(geophone, geophone.DisplayInfoId);

                context.InternalApplyChanges(displayInfo);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Geophone> entities)
        {
            foreach (var geophone in entities)
            {
                // Only the SurfacePick row is marked deleted; the authored name and display info
                // are left alone by this handler.
                var surfacePick = new SurfacePick();
                surfacePick.Id = geophone.Id;

                surfacePick.InternalMarkAsDeleted();
                context.InternalApplyChanges(surfacePick);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Grid> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Grid> entities)
        {
            foreach (var entity in entities)
            {
                // The grid file is created and the entity updated first, so the base manager
                // object below is built from the updated entity. The display info is then attached
                // to that object.
                CreateFileAndModifyEntity(context, entity);
                
                var o = CreateBaseManagerObject(context, entity);
                CreateDisplayInfo(context, o, entity);
            }
        }


        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Grid> entities)
        {
            foreach (var entity in entities)
            {
                // The modified grid is written to its own path with "~" appended. For example, a
                // FilePath of "a.grd" is saved to "a.grd~".
                entity.SaveModifiedGridToFile(entity.FilePath + "~");

                // The base manager object is rebuilt, fixed, and then used to update the display
                // info.
                var bmo = ModifyBaseManagerObject(context, entity);

                // handle any other mismatched references
                FixEntity(bmo, entity);

                UpdateDisplayInfo(context, bmo, entity);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Grid> entities)
        {
            foreach (var entity in entities)
            {
                // The row is removed first, then the file at FilePath, then the display info keyed
                // by the grid's TableGuid.
                DeleteEntity(context, entity);
                DeleteFile(entity.FilePath);
                DeleteDisplayInfo(context, entity, entity.TableGuid());
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Horizon> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }


        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Horizon> entities)
        {
            foreach (var entity in entities)
            {
                // UpdateEntityInfo runs before the base manager object is created from the
                // horizon, and the display info is attached to that object.
                UpdateEntityInfo(context, entity);

                var o = CreateBaseManagerObject(context, entity);
                CreateDisplayInfo(context, o, entity);

            }
        }


        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Horizon> entities)
        {
            foreach (var entity in entities)
            {
                // The horizon is saved to disk before its table rows are rebuilt, and each horizon
                // is wrapped separately.
                try
                {
                    entity.SaveHorizonToDisk();

                    var bmo = ModifyBaseManagerObject(context, entity);

                    // handle any other mismatched references
                    FixEntity(bmo, entity);

                    UpdateDisplayInfo(context, bmo, entity);

                }
                catch (Exception ex)
                {

                    DeleteFile(entity.Surface.FilePath);
                    entity.AddEntityError(new ComponentModel.EntityError(ex));

                }
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Horizon> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion follows the grid order: row, then file, then display info.
                DeleteEntity(context, entity);
                DeleteFile(entity.FilePath);
                DeleteDisplayInfo(context, entity, entity.TableGuid());

            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            foreach (IntervalDateTimeValue view in entities)
            {
                // Interval date-time values map one-to-one onto TIntervalDateTimeValue rows with
                // no reference fixups.
                var table = context.CreateBaseTableEntityFromViewEntity<TIntervalDateTimeValue>(view);

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            foreach (IntervalDateTimeValue view in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TIntervalDateTimeValue, GARRALIN.Kingdom.POCO.TIntervalDateTimeValue>(view, view.Id);

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<IntervalDateTimeValue> entities)
        {
            foreach (var entity in entities)
            {
                // As with test headers, a missing row is skipped rather than treated as an error.
                var entityToDelete = context.TIntervalDateTimeValueSet.FirstOrDefault(t => t.Id == entity.Id);

                if (entityToDelete == null)
                {
                    continue;
                }

                entityToDelete.InternalMarkAsDeleted();
                context.InternalApplyChanges(entityToDelete);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<IntervalRuleGroup> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<IntervalRuleGroup> entities)
        {
            foreach (var view in entities)
            {
                // interval rule groups use the AuthoredName base table but pretend that its just the base rule group table

                var authoredName = context.CreateBaseTableEntityFromViewEntity<AuthoredName>(view);
                // The AuthoredName row is placed in the "IntervalRuleGroup" namespace with TypeId
                // -1. It is queued before the RuleGroup so that its Id can be copied into
                // RuleGroup.AuthoredNameId.
                authoredName.NamespaceId = context.FindNamespaceId("IntervalRuleGroup");
                authoredName.TypeId = -1;
                context.InternalApplyChanges(authoredName);

                var table = context.CreateBaseTableEntityFromViewEntity<RuleGroup>(view);

                // normalize reference properties

                table.AuthoredNameId = authoredName.Id;

                context.InternalApplyChanges(table);


            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<IntervalRuleGroup> entities)
        {
            foreach (var view in entities)
            {
                // interval rule groups use the AuthoredName base table but pretend that its just the base rule group table

                var authoredName = context.CreateModifiedBaseTableEntityFromViewEntity<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName>(view, view.Id);

                // Only the AuthoredName row is updated for a modified group; the RuleGroup row is
                // not touched here.
                context.InternalApplyChanges(authoredName);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<IntervalRuleGroup> entities)
        {
            foreach (var view in entities)
            {
                // interval rule groups use the AuthoredName base table but pretend that its just the base rule group table

                var ruleGroup = new RuleGroup();
                // The RuleGroup and AuthoredName stubs both use the view's Id as their key. The
                // rule group is marked deleted first, then the authored name it refers to.
                ruleGroup.Id = view.Id;
                ruleGroup.InternalMarkAsDeleted();
                context.InternalApplyChanges(ruleGroup);

                var authoredName = new AuthoredName();
                authoredName.Id = view.Id;
                authoredName.InternalMarkAsDeleted();
                context.InternalApplyChanges(authoredName);

            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }


        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
        {
            foreach (IntervalTimeValue view in entities)
            {
                // IntervalTimeValue views are stored in the same TIntervalDateTimeValue table as
                // the date-time values above, with the same add, modify and delete steps.
                var table = context.CreateBaseTableEntityFromViewEntity<TIntervalDateTimeValue>(view);
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
        {
            foreach (IntervalTimeValue view in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TIntervalDateTimeValue, GARRALIN.Kingdom.POCO.TIntervalDateTimeValue>(view, view.Id);

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
        {
            foreach (var entity in entities)
            {
                // Like the date-time path, a missing row is skipped.
                var entityToDelete = context.TIntervalDateTimeValueSet.FirstOrDefault(t => t.Id == entity.Id);

                if (entityToDelete == null)
                {
                    continue;
                }

                entityToDelete.InternalMarkAsDeleted();
                context.InternalApplyChanges(entityToDelete);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<LogAlias> views)
        {
            // Only added and deleted log aliases are handled; views in the Modified state are not
            // passed on here.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<LogAlias> entities)
        {
            foreach (var entity in entities)
            {
                // The log name is found or created with the alias name passed as both of the first
                // two arguments. Its Id is then pushed into the alias and its association
                // references; no row is queued through InternalApplyChanges here.
                var id = context.FindOrCreateLogName(entity.LogAliasName, entity.LogAliasName, "").Id;
                entity.SetIdAndUpdateItsAssociationReferenceId(id);
            }
        }
        
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<LogAlias> entities)
        {
            foreach (var entity in entities)
            {
                // Every TLogNameAlias row whose LogNameId is the alias's Id and whose owner is the
                // current author is deleted, and rows owned by other authors are kept. ToList
                // reads all matches before any deletion is queued.
                foreach (var alias in context.TLogNameAliasSet.Where(a => a.LogNameId == entity.Id && a.OwningAuthorId == context.CurrentAuthorId).ToList())
                {
                    // Each deletion is a new stub that carries only the row's Id.
                    var del = new TLogNameAlias();
                    del.Id = alias.Id;

                    del.InternalMarkAsDeleted();
                    context.InternalApplyChanges(del);
                }

            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<LogNameAlias> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<LogNameAlias> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<TLogNameAlias>(entity);
                
                // normalize reference properties

                table.LogNameId = entity.LogAliasId;
                // First throws InvalidOperationException when no shared name matches. The found id
                // is also stored on the view as NameId.
                table.AliasedLogNameId = entity.NameId = context.SharedNameSet.First(n => n.Name == entity.Name && n.Namespace.Name == "LogData").Id;

                // Ownership is taken from the parent LogAlias and copied onto both the row and the
                // view.
                table.OwningAuthorId = entity.OwningAuthorId = entity.LogAlias.OwningAuthorId;

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<LogNameAlias> entities)
        {
            foreach (var view in entities)
            {
                // A modified log name alias is rebuilt from the view and keyed by its Id, with no
                // reference lookups.
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TLogNameAlias, GARRALIN.Kingdom.POCO.TLogNameAlias>(view, view.Id);

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<LogNameAlias> entities)
        {
            foreach (var view in entities)
            {
                // The deletion is built as a stub keyed by the view's Id, without looking the row
                // up first.
                var table = new TLogNameAlias();
                table.Id = view.Id;

                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }


        #endregion

    }
}
