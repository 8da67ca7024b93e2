/*
 * Turns change-tracked view objects of several kinds into writes against their table entities and
 * authored names, with one public SeparateView overload per kind. Each overload filters its views
 * by ChangeTracker.State and passes the Added, Modified and Deleted groups, in that order, to
 * private overloads for that kind; views in any other state are passed over. Every handler works
 * through the same KingdomContextWrapped context. Some kinds go through base manager objects, disk
 * files and display info, some build a table entity and submit it with InternalApplyChanges, and
 * name-only kinds read and write AuthoredName rows directly.
 */
using System;
using System.Linq;
using System.Data.Entity;
using System.Collections.Generic;

using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;

using GARRALIN.Kingdom.POCO;

namespace Callemex.Entities.Data
{
    #region KingdomContextWrapped

    internal partial class KingdomContextSeparator
    {
        /// <summary>
        /// Where is lazy, so each filter runs only when its handler loops over it. The views
        /// sequence is therefore enumerated three times, and each group takes the entities whose
        /// state matches at the moment that group is iterated.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Contour> views)
        {
            // Added contours are handled before modified and deleted ones. A contour in a state
            // other than these three falls into no group, and nothing is written for it.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Contour> entities)
        {
            foreach (var entity in entities)
            {
                // UpdateEntityInfo runs before CreateBaseManagerObject, so the base object is
                // built from the contour as that call left it. CreateDisplayInfo needs the base
                // object returned on the next line, so these three steps cannot be reordered.
                UpdateEntityInfo(context, entity);
                var baseEntity = CreateBaseManagerObject(context, entity);
                CreateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Contour> entities)
        {
            foreach (var entity in entities)
            {
                // The base object comes back from ModifyBaseManagerObject. FixEntity is then given
                // both objects, and the display info update comes last so it sees them after that
                // call. Unlike faults and polygons, no disk save happens on this path.
                var baseEntity = ModifyBaseManagerObject(context, entity);
                FixEntity(baseEntity, entity);
                UpdateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Contour> entities)
        {
            foreach (var entity in entities)
            {
                // The base entity, the file at FilePath and the display info keyed by the
                // contour's TableGuid() are removed in turn. All three calls use the view entity
                // itself, so no row lookup is made here.
                DeleteEntity(context, entity);
                DeleteFile(entity.FilePath);
                DeleteDisplayInfo(context, entity, entity.TableGuid());
            }
        }

        /// <summary>
        /// 3D control point sets use the same three-way split, but their base entity is an authored
        /// name rather than a manager object.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ControlPointSet3D> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ControlPointSet3D> entities)
        {
            foreach (var entity in entities)
            {
                // The authored name comes from GetAuthoredName using name, abbreviation,
                // ControlPointSetNamespace and owner. That name is the base entity the next three
                // steps attach to.
                var baseEntity = context.GetAuthoredName(entity.Name, entity.Abbreviation, ControlPointSetNamespace, entity.OwningAuthorId);
                // FixAuthoredNameId links the view to that name before display info and point data
                // are written. Location3DNumberPoints and the literal 3 are passed through
                // unchanged.
                FixAuthoredNameId(context, entity, baseEntity);
                CreateDisplayInfo(context, baseEntity, entity);
                UpdateControlPointSet(context, baseEntity, entity, entity.Location3DNumberPoints, 3);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ControlPointSet3D> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.GetAuthoredName(entity.Name, entity.Abbreviation, ControlPointSetNamespace, entity.OwningAuthorId);
                // The modified path gets the name in the same way, but TrackAuthoredNameChanges
                // runs first. The control point update also comes before the display info update
                // here, which is the reverse of the added path.
                TrackAuthoredNameChanges(context, baseEntity);
                FixAuthoredNameId(context, entity, baseEntity);
                ModifiedUpdateControlPointSet(context, baseEntity, entity, entity.Location3DNumberPoints, 3);
                UpdateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ControlPointSet3D> entities)
        {
            foreach (var entity in entities)
            {
                // The control point set row is deleted by the view's Id, while the authored name
                // is deleted by AuthoredNameId, a separate key. The AuthoredName returned by the
                // second call supplies both the object and the TableGuid used for removing display
                // info.
                DeleteEntity<TControlPointSet>(context, entity.Id);
                var authoredNameEntity = DeleteEntity<AuthoredName>(context, entity.AuthoredNameId);
                DeleteDisplayInfo(context, authoredNameEntity, authoredNameEntity.TableGuid());
            }
        }
        /// <summary>
        /// Eco cases take the table-entity route: build a TEcoCase, set its links and submit it
        /// with InternalApplyChanges.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<EcoCase> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<EcoCase> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<TEcoCase>(entity);
                // Only a non-empty Name produces an authored name. With a null or empty Name,
                // AuthoredNameId stays whatever CreateBaseTableEntityFromViewEntity gave it, and
                // the view's value is not touched.
                if (!String.IsNullOrEmpty(entity.Name))
                {
                    // The chained assignment writes the same Id to both the base entity and the
                    // view. For example, if GetAuthoredName returns a name with Id 42, both
                    // AuthoredNameId properties become 42.
                    baseEntity.AuthoredNameId = entity.AuthoredNameId = context.GetAuthoredName(entity.Name, entity.Abbreviation, "EcoCase", entity.OwningAuthorId).Id;
                }
                // Every scenario has its CaseId set to baseEntity.Id before the case is applied,
                // so each scenario points at the Id the base entity holds at this moment.
                foreach (var baseEntityScenario in entity.Scenarios) { baseEntityScenario.CaseId = baseEntity.Id; }
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<EcoCase> entities)
        {
            foreach (var entity in entities)
            {
                // The modified TEcoCase is built from the view and its Id.
                // FixupModifiedAuthoredNameValue receives the current AuthoredNameId, the property
                // name "Name", the name value and the owner, and its return value replaces the
                // base entity's name id.
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TEcoCase, GARRALIN.Kingdom.POCO.TEcoCase>(entity, entity.Id);
                baseEntity.AuthoredNameId = context.FixupModifiedAuthoredNameValue(entity, baseEntity.AuthoredNameId, "Name", entity.Name, "EcoCase", entity.OwningAuthorId);
                // Copying the id back keeps the view's AuthoredNameId equal to the table entity's.
                // Scenarios are not relinked on this path.
                entity.AuthoredNameId = baseEntity.AuthoredNameId;
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<EcoCase> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion needs no stored row: a new TEcoCase carrying only the Id is marked
                // deleted and applied.
                var baseEntity = new TEcoCase();
                baseEntity.Id = entity.Id;
                baseEntity.InternalMarkAsDeleted();
                context.InternalApplyChanges(baseEntity);
            }
        }
        /// <summary>
        /// Faults follow the contour pattern, with an extra step that writes to disk.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Fault> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Fault> entities)
        {
            foreach (var entity in entities)
            {
                // CreateFileAndModifyEntity runs before CreateBaseManagerObject, so the base
                // object is created from the fault as that call left it.
                CreateFileAndModifyEntity(context, entity);
                var baseEntity = CreateBaseManagerObject(context, entity);
                CreateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Fault> entities)
        {
            foreach (var entity in entities)
            {
                // The fault is saved to disk first. The base object, FixEntity and display info
                // steps then follow in the same order as for contours.
                entity.SaveFaultToDisk();
                var baseEntity = ModifyBaseManagerObject(context, entity);
                FixEntity(baseEntity, entity);
                UpdateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Fault> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion runs in the same order as for contours: base entity, then file, then
                // display info.
                DeleteEntity(context, entity);
                DeleteFile(entity.FilePath);
                DeleteDisplayInfo(context, entity, entity.TableGuid());
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FaultCutName> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
        {
            foreach (var entity in entities)
            {
                // Fault cut names become AuthoredName rows in the "FaultCut" namespace and reuse
                // the view's Id. Both trailing arguments here are -1.
                var baseEntity = context.CreateAuthoredName(entity.Id, "FaultCut", entity.Name, entity.Abbreviation, entity.OwningAuthorId, entity.Description, -1, -1);
                // A Symbol object takes precedence over SymbolId. A non-null Symbol goes through
                // UpdateSymbolId; otherwise a SymbolId value is copied. If both are null, SymbolId
                // stays as CreateAuthoredName set it.
                if (entity.Symbol != null)
                {
                    UpdateSymbolId(entity.Symbol, baseEntity);
                }
                else if (entity.SymbolId != null)
                {
                    baseEntity.SymbolId = entity.SymbolId.Value;
                }
                FixAuthoredNameId(context, entity, baseEntity);
                CreateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
        {
            foreach (var entity in entities)
            {
                // ModifyAuthoredName supplies the name. TrackAuthoredNameChanges then runs before
                // FixAuthoredNameId, the same order used for modified control point sets.
                var baseEntity = ModifyAuthoredName(context, entity);
                TrackAuthoredNameChanges(context, baseEntity);
                FixAuthoredNameId(context, entity, baseEntity);
                UpdateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion is keyed on the view's own Id because the view is the name row. The
                // returned AuthoredName is used for removing display info.
                var authoredNameEntity = DeleteEntity<AuthoredName>(context, entity.Id);
                DeleteDisplayInfo(context, authoredNameEntity, authoredNameEntity.TableGuid());
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FaultCutPick> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities)
        {
            foreach (var entity in entities)
            {
                // Picks are stored as SurfacePick rows: Depth goes to PickDepth, Throw to
                // CustomData and FaultCutNameId to AuthoredNameId.
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<SurfacePick>(entity);
                baseEntity.PickDepth = entity.Depth;
                baseEntity.CustomData = entity.Throw;
                baseEntity.AuthoredNameId = entity.FaultCutNameId;
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities)
        {
            foreach (var entity in entities)
            {
                // The modified path repeats the same three copies on an entity built from the view
                // and its Id, so the mapping has to be kept identical in both places.
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick>(entity, entity.Id);
                baseEntity.PickDepth = entity.Depth;
                baseEntity.CustomData = entity.Throw;
                baseEntity.AuthoredNameId = entity.FaultCutNameId;
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities)
        {
            foreach (var entity in entities)
            {
                // Unlike eco cases, the pick is first looked up in SurfacePickSet. An Id with no
                // matching row is skipped without error, so a pick already gone from the set
                // produces no write.
                var baseEntity = context.SurfacePickSet.FirstOrDefault(t => t.Id == entity.Id);
                if (baseEntity != null)
                {
                    baseEntity.InternalMarkAsDeleted();
                    context.InternalApplyChanges(baseEntity);
                }
            }
        }
        /// <summary>
        /// Fault polygons follow the fault pattern, but their disk write uses SaveToDisk.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FaultPolygon> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FaultPolygon> entities)
        {
            foreach (var entity in entities)
            {
                // As with faults, the file step comes before the base manager object is created
                // from the entity.
                CreateFileAndModifyEntity(context, entity);
                var baseEntity = CreateBaseManagerObject(context, entity);
                CreateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FaultPolygon> entities)
        {
            foreach (var entity in entities)
            {
                // The polygon is written to disk before its base object and display info are
                // updated.
                entity.SaveToDisk();
                var baseEntity = ModifyBaseManagerObject(context, entity);
                FixEntity(baseEntity, entity);
                UpdateDisplayInfo(context, baseEntity, entity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FaultPolygon> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion runs in the same order as for faults and contours.
                DeleteEntity(context, entity);
                DeleteFile(entity.FilePath);
                DeleteDisplayInfo(context, entity, entity.TableGuid());
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FaultPolylineName> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FaultPolylineName> entities)
        {
            foreach (var entity in entities)
            {
                // The namespace is created on demand whenever FindNamespaceId reports -1. It is
                // given FaultPolylineName.FaultPolylineGuid and a fresh GUID in "B" format, the
                // 38-character braced form.
                if (context.FindNamespaceId("FaultPolyline") == -1)
                {
                    context.Context.CreateNamespace("FaultPolyline", FaultPolylineName.FaultPolylineGuid, Guid.NewGuid().ToString("B"));
                }
                // The name row is built with -1 and 118 as its last two arguments and applied
                // directly. No display info is written on this path, unlike for fault cut names.
                var baseEntity = context.CreateAuthoredName(entity.Id, "FaultPolyline", entity.Name, entity.Abbreviation, entity.OwningAuthorId, entity.Description, -1, 118);
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FaultPolylineName> entities)
        {
            foreach (var entity in entities)
            {
                // Modified polyline names are copied straight into an AuthoredName by Id, with no
                // namespace check and no display info update.
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName>(entity, entity.Id);
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FaultPolylineName> entities)
        {
            foreach (var entity in entities)
            {
                // Only the AuthoredName row is removed, and the returned entity is not used.
                DeleteEntity<AuthoredName>(context, entity.Id);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FaultPolylineSubSet> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<FaultPolylineSubSet> entities)
        {
            foreach (var entity in entities)
            {
                if (context.FindNamespaceId("FaultPolylineSubSet") == -1)
                {
                    // Unlike fault polylines, the namespace GUID here comes from the ObjectGuid()
                    // of the first view being added while the namespace is absent, not from a
                    // fixed constant.
                    context.Context.CreateNamespace("FaultPolylineSubSet", entity.ObjectGuid(), Guid.NewGuid().ToString("B"));
                }
                // The subset is stored as an AuthoredName in "FaultPolylineSubSet", with the same
                // -1 and 118 arguments as polyline names.
                var baseEntity = context.CreateAuthoredName(entity.Id, "FaultPolylineSubSet", entity.Name, entity.Abbreviation, entity.OwningAuthorId, entity.Description, -1, 118);
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<FaultPolylineSubSet> entities)
        {
            foreach (var entity in entities)
            {
                // Modified subsets are copied into their AuthoredName by Id and applied, with
                // nothing else updated.
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName>(entity, entity.Id);
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<FaultPolylineSubSet> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion removes only the AuthoredName row.
                DeleteEntity<AuthoredName>(context, entity.Id);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Forecast> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Forecast> entities)
        {
            foreach (var entity in entities)
            {
                // Forecasts take the same route as eco cases, building a TForecast from the view.
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<TForecast>(entity);
                if (!String.IsNullOrEmpty(entity.Name))
                {
                    // The authored name is set only for a non-empty Name, and the same id is
                    // written to both the base entity and the view.
                    baseEntity.AuthoredNameId = entity.AuthoredNameId = context.GetAuthoredName(entity.Name, entity.Abbreviation, "Forecast", entity.OwningAuthorId).Id;
                }
                // Each segment's ForecastId is set from baseEntity.Id before the forecast is
                // applied. Segments are not relinked on the modified path.
                foreach (var baseEntitySegment in entity.Segments) { baseEntitySegment.ForecastId = baseEntity.Id; }
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Forecast> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TForecast, GARRALIN.Kingdom.POCO.TForecast>(entity, entity.Id);
                // FixupModifiedAuthoredNameValue decides the name id from the current value, the
                // name and the owner. The next line copies that id back so the view and the table
                // entity agree.
                baseEntity.AuthoredNameId = context.FixupModifiedAuthoredNameValue(entity, baseEntity.AuthoredNameId, "Name", entity.Name, "Forecast", entity.OwningAuthorId);
                entity.AuthoredNameId = baseEntity.AuthoredNameId;
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Forecast> entities)
        {
            foreach (var entity in entities)
            {
                // A TForecast holding only the Id is marked deleted, with no read of the stored
                // row.
                var baseEntity = new TForecast();
                baseEntity.Id = entity.Id;
                baseEntity.InternalMarkAsDeleted();
                context.InternalApplyChanges(baseEntity);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ForecastTemplate> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ForecastTemplate> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<TForecastTemplate>(entity);
                if (!String.IsNullOrEmpty(entity.Name))
                {
                    // Templates use the same "Forecast" namespace string as forecasts, so names
                    // for both kinds are obtained under that one namespace. No child collection is
                    // relinked for templates.
                    baseEntity.AuthoredNameId = entity.AuthoredNameId = context.GetAuthoredName(entity.Name, entity.Abbreviation, "Forecast", entity.OwningAuthorId).Id;
                }
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ForecastTemplate> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TForecastTemplate, GARRALIN.Kingdom.POCO.TForecastTemplate>(entity, entity.Id);
                // The template's name id is settled in the same way as a forecast's and then
                // copied back to the view.
                baseEntity.AuthoredNameId = context.FixupModifiedAuthoredNameValue(entity, baseEntity.AuthoredNameId, "Name", entity.Name, "Forecast", entity.OwningAuthorId);
                entity.AuthoredNameId = baseEntity.AuthoredNameId;
                context.InternalApplyChanges(baseEntity);
            }
        }
        void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ForecastTemplate> entities)
        {
            foreach (var entity in entities)
            {
                // Deletion builds a TForecastTemplate with only the Id, marks it deleted and
                // applies it.
                var baseEntity = new TForecastTemplate();
                baseEntity.Id = entity.Id;
                baseEntity.InternalMarkAsDeleted();
                context.InternalApplyChanges(baseEntity);
            }
        }
        /// <summary>
        /// Formation test headers are split into the same three state groups and passed to their
        /// own Added, Modified and Deleted overloads.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<FormationTestHeader> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
    }  // end of class

    #endregion KingdomContextWrapped
}
