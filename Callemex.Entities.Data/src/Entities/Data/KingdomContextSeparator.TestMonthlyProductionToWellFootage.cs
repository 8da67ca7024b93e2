/*
 * Turns client-side view entities (test production, perforations, treatments, surface pressures,
 * tubing equipment, volumes and well footage) into the base table entities behind them, so that
 * only table rows are saved. Each view type gets a SeparateView overload that filters the incoming
 * views by change-tracker state and passes the Added, Modified and Deleted groups, in that order,
 * to handlers of the same name. Each handler builds or looks up the matching table entity, copies
 * foreign keys and lookup IDs onto it, and hands it to the wrapped context's InternalApplyChanges.
 * The added and modified handlers also write some of the IDs they resolve back onto the view
 * entity, so the view and the table row stay in step.
 */
namespace Callemex.Entities.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.CodeDom.Compiler;
	using Callemex.Data.Objects;
	using CallemexEntityWithChangeTracker = Callemex.Data.Objects.CallemexObjectWithChangeTracker;
	
	internal partial class KingdomContextSeparator
	{
		#region concreteview
		/// <summary>
		/// Splits monthly production views by tracker state and runs the added, modified and
		/// deleted passes in that order; Unchanged views match no filter and are skipped.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestMonthlyProduction> views)
        {
			// Where is deferred, so each filter reads the tracker state only when its handler
			// enumerates it, not when this line runs.
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		/// <summary>
		/// Added monthly production rows go through the context's generic helper, which pairs each
		/// view with a new TTestMonthlyProduction and runs the callback on the pair.
		/// </summary>
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestMonthlyProduction> entities)
        {
            context.SeparateAddedEntity<TestMonthlyProduction, TTestMonthlyProduction>(entities, (a, b, c) => {
						// The table keeps the top choke size as text, so the callback copies the
						// view's value into the table's string column; the third callback argument
						// is not used.
						b.TopChokeSizeInString  = a. TopChokeSize.ToString();;
					});
		}
		/// <summary>
		/// Modified rows use the same callback, with the helper locating each existing row through
		/// TTestMonthlyProductionSet.
		/// </summary>
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestMonthlyProduction> entities)
        {
            context.SeparateModifiedEntity(entities, context.TTestMonthlyProductionSet, (a, b, c) => {
					b.TopChokeSizeInString  = a. TopChokeSize.ToString();;
				});
		}
        /// <summary>
        /// Deletes go through the stored row rather than a new stub, because the parent test header
        /// is needed first.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestMonthlyProduction> entities)
        {
			foreach (TestMonthlyProduction entity in entities)
            {
                // When no stored row has the view's Id, the view is skipped and nothing is
                // deleted.
                var tempEntity = context.TTestMonthlyProductionSet.FirstOrDefault(a => a.Id == entity.Id);
                if (tempEntity != null)
                {
                    // The row's ProductionTestHeaderId picks the TTestHeader whose dependent rows
                    // DeleteByParentId removes before the row itself is marked deleted.
                    var tempParentEntityTestHeaderAttribute = context.TTestHeaderSet.FirstOrDefault(t => t.Id == tempEntity.ProductionTestHeaderId);
                    context.DeleteByParentId(tempParentEntityTestHeaderAttribute);
                    tempEntity.InternalMarkAsDeleted();
                    context.InternalApplyChanges(tempEntity);
                }
            }
        }
		#endregion
		#region concreteview
		/// <summary>
		/// Same three-pass split for production test views, which are stored as
		/// TTestOfInitialPotentialOrProduction rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProduction> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProduction> entities)
        {
            foreach (TestProduction tViewEntity in entities)
            {
				// The table entity is built from the view, and then the header key is copied
				// across under its table name, TestHeaderId.
				TTestOfInitialPotentialOrProduction tTestProduction = context.CreateBaseTableEntityFromViewEntity<TTestOfInitialPotentialOrProduction>(tViewEntity);
				tTestProduction.TestHeaderId = tViewEntity.ProductionTestHeaderId;
				// The borehole comes only from a loaded ProductionTestHeader; when the header
				// object is absent, the BoreholeId set by CreateBaseTableEntityFromViewEntity is
				// kept.
				if (tViewEntity.ProductionTestHeader.IsNotNull())
				{
					tViewEntity.BoreholeId = tViewEntity.ProductionTestHeader.BoreholeId;
					tTestProduction.BoreholeId = tViewEntity.BoreholeId;
				}
	  			// A missing or non-positive production type is set to -1 on both view and table;
	  			// for example, 0 or null becomes -1, while 3 is left as it is.
	  			if (tViewEntity.ProductionTypeId == null || tViewEntity.ProductionTypeId <= 0) { tViewEntity.ProductionTypeId = tTestProduction.ProductionTypeId = -1; }
				// Each table entity is applied inside the loop, so a failure partway leaves
				// earlier rows already applied to the context.
				context.InternalApplyChanges(tTestProduction);
            }
		}
		/// <summary>
		/// Modified production tests get a table entity from
		/// CreateModifiedBaseTableEntityFromViewEntity, keyed by the view's Id, and then the same
		/// header and production type handling, but the borehole is not copied from the header
		/// here.
		/// </summary>
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProduction> entities)
        {
			foreach (TestProduction tViewEntity in entities)
            {
				TTestOfInitialPotentialOrProduction tTestProduction = context.CreateModifiedBaseTableEntityFromViewEntity<TTestOfInitialPotentialOrProduction, GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction>(tViewEntity, tViewEntity.Id);
				tTestProduction.TestHeaderId = tViewEntity.ProductionTestHeaderId;
	  			if (tViewEntity.ProductionTypeId == null || tViewEntity.ProductionTypeId <= 0) { tViewEntity.ProductionTypeId = tTestProduction.ProductionTypeId = -1; }
				context.InternalApplyChanges(tTestProduction);
			}
		}
        /// <summary>
        /// Deleted production tests are looked up in the table set, and an Id with no stored row is
        /// skipped.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProduction> entities)
        {
			foreach (TestProduction entity in entities)
            {
                var temp = context.TTestOfInitialPotentialOrProductionSet.FirstOrDefault(a => a.Id == entity.Id);
                if (temp != null)
                {
                    // BoreholeId is set to -1 on the stored row before it is marked deleted and
                    // applied.
                    temp.BoreholeId = -1;
                    // The test header is found through the row's TestHeaderId, and its dependents
                    // are deleted before the row.
                    var tempParentEntityTestHeaderAttribute = context.TTestHeaderSet.FirstOrDefault(t => t.Id == temp.TestHeaderId);
                    context.DeleteByParentId(tempParentEntityTestHeaderAttribute);
                    temp.InternalMarkAsDeleted();
                    context.InternalApplyChanges(temp);
                }
            }
        }
		#endregion
		#region concreteview
		/// <summary>
		/// Three-pass split for perforation views, which map to TTestPerforation rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionPerforation> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionPerforation> entities)
        {
            foreach (TestProductionPerforation tViewEntity in entities)
            {
				TTestPerforation tTestPerforation = context.CreateBaseTableEntityFromViewEntity<TTestPerforation>(tViewEntity);
				// The view's TestProductionId becomes the table's link to its parent test.
				tTestPerforation.TestOfInitialPotentialOrProductionId = tViewEntity.TestProductionId;
				context.InternalApplyChanges(tTestPerforation);
            }
		}
		/// <summary>
		/// Modified perforations rebuild the table entity from the view by Id and set the parent
		/// link again.
		/// </summary>
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionPerforation> entities)
        {
			foreach (TestProductionPerforation tViewEntity in entities)
            {
				TTestPerforation tTestPerforation = context.CreateModifiedBaseTableEntityFromViewEntity<TTestPerforation, GARRALIN.Kingdom.POCO.TTestPerforation>(tViewEntity, tViewEntity.Id);
				tTestPerforation.TestOfInitialPotentialOrProductionId = tViewEntity.TestProductionId;
				context.InternalApplyChanges(tTestPerforation);
			}
		}
        /// <summary>
        /// Unlike the header-backed types, deletion needs no lookup, because a stub carrying only
        /// the Id is marked deleted and applied.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionPerforation> entities)
        {
			foreach (TestProductionPerforation entity in entities)
            {
				TTestPerforation tTestPerforation = new TTestPerforation();
				tTestPerforation.Id = entity.Id;
				tTestPerforation.InternalMarkAsDeleted();
				context.InternalApplyChanges(tTestPerforation);
			}
		}
		#endregion
		#region concreteview
		/// <summary>
		/// Three-pass split for treatment views, stored as TTestTreatment rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionTreatment> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionTreatment> entities)
        {
            foreach (TestProductionTreatment tViewEntity in entities)
            {
				TTestTreatment tTestProductionTreatment = context.CreateBaseTableEntityFromViewEntity<TTestTreatment>(tViewEntity);
				// Treatments hang off the same parent test column as perforations, filled from the
				// view's TestProductionId.
				tTestProductionTreatment.TestOfInitialPotentialOrProductionId = tViewEntity.TestProductionId;
				context.InternalApplyChanges(tTestProductionTreatment);
            }
		}
		/// <summary>
		/// Modified treatments rebuild the table entity from the view by Id and restore the parent
		/// link.
		/// </summary>
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionTreatment> entities)
        {
			foreach (TestProductionTreatment tViewEntity in entities)
            {
				TTestTreatment tTestProductionTreatment = context.CreateModifiedBaseTableEntityFromViewEntity<TTestTreatment, GARRALIN.Kingdom.POCO.TTestTreatment>(tViewEntity, tViewEntity.Id);
				tTestProductionTreatment.TestOfInitialPotentialOrProductionId = tViewEntity.TestProductionId;
				context.InternalApplyChanges(tTestProductionTreatment);
			}
		}
        /// <summary>
        /// Deletion uses an Id-only stub marked deleted, with no lookup of the stored row.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestProductionTreatment> entities)
        {
			foreach (TestProductionTreatment entity in entities)
            {
				TTestTreatment tTestProductionTreatment = new TTestTreatment();
				tTestProductionTreatment.Id = entity.Id;
				tTestProductionTreatment.InternalMarkAsDeleted();
				context.InternalApplyChanges(tTestProductionTreatment);
			}
		}
		#endregion
		#region concreteview
		/// <summary>
		/// Three-pass split for surface pressure views, stored as TTestSurfacePressure rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestSurfacePressure> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestSurfacePressure> entities)
        {
            // No extra columns need mapping, so the generic helper runs with an empty callback.
            context.SeparateAddedEntity<TestSurfacePressure, TTestSurfacePressure>(entities, (a, b, c) => {
					});
		}
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestSurfacePressure> entities)
        {
            // Modified rows likewise use the helper with an empty callback and
            // TTestSurfacePressureSet for the lookup.
            context.SeparateModifiedEntity(entities, context.TTestSurfacePressureSet, (a, b, c) => {
				});
		}
        /// <summary>
        /// Deleted rows are looked up first, and a view whose Id has no stored row is skipped.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestSurfacePressure> entities)
        {
			foreach (TestSurfacePressure entity in entities)
            {
                var tempEntity = context.TTestSurfacePressureSet.FirstOrDefault(a => a.Id == entity.Id);
                if (tempEntity != null)
                {
                    // The parent header is found in TTestHeaderSet through FormationTestHeaderId
                    // rather than a production header key.
                    var tempParentEntityFormationTestAttribute = context.TTestHeaderSet.FirstOrDefault(t => t.Id == tempEntity.FormationTestHeaderId);
                    context.DeleteByParentId(tempParentEntityFormationTestAttribute);
                    tempEntity.InternalMarkAsDeleted();
                    context.InternalApplyChanges(tempEntity);
                }
            }
        }
		#endregion
		#region concreteview
		/// <summary>
		/// Three-pass split for tubing equipment views, stored as TTubingEquipment rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TubingEquipment> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TubingEquipment> entities)
        {
            foreach (TubingEquipment tViewEntity in entities)
            {
				TTubingEquipment tTubingEquipment = context.CreateBaseTableEntityFromViewEntity<TTubingEquipment>(tViewEntity);
				// The view's TubingEquipmentNameId is stored in the table column
				// TubingEquipmentId.
				tTubingEquipment.TubingEquipmentId = tViewEntity.TubingEquipmentNameId;
				// Each lookup ID starts at -1 and is replaced only when the view has a non-empty
				// name; for example, a null or empty Company leaves CompanyId at -1.
				tTubingEquipment.ModelNumberId = -1;
				// GetName resolves the text and abbreviation under the "ModelNumber" category, and
				// its Id is written to both table and view.
				if (!String.IsNullOrEmpty(tViewEntity.ModelNumber)) {tViewEntity.ModelNumberId = tTubingEquipment.ModelNumberId = context.GetName(tViewEntity.ModelNumber, tViewEntity.ModelNumberAbbrev, "ModelNumber").Id;}
				tTubingEquipment.CompanyId = -1;
				if (!String.IsNullOrEmpty(tViewEntity.Company)) {tViewEntity.CompanyId = tTubingEquipment.CompanyId = context.GetName(tViewEntity.Company, tViewEntity.CompanyAbbrev, "Company").Id;}
				tTubingEquipment.TubingEquipmentTypeId = -1;
				if (!String.IsNullOrEmpty(tViewEntity.TubingEquipmentType)) {tViewEntity.TubingEquipmentTypeId = tTubingEquipment.TubingEquipmentTypeId = context.GetName(tViewEntity.TubingEquipmentType, tViewEntity.TubingEquipmentTypeAbbrev, "TubingEquipmentType").Id;}
				context.InternalApplyChanges(tTubingEquipment);
            }
		}
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TubingEquipment> entities)
        {
			foreach (TubingEquipment tViewEntity in entities)
            {
				// Modified equipment starts from CreateModifiedBaseTableEntityFromViewEntity, so
				// the existing lookup IDs are available to the fixups below.
				TTubingEquipment tTubingEquipment = context.CreateModifiedBaseTableEntityFromViewEntity<TTubingEquipment, GARRALIN.Kingdom.POCO.TTubingEquipment>(tViewEntity, tViewEntity.Id);
				tTubingEquipment.TubingEquipmentId = tViewEntity.TubingEquipmentNameId;
				// FixupModifiedNameValue takes the table's current ModelNumberId and the view's
				// text and returns the ID to keep, which is then written to both table and view;
				// Company and TubingEquipmentType follow the same pattern.
				tViewEntity.ModelNumberId = tTubingEquipment.ModelNumberId = context.FixupModifiedNameValue(tViewEntity, tTubingEquipment.ModelNumberId, "ModelNumber", tViewEntity.ModelNumber, "ModelNumber");
				tViewEntity.CompanyId = tTubingEquipment.CompanyId = context.FixupModifiedNameValue(tViewEntity, tTubingEquipment.CompanyId, "Company", tViewEntity.Company, "Company");
				tViewEntity.TubingEquipmentTypeId = tTubingEquipment.TubingEquipmentTypeId = context.FixupModifiedNameValue(tViewEntity, tTubingEquipment.TubingEquipmentTypeId, "TubingEquipmentType", tViewEntity.TubingEquipmentType, "TubingEquipmentType");
				context.InternalApplyChanges(tTubingEquipment);
			}
		}
        /// <summary>
        /// Deletion applies an Id-only stub marked deleted.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TubingEquipment> entities)
        {
			foreach (TubingEquipment entity in entities)
            {
				TTubingEquipment tTubingEquipment = new TTubingEquipment();
				tTubingEquipment.Id = entity.Id;
				tTubingEquipment.InternalMarkAsDeleted();
				context.InternalApplyChanges(tTubingEquipment);
			}
		}
		#endregion
		#region concreteview
		/// <summary>
		/// Three-pass split for volume views, stored as TVolume rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<Volume> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<Volume> entities)
        {
            foreach (Volume tViewEntity in entities)
            {
				TVolume tVolume = context.CreateBaseTableEntityFromViewEntity<TVolume>(tViewEntity);
				// An authored name is resolved only when Name is non-empty, scoped to the "Volume"
				// category and the owning author; otherwise AuthoredNameId keeps whatever the
				// table entity was created with.
				if (!String.IsNullOrEmpty(tViewEntity.Name)) {tVolume.AuthoredNameId = tViewEntity.AuthoredNameId = context.GetAuthoredName(tViewEntity.Name, tViewEntity.Abbreviation, "Volume", tViewEntity.OwningAuthorId).Id;};
				// The Id of the new TVolume is copied onto every polygon and layer before the
				// volume is applied, so the children point at the table row's Id.
				foreach (VolumePolygon tVolumePolygon in tViewEntity.Polygons)
				{
					tVolumePolygon.VolumeId = tVolume.Id;
				}
				foreach (VolumeLayer tVolumeLayer in tViewEntity.Layers)
				{
					tVolumeLayer.VolumeId = tVolume.Id;
				}
				context.InternalApplyChanges(tVolume);
            }
		}
		/// <summary>
		/// Modified volumes rebuild the table entity by Id and reconcile the authored name against
		/// the stored AuthoredNameId.
		/// </summary>
		private void SeparateModifiedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<Volume> entities)
        {
			foreach (Volume tViewEntity in entities)
            {
				TVolume tVolume = context.CreateModifiedBaseTableEntityFromViewEntity<TVolume, GARRALIN.Kingdom.POCO.TVolume>(tViewEntity, tViewEntity.Id);
				// The fixup receives the current table ID, the view's Name, the "Volume" category
				// and the owner, and its result is written to both table and view.
				tViewEntity.AuthoredNameId = tVolume.AuthoredNameId = context.FixupModifiedAuthoredNameValue(tViewEntity, tVolume.AuthoredNameId, "Name", tViewEntity.Name, "Volume", tViewEntity.OwningAuthorId);
				context.InternalApplyChanges(tVolume);
			}
		}
        /// <summary>
        /// Deletion applies an Id-only stub marked deleted.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<Volume> entities)
        {
			foreach (Volume entity in entities)
            {
				TVolume tVolume = new TVolume();
				tVolume.Id = entity.Id;
				tVolume.InternalMarkAsDeleted();
				context.InternalApplyChanges(tVolume);
			}
		}
		#endregion
		#region concreteview
		/// <summary>
		/// Three-pass split for well footage views, stored as TWellFootage rows.
		/// </summary>
		internal void SeparateView(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<WellFootage> views)
        {
			SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
			SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
			SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
		}
		/// <summary>
		/// Each added footage needs a well location, which is reused when one exists and created
		/// otherwise.
		/// </summary>
		private void SeparateAddedEntity(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<WellFootage> entities)
        {
            foreach (WellFootage entity in entities)
            {
				TWellFootage tFootage = context.CreateBaseTableEntityFromViewEntity<TWellFootage>(entity);
				ToTableWellFootage(tFootage, entity);
				// The table entity's Id is copied back so the view and the row share one key.
				entity.Id = tFootage.Id;
				// A WellId of zero or less means the footage's well has no key yet, so the key is
				// taken from the related Well object.
				if(entity.WellId <= 0)
				{
					// SetNextID assigns an Id only to a well that has none, and the footage then
					// adopts it.
					if(entity.Well.IsIdSet == false)
					{
						context.SetNextID(entity.Well);
					}
					entity.WellId = entity.Well.Id;
				}
				// Pending and unchanged WellLocation entries in the SDK context are searched first
				// for one matching both the well and the footage's borehole.
				WellLocation relatedEntity = context.SdkContext.GetObjectStateEntries<WellLocation>(ObjectState.Added | ObjectState.Modified | ObjectState.Unchanged).Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == entity.BoreholeId).FirstOrDefault();
				// If none is found, the stored set is searched for a well-level location, that is
				// one with the same well and no borehole.
				if (relatedEntity.IsNull()) { relatedEntity = context.WellLocationSet.Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == null).FirstOrDefault(); }
				// If both searches fail, a well-level location with a fresh Id and null borehole
				// and bottom flag is created and applied before the footage that refers to it.
				if (relatedEntity.IsNull())
				{
					relatedEntity = new WellLocation();
					context.SetNextID(relatedEntity);
					relatedEntity.WellId = entity.WellId;
					relatedEntity.BoreholeId = null;
					relatedEntity.IsBottomLocation = null;
					context.InternalApplyChanges(relatedEntity);
				}
				// The chosen location's Id links both the table row and the view, and then the
				// footage row itself is applied.
				tFootage.WellLocationId = entity.WellLocationId = relatedEntity.Id;
    			context.InternalApplyChanges(tFootage);
			}
		}
	}
		#endregion
}
