/*
 * Prepares the pending changes in a KingdomContextWrapped for a bulk save by editing tracked
 * entities in place before they are written. BulkPreProcess first runs PreProcess, which assigns
 * ids to added entities, fills author ids, derives parent-dependent keys such as ZoneId,
 * BoreholeId and ProducingFieldId, syncs packed data, stamps audit info and keeps each well's
 * ActiveBoreholeId in step with added and deleted boreholes. It then runs the per-type steps for
 * well plans, wells, boreholes and horizons, which pack lock flags into LoadFormat and renumber
 * well plan points. Missing parent values come from loaded navigation properties first and
 * otherwise from one batched WhereIn query per group, read through lookups. Owner conflicts and
 * missing parents are recorded on the entities through AddEntityError instead of stopping the run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Exceptions;


namespace Callemex.Bulk {
   #region CallemexBulkPreProcessor
   /// <summary>
   /// Defines methods used to prepare an CallemexEntities collection changes for bulk update.  This class could be moved to and 
   /// derived from CallemexEntities, and the protected methods where possible made to overrides of the base class methods of same name.
   /// </summary>
   static class CallemexBulkPreProcessor {
      /// <summary>
      /// Bulk process the order insensitive pts in the context and then the order sensitive pts that need the order insensitive pts ranges
      /// </summary>
      /// <param name="context"></param>
      internal static void BulkPreProcess(this KingdomContextWrapped context) {
         // PreProcess runs before the per-type steps, so the entities they touch already have
         // their ids, author ids and audit info set.
         PreProcess(context);
         ProcessBasedOnEntityType(context);
      }

      /// <summary>
      /// This method is called by the BulkPreProcess method to process entity type which require data in addition to the context data, i.e. data in the database
      /// </summary>
      /// <param name="Context"></param>
      internal static void ProcessBasedOnEntityType(this KingdomContextWrapped Context) {
         // Each step selects its own entities from the context's state entries by exact runtime
         // type, so derived types are not picked up.
         ProcessWellPlan(Context);
         ProcessWell(Context);
         ProcessBorehole(Context);
         ProcessHorizons(Context);
      }

      /// <summary>
      /// Ensure when change tagged properties are saved to store
      /// </summary>
      /// <param name="context"></param>
      private static void ProcessBorehole(KingdomContextWrapped context) {

         // Unchanged entries are included, so a lock change on a borehole whose tracked state is
         // still Unchanged is still folded into LoadFormat.
         var addedBoreholes = (from item in context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                               where item != null && item.GetType() == typeof(Borehole)
                               select item as Borehole);

         foreach (var borehole in addedBoreholes) {
            // Bit 0 of LoadFormat mirrors WellSymbolLock and is rewritten only when the lock
            // reports a change, so the other bits survive; e.g. LoadFormat 5 with the lock turned
            // off gives 5 & ~1 = 4.
            if (borehole.HasWellSymbolLockChanged) {
               // LoadFormat is nullable, and a lifted | or & on null stays null, so it is first
               // set to 0 for the bit to stick.
               if (borehole.LoadFormat == null)
                  borehole.LoadFormat = 0;
               if (borehole.WellSymbolLock)
                  borehole.LoadFormat |= 0x0001;
               else
                  borehole.LoadFormat &= ~0x0001;
            }
            // Bit 1 mirrors CurrentOperatorLock the same way; with LoadFormat 1 and the lock
            // turned on, 1 | 2 gives 3 and bit 0 is kept.
            if (borehole.HasCurrentOperatorLockChanged) {
               if (borehole.LoadFormat == null)
                  borehole.LoadFormat = 0;
               if (borehole.CurrentOperatorLock)
                  borehole.LoadFormat |= 0x0002;
               else
                  borehole.LoadFormat &= ~0x0002;
            }
         }
      }

      /// <summary>
      /// Process Horizons for save
      /// </summary>
      /// <param name="Context"></param>
      private static void ProcessHorizons(this KingdomContextWrapped Context) {
         // Unlike the other per-type steps this one also takes Deleted horizons and skips
         // Unchanged ones.
         var addedHorizons = (from item in Context.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified)
                              where item != null && item.GetType() == typeof(Horizon)
                              select item as Horizon);
         foreach (var horizon in addedHorizons) {
            // Each selected horizon's Surface gets its own new SurveyConverter bound to this
            // context.
            horizon.Surface.SurveyConverter = new SurveyConverter(Context);
         }
      }

      /// <summary>
      /// Process WellPlan for Add
      /// </summary>
      /// <param name="Context"></param>
      internal static void ProcessWellPlan(this KingdomContextWrapped Context) {
         // Unchanged plans are included because reordering points may leave the plan's own state
         // untouched; PreProcessWellPlan then marks such plans Modified.
         var addedWellPlans = (from item in Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                               where item != null && item.GetType() == typeof(WellPlan)
                               select item as WellPlan);
         foreach (var wellPlan in addedWellPlans) {
            PreProcessWellPlan(Context, wellPlan);
         }
      }

      /// <summary>
      /// Process Well for Add
      /// </summary>
      /// <param name="Context"></param>
      internal static void ProcessWell(this KingdomContextWrapped Context) {
         // Wells in the Unchanged, Added and Modified states are selected by exact type, so a lock
         // change on an otherwise unchanged well is still packed.
         var addedWells = (from item in Context.GetObjectStateEntries(EntityState.Unchanged | EntityState.Added | EntityState.Modified)
                           where item != null && item.GetType() == typeof(Well)
                           select item as Well);
         foreach (var well in addedWells) {
            // Bit 0 of LoadFormat mirrors ElevationLock and bit 1 SurfaceLocationLock, each
            // rewritten only when its flag reports a change; a null LoadFormat is set to 0 first
            // because lifted bit operators on null give null.
            if (well.HasElevationLockChanged) {
               if (well.LoadFormat == null)
                  well.LoadFormat = 0;
               if (well.ElevationLock)
                  well.LoadFormat |= 0x0001;
               else
                  well.LoadFormat &= ~0x0001;
            }
            if (well.HasSurfaceLocationLockChanged) {
               if (well.LoadFormat == null)
                  well.LoadFormat = 0;
               if (well.SurfaceLocationLock)
                  well.LoadFormat |= 0x0002;
               else
                  well.LoadFormat &= ~0x0002;
            }
            // The elevation reference is written only when it is not Default; a Default reference
            // leaves the stored bits as they were.
            if (well.ElevationReference != ElevationReferenceType.Default) {
               if (well.LoadFormat == null)
                  well.LoadFormat = 0;
               // The enum value is shifted past the two lock bits, e.g. 3 << 2 = 12, which is
               // binary 1100 in bits 2 and 3.
               int reference = (int)well.ElevationReference << 2;
               // Clearing the ElevationReferenceMask bits first keeps an earlier reference from
               // mixing with the new one, while bits outside the mask, such as the lock bits, are
               // kept.
               well.LoadFormat = (well.LoadFormat & ~Well.ElevationReferenceMask) | reference;
            }
         }
      }

      /// <summary>
      /// This method is called by ProcessWellPlan to preprocess the PointOrder on the well plan active points
      /// </summary>
      /// <remarks>
      /// Note, well plan points are stored, as they come in, but the PointOrder field is recalculated
      /// on every save.
      /// </remarks>
      /// <param name="wellPlan">The well plan to process.</param>
      internal static void PreProcessWellPlan(this KingdomContextWrapped Context, WellPlan wellPlan) {
         // Without a reported order change the stored PointOrder values and the plan's state are
         // left alone.
         if (!wellPlan.IsWellPlanPointsOrderHasChanged)
            return;
         // Ids of the points currently in the plan's list; a point listed twice counts once.
         var newPointIdList = wellPlan.WellPlanPoints.Select(w => w.Id).Distinct().ToList();
         // Points still in the internal collection that are not in the Added state and no longer
         // appear in the list are the removed ones; an added point missing from the list is not
         // sent as a delete here.
         var deleteItems = wellPlan.InternalWellPlanPoints.Where(w => w.ChangeTracker.State != ObjectState.Added && !newPointIdList.Contains(w.Id)).ToList();
         foreach (var item in deleteItems) {
            // Each removed point is marked deleted and applied to the context one at a time.
            item.InternalMarkAsDeleted();
            Context.ApplyChanges(item);
         }

         // PointOrder becomes the list index, so a list [id 7, id 3] gives point 7 order 0 and
         // point 3 order 1; WellPlan is set so each point refers back to this plan.
         for (int ii = 0; ii < wellPlan.WellPlanPoints.Count; ++ii) {
            var wellPlanPoint = wellPlan.WellPlanPoints[ii];
            wellPlanPoint.StartTracking();
            wellPlanPoint.PointOrder = ii;
            wellPlanPoint.WellPlan = wellPlan;
            // New points are applied to the context as added; every other point is forced to
            // Modified in both its own tracker and the context so its new PointOrder is saved even
            // when its other values are unchanged.
            if (wellPlanPoint.ChangeTracker.State == ObjectState.Added) {
               Context.ApplyChanges(wellPlanPoint);
            } else {
               wellPlanPoint.ChangeTracker.State = ObjectState.Modified;
               Context.ChangeObjectState(wellPlanPoint, System.Data.EntityState.Modified);
            }
         }
         // An unchanged plan is also marked Modified so it is saved together with its renumbered
         // points.
         if (wellPlan.ChangeTracker.State == ObjectState.Unchanged) {
            wellPlan.StartTracking();
            wellPlan.ChangeTracker.State = ObjectState.Modified;
            Context.ChangeObjectState(wellPlan, System.Data.EntityState.Modified);
         }
      }
      #endregion
      #region CallemexEntities methods

      /// <summary>
      /// Called before saving to pre-process changes to be saved.
      /// Derived classes can call into the base class implementation
      /// if they want the default behavior.
      /// </summary>
      internal static void PreProcess(this KingdomContextWrapped context) {

         // First loop through the context changes and set Ids on all Added entities
         SetIdForAllAddedEntities(context);

         // Deleted entities get the current author as owning author and author where those are
         // unset, limited to the types SetOwningAuthorIdAndAuthorId handles.
         SetOwningAuthorIdAndAuthorIdForDeleteOperation(context);

         // Fills ZoneId, ProducingFieldId and BoreholeId on added entities from their parents,
         // through PreProcessGroup.
         PreprocessEntityPropertiesDependentOnParent(context);

         // SyncData runs on added and modified packed-data entities before audit stamping.
         SyncDataForAllEntitiesWithPackData(context);

         SetAuditInfo(context);

         // Runs after id assignment, so an added borehole's id copied into a well's
         // ActiveBoreholeId is the one set earlier in this pass.
         PreProcessActiveBoreholes(context);
      }

      /// <summary>
      /// Gets the valid added entities without an ID, grouped by type and ordered by type order.
      /// </summary>
      private static IEnumerable<KeyValuePair<Type, IGrouping<Type, CallemexEntity>>> GetAllEntityTypeGroupInAddedState(this KingdomContextWrapped context) {
         // Only added entries that are non-null, valid and without an id are grouped, so entities
         // that already carry an id get none here; groups are keyed by runtime type and ordered
         // with TypeOrderComparer.
         var addedEntitiesGroupedByTypeName = context.GetObjectStateEntries(EntityState.Added)
                 .Where(e => e.IsNotNull() && !e.IsIdSet && e.IsEntityValid)
                 .GroupBy(e => e.GetType()).ToDictionary(b => b.Key, b => b).OrderBy(b => b.Key, new TypeOrderComparer());
         return addedEntitiesGroupedByTypeName;
      }

      /// <summary>
      /// Assigns new IDs to added entities, reserving a range of IDs for large type groups
      /// </summary>
      internal static void SetIdForAllAddedEntities(this KingdomContextWrapped context) {
         // Groups are visited in TypeOrderComparer order, and ids within a group follow the
         // group's enumeration order.
         foreach (var typeGroup in context.GetAllEntityTypeGroupInAddedState()) {
            var typeEntities = typeGroup.Value.ToList();
            // Groups above 100 entities reserve a block first: 250 added entities give one
            // ReserveRangeOfIds call for 250, while exactly 100 reserve nothing and take ids one
            // at a time.
            if (typeEntities.Count > 100) {
               context.ReserveRangeOfIds(typeEntities.First(), typeEntities.Count);
            }
            foreach (CallemexEntity addedEntity in typeEntities) {
               // These five types are compared by exact runtime type and skipped for SetNextID.
               if (addedEntity.GetType() == typeof(WellPlan) ||
                   addedEntity.GetType() == typeof(RuleLineSetting) ||
                   addedEntity.GetType() == typeof(RulePatternSetting) ||
                   addedEntity.GetType() == typeof(RuleSymbolSetting) ||
                   addedEntity.GetType() == typeof(RuleTextSetting)) {
                  // Do nothing - the server database layer will update these later since they already have an ID
               } else {
                  // Every other added entity gets its id from SetNextID, after any range
                  // reservation for its group.
                  context.SetNextID(addedEntity);
               }
            }
         }
      }

      /// <summary>
      /// Sets the context's author id as owning author id and author id on the given entities where not set.
      /// </summary>
      internal static void SetOwningAuthorIdAndAuthorId(this KingdomContextWrapped context, IEnumerable<CallemexEntity> entities) {
         // Entities implementing ICallemexEntityWithOwningAuthor get CurrentAuthorId as owning
         // author through SetOwningAuthorIdIfNotSet.
         foreach (var authorOwnedEntity in entities.Where(e => e is ICallemexEntityWithOwningAuthor)) {
            ((ICallemexEntity)authorOwnedEntity).SetOwningAuthorIdIfNotSet(context.CurrentAuthorId);
         }
         // A second pass sets the author id on display-info entities and on BoreholeNoteText; an
         // entity matching both filters is updated in both passes.
         foreach (var authorOwnedEntity in entities.Where(e => e is ICallemexEntityWithDisplayInfo || e is BoreholeNoteText)) {
            ((ICallemexEntity)authorOwnedEntity).SetAuthorIdIfNotSet(context.CurrentAuthorId);
         }
      }

      /// <summary>
      /// Applies the author defaults to valid entities in the Deleted state only.
      /// </summary>
      internal static void SetOwningAuthorIdAndAuthorIdForDeleteOperation(this KingdomContextWrapped
       context) {
         var deletedEntities = context.GetObjectStateEntries(EntityState.Deleted).Where(e =>
           e.IsEntityValid);
         SetOwningAuthorIdAndAuthorId(context, deletedEntities);
      }

      /// <summary>
      /// Set properties of added entities that depend on their parent entities
      /// </summary>
      /// <param name="context"></param>
      internal static void PreprocessEntityPropertiesDependentOnParent(this KingdomContextWrapped context) {
         // Only valid added entities are considered, and a group is formed only from those whose
         // natural key is also valid.
         var AddedEntities = context.GetObjectStateEntries(EntityState.Added).Where(e => e.IsEntityValid).ToList();
         // Groups are ordered by the type of their first entity using TypeOrderComparer, the same
         // order used for id assignment.
         var entityGroupedByTypes = AddedEntities.Where(e => e.IsEntityValid && e.IsNaturalKeyValid()).GroupBy(e => e.GetType(), e => e).OrderBy(e => e.First().GetType(), new TypeOrderComparer()).ToList();

         foreach (var typeGroup in entityGroupedByTypes) {
            PreProcessGroup(context, typeGroup);
         }
      }

      /// <summary>
      /// Dispatches on the entity type name to the matching PreProcessOwningAuthorId overload;
      /// names not listed do nothing, and each entity is cast with as, so one of another type
      /// becomes null.
      /// </summary>
      internal static void ProcessOwningAuthorId<T>(this KingdomContextWrapped context, string entityType, IEnumerable<T> entities) where T : CallemexEntity {
         switch (entityType) {
            case nameof(DisplayInfo): PreProcessOwningAuthorId(context, entities.Select(e => e as DisplayInfo)); break;
            case nameof(FaultCutPick): PreProcessOwningAuthorId(context, entities.Select(e => e as FaultCutPick)); break;
            case nameof(FormationTopPick): PreProcessOwningAuthorId(context, entities.Select(e => e as FormationTopPick)); break;
            case nameof(PickedInterval): PreProcessOwningAuthorId(context, entities.Select(e => e as PickedInterval)); break;
            case nameof(CompositeLogInterval): PreProcessOwningAuthorId(context, entities.Select(e => e as CompositeLogInterval)); break;
            case nameof(ZoneInterval):
            // ZoneInterval and ZoneAttributeDefinition share the overload that reads the owner
            // from the parent Zone.
            case nameof(ZoneAttributeDefinition): PreProcessOwningAuthorId(context, entities.Select(e => e as IZoneIntervalOrDefinition)); break;
            case nameof(ZoneAttributeText):
            case nameof(ZoneAttributeFloat):
            // The three zone attribute types share the overload that reads the owner from the
            // ZoneInterval and then the ZoneAttributeDefinition.
            case nameof(ZoneAttributeDate): PreProcessOwningAuthorId(context, entities.Select(e => e as IZoneAttribute)); break;
         }
      }

      /// <summary>
      /// Picks the parent-key step by the group's simple type name; groups of any other type pass
      /// through unchanged.
      /// </summary>
      private static void PreProcessGroup(KingdomContextWrapped context, IGrouping<Type, CallemexEntity> typeGroup) {
         switch (typeGroup.Key.Name) {
            case nameof(ZoneAttributeFloat):
            case nameof(ZoneAttributeText):
            case nameof(ZoneAttributeDate): PreProcessZoneId(context, typeGroup.Select(item => item as IZoneAttribute)); break;
            case nameof(ProductionCumulativeCustomized):
            case nameof(ProductionVolumeHistory):
            case nameof(ProductionImportedCumulative):
            case nameof(ProductionCumulativeTotal): PreProcessProducingFieldId(context, typeGroup.Select(item => item as IProduction)); break;
            case nameof(RasterLogTrack): PreProcessBoreholeId(context, typeGroup.Select(item => item as RasterLogTrack)); break;
         }
      }

      /// <summary>
      /// Sets the BoreholeId property from RasterLogSection.RasterLogFile or finds it by database query.
      /// </summary>
      /// <param name="context">The database interface.</param>
      /// <param name="entities"></param>
      private static void PreProcessBoreholeId(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities) {
         // Section ids of every track in the group are queried, including tracks whose
         // RasterLogSection is already loaded.
         var rasterLogSectionIdSet = entities.Select(x => x.RasterLogSectionId).Distinct();
         // One WhereIn query returns each section's id with its file's BoreholeId, so the database
         // is hit once per group rather than per track.
         var rasterLogSections = context.PocoContext.RasterLogSectionSet.WhereIn(x => x.Id, rasterLogSectionIdSet).Select(x => new { x.Id, x.RasterLogFile.BoreholeId });
         // ToLookup runs the query; indexing a missing key returns an empty sequence, which is why
         // Any is checked before First.
         var boreholeId = rasterLogSections.ToLookup(x => x.Id, x => x.BoreholeId);
         foreach (RasterLogTrack item in entities) {
            // Without a loaded section the id comes from the query and a null BoreholeId is not
            // written; with a loaded section its RasterLogFile supplies the id, and a section
            // without a file leaves the track unchanged.
            if (item.RasterLogSection.IsNull()) {
               var tmpBoreholeIds = boreholeId[item.RasterLogSectionId];
               if (tmpBoreholeIds.Any() && tmpBoreholeIds.First().IsNotNull())
                  SetPropertyByReflection(item, "BoreholeId", tmpBoreholeIds.First());

            }
            else if (item.RasterLogSection.RasterLogFile.IsNotNull()) {
               SetPropertyByReflection(item, "BoreholeId", item.RasterLogSection.RasterLogFile.BoreholeId);
            }
         }
      }

      /// <summary>
      /// Sets ProducingFieldId on production entities from their borehole, querying the database
      /// only for entities whose Borehole navigation is not loaded.
      /// </summary>
      private static void PreProcessProducingFieldId(KingdomContextWrapped context, IEnumerable<IProduction> entities) {
         var boreholeId = entities.Where(x => x.Borehole.IsNull()).Select(x => x.BoreholeId).Distinct();
         var borehole = context.PocoContext.BoreholeSet.WhereIn(x => x.Id, boreholeId);
         var producing = borehole.Select(x => new { x.Id, x.ProducingFieldId });
         // ToLookup runs the query once; a BoreholeId not found in the database leaves
         // ProducingFieldId unchanged.
         var producingFieldId = producing.ToLookup(x => x.Id, x => x.ProducingFieldId);
         foreach (var item in entities) {
            // A loaded Borehole is used directly and its ProducingFieldId is copied whatever its
            // value.
            if (item.Borehole.IsNull()) {
               var tmpProducingFieldIds = producingFieldId[item.BoreholeId];
               if (tmpProducingFieldIds.Any())
                  SetPropertyByReflection(item, "ProducingFieldId", tmpProducingFieldIds.First());
            }
            else
               SetPropertyByReflection(item, "ProducingFieldId", item.Borehole.ProducingFieldId);
         }
      }

      /// <summary>
      /// Sets the ZoneId property when it's not set by looking at ZoneInterval.Zone or finds ZoneId database query.
      /// </summary>
      /// <param name="context">The database interface.</param>
      /// <param name="entities"></param>
      private static void PreProcessZoneId(KingdomContextWrapped context, IEnumerable<IZoneAttribute> entities) {
         // Only attributes with a ZoneId of 0 or less are processed; with none the method returns
         // before any query.
         var filtered = entities.Where(e => e.ZoneId <= 0);
         if (!filtered.Any())
            return;
         var objectStateEntries = context.PocoContext.ZoneIntervalSet;
         // Only attributes without a loaded ZoneInterval need the database; their distinct
         // interval ids go into one WhereIn query.
         var zoneIntervalIdSet = filtered.Where(e => e.ZoneInterval.IsNull()).Select(e => e.ZoneIntervalId).Distinct();
         var zoneInterval = objectStateEntries.WhereIn(e => e.Id, zoneIntervalIdSet).Select(e => new { e.Id, e.ZoneId });
         var zoneIds = zoneInterval.ToLookup(e => e.Id, e => e.ZoneId);
         foreach (IZoneAttribute item in filtered) {
            // A loaded interval wins, using its loaded Zone's Id first and then its ZoneId field;
            // otherwise the queried value is used, and an interval missing from the database
            // leaves ZoneId as it was.
            if (item.ZoneInterval != null) {
               if (item.ZoneInterval.Zone != null)
                  SetPropertyByReflection(item, "ZoneId", item.ZoneInterval.Zone.Id);
               else
                  SetPropertyByReflection(item, "ZoneId", item.ZoneInterval.ZoneId);
            }
            else if (zoneIds.Contains(item.ZoneIntervalId))
               SetPropertyByReflection(item, "ZoneId", zoneIds[item.ZoneIntervalId].First());
         }
      }

      /// <summary>
      /// Resolves OwningAuthorId for zone attributes from their ZoneInterval, falling back to the
      /// ZoneAttributeDefinition when the interval yields 0; each fallback uses one batched query.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<IZoneAttribute> entities) {
         var objectStateEntries = context.PocoContext.ZoneIntervalSet;
         var zoneIntervalIdSet = entities.Where(e => e.ZoneInterval.IsNull()).Select(e => e.ZoneIntervalId).Distinct();
         var zoneInterval = objectStateEntries.WhereIn(e => e.Id, zoneIntervalIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var authorId = zoneInterval.ToLookup(e => e.Id, e => e.OwningAuthorId);
         var zoneAttributeDefinitionIdSet = entities.Where(e => e.ZoneAttributeDefinition.IsNull()).Select(e => e.ZoneAttributeDefinitionId).Distinct();
         var zoneAttributeDefinition = context.PocoContext.ZoneAttributeDefinitionSet.WhereIn(e => e.Id, zoneAttributeDefinitionIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var zoneAttributeDefinitionAuthorId = zoneAttributeDefinition.ToLookup(e => e.Id, e => e.OwningAuthorId);
         foreach (var item in entities) {
            int owningAuthorId = 0;
            // Zero means no owner found yet; a loaded parent's value is preferred over the queried
            // one.
            if (item.ZoneInterval != null)
               owningAuthorId = item.ZoneInterval.OwningAuthorId;
            else if (authorId.Contains(item.ZoneIntervalId))
               owningAuthorId = authorId[item.ZoneIntervalId].First();
            // The definition is consulted only when the interval gave 0, so an owner found on the
            // interval takes precedence.
            if (owningAuthorId == 0) {
               if (item.ZoneAttributeDefinition != null)
                  owningAuthorId = item.ZoneAttributeDefinition.OwningAuthorId;
               else if (zoneAttributeDefinitionAuthorId.Contains(item.ZoneAttributeDefinitionId))
                  owningAuthorId = zoneAttributeDefinitionAuthorId[item.ZoneAttributeDefinitionId].First();
            }
            var ownerEntity = item as CallemexEntity;
            // With no owner from either parent, attributes whose CRUD option is Create are left as
            // they are and all others get a MissingParentException on ZoneIntervalId.
            if (owningAuthorId == 0) {
               if (ownerEntity.EntityCRUDOption != CRUDOption.Create)
                  ownerEntity.AddEntityError("ZoneIntervalId", new MissingParentException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ZoneInterval", item.GetType().Name)));
            }
            else if (owningAuthorId != context.PublicAuthorId && item.OwningAuthorId > 0 && item.OwningAuthorId != owningAuthorId) {
               // A conflict is raised only when the parent owner is not the public author and the
               // attribute already has a different positive owner, e.g. parent 12 and attribute 9.
               ownerEntity.AddEntityError("", new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                Callemex.Entities.Properties.Resources.ChildMustMatchParentOwningAuthor, item.GetType().Name)));
            } else {
               // Otherwise the parent's owner is written, so a public parent replaces any owner
               // the attribute had, and an attribute with owner 0 or 12 under parent 12 ends with
               // 12.
               SetPropertyByReflection(item, "OwningAuthorId", owningAuthorId);
            }
         }
      }

      /// <summary>
      /// Sets a named instance property, public or not, on the entity's runtime type; when no such
      /// property exists the call does nothing.
      /// </summary>
      private static void SetPropertyByReflection(object entity, string propertyName, int? internalSetId) {
         Type type = entity.GetType();
         PropertyInfo property = type.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
         if (property.IsNotNull())
            property.SetValue(entity, internalSetId, null);
      }

      /// <summary>
      /// Copies the owner from the PickedIntervalName parent; unlike the FaultCutPick overload
      /// there is no mismatch check, so a different existing owner is overwritten.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<PickedInterval> entities) {
         var objectStateEntries = context.PocoContext.PickedIntervalNameSet;

         // Only picks without a loaded PickedIntervalName are looked up, in one WhereIn query
         // keyed by name id.
         var pickedIntervalNameIdSet = entities.Where(e => e.PickedIntervalName.IsNull()).Select(e => e.PickedIntervalNameId).Distinct();
         var pickedIntervalName = objectStateEntries.WhereIn(e => e.Id, pickedIntervalNameIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var authorId = pickedIntervalName.ToLookup(e => e.Id, e => e.OwningAuthorId);
         foreach (var item in entities) {
            int temp = 0;
            if (item.PickedIntervalName != null)
               temp = item.PickedIntervalName.OwningAuthorId;
            else if (authorId.Contains(item.PickedIntervalNameId))
               temp = authorId[item.PickedIntervalNameId].First();
            // Zero means no parent was found; Create entities are left alone and others get a
            // MissingParentException naming PickedIntervalName.
            if (temp == 0) {
               if (item.EntityCRUDOption != CRUDOption.Create)
                  item.AddEntityError("PickedIntervalNameId", new MissingParentException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "PickedIntervalName", "PickedInterval")));
            }
            else {
               // This overload writes through the entity's SetPropertyValue instead of the
               // reflection helper.
               item.SetPropertyValue("OwningAuthorId", temp);
            }
         }
      }

      /// <summary>
      /// Copies the owner from the CompositeLogAttribute parent, loaded or queried, and adds no
      /// entity errors.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities) {
         var objectStateEntries = context.PocoContext.CompositeLogAttributeSet;
         var compositeLogAttributeIdSet = entities.Where(e => e.CompositeLogAttribute.IsNull()).Select(e => e.CompositeLogAttributeId).Distinct();
         var compositeLogAttribute = objectStateEntries.WhereIn(e => e.Id, compositeLogAttributeIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var authorId = compositeLogAttribute.ToLookup(e => e.Id, e => e.OwningAuthorId);
         foreach (var item in entities) {
            int temp = 0;
            if (item.CompositeLogAttribute != null)
               temp = item.CompositeLogAttribute.OwningAuthorId;
            else if (authorId.Contains(item.CompositeLogAttributeId))
               temp = authorId[item.CompositeLogAttributeId].First();
            //Here temp could still be invalid, but because of performance Considerations, we'll just leave the record as it is
            SetPropertyByReflection(item, "OwningAuthorId", temp);
         }
      }

      /// <summary>
      /// Copies the owner from the FaultCutName parent, with no exemption for the public author.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities) {
         var objectStateEntries = context.PocoContext.FaultCutNameSet;
         // Name ids of picks without a loaded FaultCutName are queried once and read through a
         // lookup.
         var faultCutNameIdSet = entities.Where(e => e.FaultCutName.IsNull()).Select(e => e.FaultCutNameId).Distinct();
         var faultCutName = objectStateEntries.WhereIn(e => e.Id, faultCutNameIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var authorId = faultCutName.ToLookup(e => e.Id, e => e.OwningAuthorId);
         foreach (var item in entities) {
            int temp = 0;
            if (item.FaultCutName != null)
               temp = item.FaultCutName.OwningAuthorId;
            else if (authorId.Contains(item.FaultCutNameId))
               temp = authorId[item.FaultCutNameId].First();
            // Zero means no parent found: Create picks pass untouched, others get a
            // MissingParentException on FaultCutNameId.
            if (temp == 0) {
               if (item.EntityCRUDOption != CRUDOption.Create) {
                  item.AddEntityError("FaultCutNameId", new MissingParentException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "FaultCutName", "FaultCutPick")));
               }
            }
            else if (item.OwningAuthorId > 0 && item.OwningAuthorId != temp) {
               // Reached when the pick already has a positive owner that differs from its name's,
               // e.g. pick 9 under name 12; the pick's owner is not changed.
               item.AddEntityError("", new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                Callemex.Entities.Properties.Resources.ChildMustMatchParentOwningAuthor, item.GetType().Name)));
            }
            else {
               // Written when the pick had no owner or already had the same one.
               SetPropertyByReflection(item, "OwningAuthorId", temp);
            }
         }
      }

      /// <summary>
      /// Same rules as the FaultCutPick overload, using the FormationTopName parent and
      /// FormationTopNameId.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<FormationTopPick> entities) {
         var objectStateEntries = context.PocoContext.FormationTopNameSet;
         var faultCutNameIdSet = entities.Where(e => e.FormationTopName.IsNull()).Select(e => e.FormationTopNameId).Distinct();
         var faultCutName = objectStateEntries.WhereIn(e => e.Id, faultCutNameIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var authorId = faultCutName.ToLookup(e => e.Id, e => e.OwningAuthorId);
         foreach (var item in entities) {
            int temp = 0;
            if (item.FormationTopName != null)
               temp = item.FormationTopName.OwningAuthorId;
            else if (authorId.Contains(item.FormationTopNameId))
               temp = authorId[item.FormationTopNameId].First();
            if (temp == 0) {
               if (item.EntityCRUDOption != CRUDOption.Create) {
                  item.AddEntityError("FormationTopNameId", new MissingParentException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "FormationTopName", "FormationTopPick")));
               }
            }
            else if (item.OwningAuthorId > 0 && item.OwningAuthorId != temp) {
               item.AddEntityError("", new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                Callemex.Entities.Properties.Resources.ChildMustMatchParentOwningAuthor, item.GetType().Name)));
            }
            else {
               SetPropertyByReflection(item, "OwningAuthorId", temp);
            }
         }
      }

      /// <summary>
      /// Sets the owner of zone intervals and attribute definitions from their parent Zone, loaded
      /// or queried in one batch.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<IZoneIntervalOrDefinition> entities) {
         var objectStateEntries = context.PocoContext.ZoneSet;
         var zoneIdSet = entities.Where(e => e.Zone.IsNull()).Select(e => e.ZoneId).Distinct();
         var Zone = objectStateEntries.WhereIn(e => e.Id, zoneIdSet).Select(e => new { e.Id, e.OwningAuthorId });
         var authorId = Zone.ToLookup(e => e.Id, e => e.OwningAuthorId);
         foreach (IZoneIntervalOrDefinition item in entities) {
            int temp = 0;
            if (item.Zone != null)
               temp = item.Zone.OwningAuthorId;
            else if (authorId.Contains(item.ZoneId))
               temp = authorId[item.ZoneId].First();
            // The CRUD check goes through the ICallemexEntity cast, while errors are added through
            // the item itself.
            ICallemexEntity checkEntity = item as ICallemexEntity;
            // Zero means no Zone was found; the error text names Zone and ZoneInterval for both
            // entity types.
            if (temp == 0) {
               if (checkEntity.EntityCRUDOption != CRUDOption.Create) {
                  item.AddEntityError("ZoneId", new MissingParentException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Zone", "ZoneInterval")));
               }
            }
            else if (temp != context.PublicAuthorId && item.OwningAuthorId > 0 && item.OwningAuthorId != temp) {
               // A conflict needs a non-public parent owner and a different positive owner on the
               // item; a public Zone's owner is copied without this check.
               item.AddEntityError("", new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                Callemex.Entities.Properties.Resources.ChildMustMatchParentOwningAuthor, item.GetType().Name)));
            }
            else {
               SetPropertyByReflection(item, "OwningAuthorId", temp);
            }
         }
      }

      /// <summary>
      /// Display info takes no owner from the database: outside data loading mode an owner of 0 or
      /// less becomes the current author.
      /// </summary>
      private static void PreProcessOwningAuthorId(KingdomContextWrapped context, IEnumerable<DisplayInfo> entities) {
         foreach (var entity in entities) {
            // In data loading mode the current author is not applied, and an entity without a
            // ParentEntity keeps its unset owner.
            if (!context.DataLoadingMode) {
               if (entity.OwningAuthorId <= 0)
                  entity.OwningAuthorId = context.CurrentAuthorId;
            }
            else {
               //If OwningAuthorId is not set but ParentEntity is set, copy the parent Author ID
               if (entity.OwningAuthorId <= 0 && entity.ParentEntity != null)
                  entity.OwningAuthorId = entity.ParentEntity.OwningAuthorId;
            }
         }
      }

      /// <summary>
      /// Sync all entities when local data is pack and waiting to be sync
      /// </summary>
      /// <param name="context"></param>
      internal static void SyncDataForAllEntitiesWithPackData(this KingdomContextWrapped context) {
         // The as cast selects added and modified entities implementing
         // ICallemexEntitiesWithPackedData.
         var addedAndModifiedEntities = context.GetObjectStateEntries(EntityState.Added | EntityState.Modified).Where(item => (item as ICallemexEntitiesWithPackedData).IsNotNull());
         foreach (var item in addedAndModifiedEntities) {
            // The change-tracking flag is saved here and restored after SyncData, so each entity
            // ends with the setting it came in with.
            bool value = item.ChangeTracker.ChangeTrackingEnabled;
            // Only Modified entities get tracking switched on during SyncData, so their synced
            // values are recorded as changes; Added entities keep whatever setting they had.
            if (item.ChangeTracker.State == ObjectState.Modified)
               item.ChangeTracker.ChangeTrackingEnabled = true;
            ICallemexEntitiesWithPackedData entity = item as ICallemexEntitiesWithPackedData;
            entity.SyncData();
            item.ChangeTracker.ChangeTrackingEnabled = value;
         }
      }
      /// <summary>
      /// Set fields that could be set to current time or context's author id. 
      /// </summary>
      /// <remarks>
      /// Note, fields that are dependent on particular values of other fields should be set after
      ///  all the explicitly set user/caller fields would be likely to be set.
      /// </remarks>
      internal static void SetAuditInfo(this KingdomContextWrapped context) {
         // ToList fixes the set before stamping; each added or modified entity with audit info
         // sets its own values through SetAuditInfo.
         var savingEntities = context.GetObjectStateEntries(EntityState.Added | EntityState.Modified).Select(item => item as IEntityWithAuditInfo).Where(item => item.IsNotNull()).ToList();
         foreach (var item in savingEntities) {
            item.SetAuditInfo();
         }
      }

      /// <summary>
      ///  ActiveBoreholeId = -1 is special data value for an existing well without a borehole
      /// </summary>
      /// <param name="context"></param>
      internal static void PreProcessActiveBoreholes(this KingdomContextWrapped context) {
         // Deletions are handled before additions, so a well left with only a new borehole first
         // gets the -1 marker and the added step that follows assigns added boreholes' ids to
         // their wells.
         var deletedBoreholes = context.SdkContext.GetObjectStateEntries<Borehole>(ObjectState.Deleted).ToList();
         if (deletedBoreholes.Any())
            PreProcessActiveBoreholeWhenDeleteBoreholes(context, deletedBoreholes);
         // Only added boreholes become their well's active one; saving an edit to an existing
         // borehole leaves the well's active borehole as it is.
         var addedBoreholes = context.SdkContext.GetObjectStateEntries<Borehole>(ObjectState.Added).ToList();
         if (!addedBoreholes.Any())
            return;
         PreProcessActiveBoreholeWhenAddBorehole(context, addedBoreholes);
      }

      /// <summary>
      /// Function called when borehole is deleted for its well
      /// </summary>
      /// <param name="context"></param>
      /// <param name="boreholes"></param>
      private static void PreProcessActiveBoreholeWhenDeleteBoreholes(KingdomContextWrapped context, IEnumerable<Borehole> boreholes) {
         // Deleted boreholes are grouped by WellId so each well is handled once.
         var boresLookedByWellId = boreholes.GroupBy(b => b.WellId);

         foreach (var boresGroup in boresLookedByWellId) {
            // ignore the case where well entity is also deleted
            var well = GetWellFromWellId(context, boresGroup.Key);
            // GetWellFromWellId may load the well from the database and attach it to the context
            // before this check runs.
            if (well.IsNull() || well.ChangeTracker.State == ObjectState.Deleted)
               continue;
            // get the ids of bores deleted within the a well, and check whether the ActiveBoreholeId of this well is included in the deleted bores or not
            var boresIdByWellToDelete = boresGroup.Select(b => b.Id).ToList();
            // A well whose active borehole is not among the deleted ones needs no change.
            if (!boresIdByWellToDelete.Contains(well.ActiveBoreholeId))
               continue;
            // get all the bores ids from database, because the above boresIdByWellToDelete doesn't include the bores which are already saved to database
            var allBoresIdByWellInContext = context.PocoContext.BoreholeSet.AsNoTracking().Where(b => b.WellId == boresGroup.Key).Select(b => b.Id).ToList();
            var boresNotToDelete = allBoresIdByWellInContext.Except(boresIdByWellToDelete);
            // Except drops the deleted ids and FirstOrDefault gives 0 when none remain; e.g. saved
            // boreholes 5 and 6 with active 5 deleted makes 6 active.
            int remainingBoreholeId = boresNotToDelete.FirstOrDefault();
            if (remainingBoreholeId > 0)
               well.ActiveBoreholeId = remainingBoreholeId;
            else {
               // With no saved borehole left, a new borehole in this save keeps the well with the
               // -1 marker; with none at all the well itself is marked deleted.
               var boreholeAdded = context.SdkContext.GetObjectStateEntries<Borehole>(ObjectState.Added).Where(b => b.WellId == boresGroup.Key);
               if (boreholeAdded.Any())
                  well.ActiveBoreholeId = -1;
               else {
                  well.InternalMarkAsDeleted();
               }
            }
         }
      }

      /// <summary>
      /// Function called when borehole is added for its well
      /// </summary>
      /// <param name="context"></param>
      /// <param name="boreholes"></param>
      internal static void PreProcessActiveBoreholeWhenAddBorehole(KingdomContextWrapped context, List<Borehole> boreholes) {
         // Tracked wells from the SDK context are checked first for each added borehole.
         var addedWells = context.SdkContext.GetObjectStateEntries<Well>();
         // Get the wells from database which in this boreholes context,so there's no need to execute query num of boreholes times
         var wellsFromDatabase = context.PocoContext.WellSet.AsNoTracking().WhereIn(w => w.Id, boreholes.Select(b => b.WellId)).ToList();
         // Database wells for all the boreholes' well ids were read in one no-tracking query, so
         // the loop does not query per borehole.
         foreach (var borehole in boreholes) {
            var wellFromContext = addedWells.Where(w => w.Id == borehole.WellId).FirstOrDefault();
            // A well not in the context is copied from its database row into a new Well, given the
            // borehole id, tracked and applied; a borehole whose well is in neither place changes
            // nothing.
            if (wellFromContext.IsNull()) {
               var wellFromDB = wellsFromDatabase.Where(w => w.Id == borehole.WellId).FirstOrDefault();
               if (wellFromDB.IsNotNull()) {
                  wellFromContext = new Well(wellFromDB);
                  wellFromContext.ActiveBoreholeId = borehole.Id;
                  wellFromContext.StartTracking();
                  context.ApplyChanges(wellFromContext);
               }
            }
            else {
               // For a well already in the context, the last borehole in the list for that well
               // sets the final ActiveBoreholeId.
               wellFromContext.ActiveBoreholeId = borehole.Id;
            }
         }
      }

      /// <summary>
      /// Returns the well with this id from the context, or loads it from the database, wraps it in
      /// a new Well and attaches it; returns null when neither has it.
      /// </summary>
      private static Well GetWellFromWellId(KingdomContextWrapped context, int wellId) {
         var well = context.SdkContext.GetObjectStateEntries<Well>().FirstOrDefault(e => e.Id == wellId);
         if (well.IsNull()) {
            var wellPoco = context.PocoContext.WellSet.AsNoTracking().FirstOrDefault(e => e.Id == wellId);
            if (wellPoco.IsNull())
               return null;
            well = new Well(wellPoco);
            well.StartTracking();
            context.ApplyChanges(well);
         }
         return well;
      }
   }
   #endregion
}
