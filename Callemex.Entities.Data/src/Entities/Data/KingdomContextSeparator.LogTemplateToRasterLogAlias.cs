/*
 * Turns view-level entities into the base-table rows they stand for, and queues those rows with
 * context.InternalApplyChanges. The view types handled are log templates, picked intervals and
 * their names, point set attributes, production rows, test headers and raster log aliases. Each
 * public SeparateView overload filters its views by change-tracker state and dispatches them to
 * Added, Modified and Deleted helpers in that order. New rows are built with
 * CreateBaseTableEntityFromViewEntity, and modified rows with
 * CreateModifiedBaseTableEntityFromViewEntity keyed by the view's Id. Deletions use either a bare
 * row carrying only the Id or a row found in a loaded set. Several helpers write derived ids back
 * onto the view entity, and the production and point-set rows take their parent id from the shared
 * fields _boreholeGuid and PointSetAttributeParentIID.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    #region Contexts

    /// <summary>
    /// Class to separate the entities based on table relations
    /// </summary>
    internal partial class KingdomContextSeparator
    {
        /// <summary>
        /// The three Where filters are lazy, so each one is evaluated only when its helper loops
        /// over it, and each view is visited by the helper matching its state.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<LogTemplate> views)
        {
            // For the logtemplate, this method will create a new entity to be inserted into the change tracker later, so they won't make conflicts. Otherwise, there will be 2 entities for the same database id, but with different information and will make inconsistency if used.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        /// <summary>
        /// Each new view becomes a TLogTemplate. When the view has a non-empty Name, the authored
        /// name id is resolved from that name, its abbreviation, the kind "LogTemplate" and the
        /// owning author. A null or empty Name leaves AuthoredNameId as the create call set it.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<LogTemplate> entities)
        {
            foreach (var entity in entities)
            {
                var logTemplate = context.CreateBaseTableEntityFromViewEntity<TLogTemplate>(entity);

                if (!String.IsNullOrEmpty(entity.Name))
                {
                    // The chained assignment stores the same resolved id on the table row and on
                    // the view, so the view stays consistent with what is queued.
                    logTemplate.AuthoredNameId = entity.AuthoredNameId = context.GetAuthoredName(entity.Name, entity.Abbreviation, "LogTemplate", entity.OwningAuthorId).Id;
                }
                context.InternalApplyChanges(logTemplate);
            }
        }

        /// <summary>
        /// Builds the modified TLogTemplate for the view's Id. It then lets
        /// FixupModifiedAuthoredNameValue work out the name id from the row's current id, the
        /// property name "Name", the new Name text, the kind and the owner.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<LogTemplate> entities)
        {
            foreach (var entity in entities)
            {
                var logTemplate = context.CreateModifiedBaseTableEntityFromViewEntity<TLogTemplate, GARRALIN.Kingdom.POCO.TLogTemplate>(entity, entity.Id);

                logTemplate.AuthoredNameId = context.FixupModifiedAuthoredNameValue(entity, logTemplate.AuthoredNameId, "Name", entity.Name, "LogTemplate", entity.OwningAuthorId);

                // Cause some previous data are named so need to update this id after this fixup
                entity.AuthoredNameId = logTemplate.AuthoredNameId;

                // This is queued only after the view has received the fixed-up id, so both sides
                // carry the same AuthoredNameId.
                context.InternalApplyChanges(logTemplate);
            }
        }

        /// <summary>
        /// A deletion queues a new TLogTemplate that holds nothing but the view's Id, so the delete
        /// is keyed on the id alone.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<LogTemplate> entities)
        {
            foreach (var entity in entities)
            {
                // For logtemplate we don't actually load it in the dataset
                var logTemplate = new TLogTemplate();
                logTemplate.Id = entity.Id;
                // The row must be marked deleted before InternalApplyChanges, otherwise the bare
                // row would be queued in its default state instead of as a delete.
                logTemplate.InternalMarkAsDeleted();

                context.InternalApplyChanges(logTemplate);
            }
        }

        /// <summary>
        /// Picked intervals have no table of their own and are stored as SurfacePick rows.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<PickedInterval> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        /// <summary>
        /// The mapping puts StartDepth into PickDepth, EndDepth into CustomData and
        /// PickedIntervalNameId into AuthoredNameId. For example, an interval from 1200 to 1250 is
        /// stored with PickDepth 1200 and CustomData 1250.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
        {
            foreach (var entity in entities)
            {
                var surfacePick = context.CreateBaseTableEntityFromViewEntity<SurfacePick>(entity);
                surfacePick.PickDepth = entity.StartDepth;
                surfacePick.CustomData = entity.EndDepth;
                surfacePick.AuthoredNameId = entity.PickedIntervalNameId;
                context.InternalApplyChanges(surfacePick);
            }
        }

        /// <summary>
        /// The same three assignments follow the modified-row build, so the view's depths and name
        /// id are what the queued row holds.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
        {
            foreach (var entity in entities)
            {
                var surfacePick = context.CreateModifiedBaseTableEntityFromViewEntity<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick>(entity, entity.Id);
                surfacePick.PickDepth = entity.StartDepth;
                surfacePick.CustomData = entity.EndDepth;
                surfacePick.AuthoredNameId = entity.PickedIntervalNameId;

                context.InternalApplyChanges(surfacePick);
            }
        }

        /// <summary>
        /// Unlike the bare-row deletes, this looks the row up in the loaded SurfacePickSet. An
        /// interval whose Id is not in that set is skipped and nothing is queued for it.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
        {
            foreach (var entity in entities)
            {
                var surfacePick = context.SurfacePickSet.FirstOrDefault(t => t.Id == entity.Id);
                if (surfacePick != null)
                {
                    surfacePick.InternalMarkAsDeleted();

                    context.InternalApplyChanges(surfacePick);
                }
            }
        }
        /// <summary>
        /// Picked interval names are stored as AuthoredName rows under the "Picked Intervals"
        /// namespace.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<PickedIntervalName> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        /// <summary>
        /// Before each name is created, the code asks for the namespace id and gets -1 when it is
        /// absent. In that case it creates the namespace with SurfacePickGuid and a fresh GUID in
        /// "B" format, which is the braced form such as {xxxxxxxx-xxxx-...}.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<PickedIntervalName> entities)
        {
            foreach (var entity in entities)
            {
                // The similar namespace check can be found in authorname table config
                if (context.FindNamespaceId("Picked Intervals") == -1)
                    context.Context.CreateNamespace("Picked Intervals", PickedIntervalName.SurfacePickGuid, Guid.NewGuid().ToString("B"));


                // The authored name keeps the view's own Id along with its name, abbreviation,
                // owner and description. The last two arguments are fixed values passed as they
                // stand.
                var authorName = context.CreateAuthoredName(entity.Id, "Picked Intervals", entity.Name, entity.Abbreviation, entity.OwningAuthorId, entity.Description, -1, 118);

                // Only the authored name is queued here; any namespace creation goes through
                // context.Context and not through InternalApplyChanges.
                context.InternalApplyChanges(authorName);
            }
        }

        /// <summary>
        /// Updates build the AuthoredName for the view's Id with no namespace check, so they rely
        /// on the row already existing under its namespace.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<PickedIntervalName> entities)
        {
            foreach (var entity in entities)
            {
                var authorName = context.CreateModifiedBaseTableEntityFromViewEntity<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName>(entity, entity.Id);

                context.InternalApplyChanges(authorName);
            }
        }

        /// <summary>
        /// Deletion is delegated to the shared DeleteEntity helper, typed to AuthoredName and keyed
        /// by the view's Id.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<PickedIntervalName> entities)
        {
            foreach (var entity in entities)
            {
                DeleteEntity<AuthoredName>(context, entity.Id);
            }
        }
        /// <summary>
        /// Point set attributes map to TPointSetAttributes rows.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<PointSetAttributes> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entities)
        {
            foreach (var entity in entities)
            {
                var pointSetAttribute = context.CreateBaseTableEntityFromViewEntity<TPointSetAttributes>(entity);
                // Every row added or modified here gets the same parent id from
                // PointSetAttributeParentIID, whatever the view carried.
                pointSetAttribute.ParentIId = PointSetAttributeParentIID;

                context.InternalApplyChanges(pointSetAttribute);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entities)
        {
            foreach (var entity in entities)
            {
                var pointSetAttribute = context.CreateModifiedBaseTableEntityFromViewEntity<TPointSetAttributes, GARRALIN.Kingdom.POCO.TPointSetAttributes>(entity, entity.Id);
                // The parent id is reapplied after the modified build, so an update cannot move
                // the row to another parent.
                pointSetAttribute.ParentIId = PointSetAttributeParentIID;

                context.InternalApplyChanges(pointSetAttribute);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<PointSetAttributes> entities)
        {
            foreach (var entity in entities)
            {
                // A deletion queues a bare row holding only the Id and marked deleted, the same
                // pattern as log templates.
                var pointSetAttribute = new TPointSetAttributes();
                pointSetAttribute.Id = entity.Id;
                pointSetAttribute.InternalMarkAsDeleted();

                context.InternalApplyChanges(pointSetAttribute);
            }
        }

        /// <summary>
        /// Customized cumulative production is written to the ProductionVolumeCumulative table,
        /// which the cumulative totals below also use.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            foreach (var entity in entities)
            {
                // The parent id is forced to the shared _boreholeGuid on both add and modify.
                var productionCumulative = context.CreateBaseTableEntityFromViewEntity<ProductionVolumeCumulative>(entity);
                productionCumulative.ParentIId = _boreholeGuid; // P-90
                context.InternalApplyChanges(productionCumulative);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            foreach (var entity in entities)
            {
                var productionCumulative = context.CreateModifiedBaseTableEntityFromViewEntity<ProductionVolumeCumulative, GARRALIN.Kingdom.POCO.ProductionVolumeCumulative>(entity, entity.Id);
                productionCumulative.ParentIId = _boreholeGuid; // P-90
                context.InternalApplyChanges(productionCumulative);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
        {
            foreach (var entity in entities)
            {
                // A deletion queues a bare ProductionVolumeCumulative holding only the view's Id.
                var productionCumulative = new ProductionVolumeCumulative();
                productionCumulative.Id = entity.Id;
                productionCumulative.InternalMarkAsDeleted();

                context.InternalApplyChanges(productionCumulative);
            }
        }

        /// <summary>
        /// Totals go to the same ProductionVolumeCumulative table as the customized rows. The
        /// difference is that their null values are zeroed first.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
        {
            foreach (var entity in entities)
            {
                // P-139580 doesn’t want to store null values caused by incorrect combined stored production calculations
                SetValueToZeroOnNull(entity);
                // SetValueToZeroOnNull changes the view entity itself and must run before this
                // copy, so the zeros reach the table row and the view shows them too.
                var productionCumulative = context.CreateBaseTableEntityFromViewEntity<ProductionVolumeCumulative>(entity);
                productionCumulative.ParentIId = _boreholeGuid; // P-90, always
                context.InternalApplyChanges(productionCumulative);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
        {
            foreach (var entity in entities)
            {
                // P-139580 doesn’t want to store null values caused by incorrect combined stored production calculations
                SetValueToZeroOnNull(entity);
                // Here too the zeroing happens before the modified row is built from the view, for
                // the same reason as on add.
                var productionCumulative = context.CreateModifiedBaseTableEntityFromViewEntity<ProductionVolumeCumulative, GARRALIN.Kingdom.POCO.ProductionVolumeCumulative>(entity, entity.Id);
                productionCumulative.ParentIId = _boreholeGuid; // P-90, always
                context.InternalApplyChanges(productionCumulative);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
        {
            foreach (var entity in entities)
            {
                // A deletion uses a bare row with only the Id, and no zeroing is needed.
                var productionCumulative = new ProductionVolumeCumulative();
                productionCumulative.Id = entity.Id;
                productionCumulative.InternalMarkAsDeleted();

                context.InternalApplyChanges(productionCumulative);
            }
        }

        /// <summary>
        /// Imported cumulative production is stored in TProductionVolumeHistory rather than in the
        /// cumulative table.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ProductionImportedCumulative> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ProductionImportedCumulative> entities)
        {
            foreach (var entity in entities)
            {
                var productionCumulative = context.CreateBaseTableEntityFromViewEntity<TProductionVolumeHistory>(entity);
                productionCumulative.ParentIId = _boreholeGuid; // P-90, always
                // The activity type is set from GetCumProductionId, which is called once per
                // entity, on add and again on modify.
                productionCumulative.ActivityTypeId = GetCumProductionId(context);

                context.InternalApplyChanges(productionCumulative);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ProductionImportedCumulative> entities)
        {
            foreach (var entity in entities)
            {
                var productionCumulative = context.CreateModifiedBaseTableEntityFromViewEntity<TProductionVolumeHistory, GARRALIN.Kingdom.POCO.TProductionVolumeHistory>(entity, entity.Id);
                productionCumulative.ParentIId = _boreholeGuid; // P-90, always
                productionCumulative.ActivityTypeId = GetCumProductionId(context);

                context.InternalApplyChanges(productionCumulative);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ProductionImportedCumulative> entities)
        {
            foreach (var entity in entities)
            {
                // A deletion queues a bare TProductionVolumeHistory holding only the view's Id.
                var productionCumulative = new TProductionVolumeHistory();
                productionCumulative.Id = entity.Id;
                productionCumulative.InternalMarkAsDeleted();

                context.InternalApplyChanges(productionCumulative);
            }
        }
        /// <summary>
        /// Production test headers map to TTestHeader rows.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ProductionTestHeader> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ProductionTestHeader> entities)
        {
            foreach (var entity in entities)
            {
                // LoadFormat is forced to 0 on both the row and the view before the id defaults
                // below are applied.
                var testHeader = context.CreateBaseTableEntityFromViewEntity<TTestHeader>(entity);

                // the legacy behavior is to default ReservoirId, FormationNameId, ProducingFieldId to -1
                testHeader.LoadFormat = entity.LoadFormat = 0;
                // ReservoirId, FormationNameId and ProducingFieldId become -1 only when null, zero
                // or negative, so a positive id such as 12 is kept. Each value is also written back
                // to the view entity.
                if (entity.ReservoirId == null || entity.ReservoirId <= 0)
                    testHeader.ReservoirId = entity.ReservoirId = -1;
                if (entity.FormationNameId == null || entity.FormationNameId <= 0)
                    testHeader.FormationNameId = entity.FormationNameId = -1;
                if (entity.ProducingFieldId == null || entity.ProducingFieldId <= 0)
                    testHeader.ProducingFieldId = entity.ProducingFieldId = -1;

                context.InternalApplyChanges(testHeader);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ProductionTestHeader> entities)
        {
            foreach (var entity in entities)
            {
                // Updates apply no defaulting, so a null or zero ReservoirId, FormationNameId or
                // ProducingFieldId on a modified view is copied unchanged and is not turned into
                // -1.
                var testHeader = context.CreateModifiedBaseTableEntityFromViewEntity<TTestHeader, GARRALIN.Kingdom.POCO.TTestHeader>(entity, entity.Id);

                context.InternalApplyChanges(testHeader);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ProductionTestHeader> entities)
        {
            foreach (var entity in entities)
            {
                // The header is looked up in the loaded TTestHeaderSet, and an Id that is not
                // found is skipped.
                var testHeader = context.TTestHeaderSet.FirstOrDefault(t => t.Id == entity.Id);
                if (testHeader != null)
                {
                    testHeader.InternalMarkAsDeleted();

                    context.InternalApplyChanges(testHeader);
                }
            }
        }
        /// <summary>
        /// Production volume history maps to TProductionVolumeHistory under the shared
        /// _boreholeGuid parent.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ProductionVolumeHistory> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ProductionVolumeHistory> entities)
        {
            foreach (var entity in entities)
            {
                // We do create the event regardless of the volumes was stored for Water Sold shutin and etc. So there will the empty production records created
                var productionVolume = context.CreateBaseTableEntityFromViewEntity(entity);
                productionVolume.ParentIId = _boreholeGuid;
                // The activity type id comes from GetName, given the view's ActivityType text as
                // both of its first two arguments plus the kind "ActivityType".
                productionVolume.ActivityTypeId = context.GetName(entity.ActivityType, entity.ActivityType, "ActivityType").Id;

                context.InternalApplyChanges(productionVolume);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ProductionVolumeHistory> entities)
        {
            // All modified rows are built in one batch call over the whole sequence and indexed by
            // Id. The lazy filter is enumerated here and again by the loop below. Two views with
            // the same Id make ToDictionary throw, and an Id that is missing from the batch result
            // makes the lookup below throw.
            var productionVolumes = context.CreateModifiedBaseTableEntityFromViewEntity<TProductionVolumeHistory, GARRALIN.Kingdom.POCO.TProductionVolumeHistory>(entities).ToDictionary(e => e.Id);
            foreach (var entity in entities)
            {
                // We do create the event regardless of the volumes was stored for Water Sold shutin and etc. So there will the empty production records created
                var productionVolume = productionVolumes[entity.Id];
                // The parent id and activity type are reapplied on each batched row before it is
                // queued.
                productionVolume.ParentIId = _boreholeGuid;
                productionVolume.ActivityTypeId = context.GetName(entity.ActivityType, entity.ActivityType, "ActivityType").Id;

                context.InternalApplyChanges(productionVolume);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ProductionVolumeHistory> entities)
        {
            foreach (var entity in entities)
            {
                // A deletion queues a bare row holding only the Id, marked deleted.
                var productionVolume = new TProductionVolumeHistory();
                productionVolume.Id = entity.Id;
                productionVolume.InternalMarkAsDeleted();

                context.InternalApplyChanges(productionVolume);
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<RasterLogAlias> views)
        {
            // Only added and deleted aliases are dispatched, so no modified alias reaches any
            // helper here.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            // Not support for updating, not intended as well, legacy behavior.
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<RasterLogAlias> entities)
        {
            foreach (var entity in entities)
            {
                // The alias name serves as both the name and the second argument, with an empty
                // third argument, when finding or creating the raster log name.
                var logNameId = context.FindOrCreateRasterLogName(entity.RasterLogAliasName, entity.RasterLogAliasName, "").Id;
                // A parameter row is reused when one already matches this log name id, source and
                // scale. Aliases sharing those three values therefore point to one
                // RasterLogAliasParam.
                var rasterLogAliasParams = context.RasterLogAliasParamSet.FirstOrDefault(a => a.LogNameId == logNameId && a.SourceId == entity.SourceId && a.Scale == entity.Scale);

                if (rasterLogAliasParams == null)
                {
                    // A new parameter row copies the alias's property values, takes the resolved
                    // name id and has LogNameAliasId cleared to null. Only this new row is queued;
                    // the alias entity itself is never passed to InternalApplyChanges.
                    rasterLogAliasParams = new RasterLogAliasParam();
                    rasterLogAliasParams.ClonePropertyValues(entity);
                    rasterLogAliasParams.LogNameId = logNameId;
                    rasterLogAliasParams.LogNameAliasId = null;

                    context.InternalApplyChanges(rasterLogAliasParams);
                }

                // The alias takes the parameter row's Id, whether that row was found or just
                // created, and its association references are updated to match.
                entity.SetIdAndUpdateItsAssociationReferenceId(rasterLogAliasParams.Id);
                foreach (var logNameAlias in entity.RasterLogNameAliases)
                {
                    // Each child alias name is pointed at the same resolved log name id as its
                    // parameter row.
                    logNameAlias.LogNameId = logNameId;
                }
            }
        }
    }

    #endregion
}

#pragma warning restore 1591
