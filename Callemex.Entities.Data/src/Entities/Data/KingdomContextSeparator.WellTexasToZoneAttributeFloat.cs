using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using GARRALIN.Kingdom.POCO;
using Callemex;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class KingdomContextSeparator
    {
        // Map SeparateAddedView to table

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellTexas> entities)
        {
            foreach (WellTexas entity in entities)
            {
                // make sure township direction to upper-space
                if (entity.TownshipDirection.IsNotNull())
                {
                    entity.TownshipDirection = entity.TownshipDirection.ToUpper();
                }

                // create base from view
                TWellTexas tEntity = context.CreateBaseTableEntityFromViewEntity<TWellTexas>(entity);
                entity.Id = tEntity.Id;

                // pick up well id
                if (entity.WellId <= 0)
                {
                    if (!entity.Well.IsIdSet)
                    {
                        context.SetNextID(entity.Well);
                    }

                    entity.WellId = entity.Well.Id;
                }

                WellLocation location = context.SdkContext.GetObjectStateEntries<WellLocation>(ObjectState.Added)
                    .Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == entity.BoreholeId).FirstOrDefault();
                if (location.IsNull())
                {
                    location = context.WellLocationSet.Where(
                        loc => loc.WellId == entity.WellId && loc.BoreholeId == entity.BoreholeId).FirstOrDefault();
                }

                if (location.IsNull())
                {
                    // create it
                    location = new WellLocation();
                    context.SetNextID(location);
                    location.WellId = entity.WellId;
                    location.BoreholeId = null;
                    location.IsBottomLocation = null;
                    context.InternalApplyChanges(location);
                }
                tEntity.WellLocationId = entity.WellLocationId = location.Id;

                // commit
                context.InternalApplyChanges(tEntity);
            }
        }

        // Map SeparateModifiedView to table

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellTexas> entities)
        {
            foreach (WellTexas entity in entities)
            {
                // make sure township direction to upper-space
                if (entity.TownshipDirection.IsNotNull())
                {
                    entity.TownshipDirection = entity.TownshipDirection.ToUpper();
                }

                // convert to table world
                var tentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellTexas, GARRALIN.Kingdom.POCO.TWellTexas>(entity, entity.Id);
                if (entity.WellId != null)
                {
                    var location = context.WellLocationSet.Where(
                        w =>
                        w.WellId == entity.WellId &&
                        (w.BoreholeId == null || w.BoreholeId == entity.BoreholeId)).FirstOrDefault();
                    if (location.IsNull())
                    {
                        // create it
                        location = new WellLocation();
                        context.SetNextID(location);
                        location.WellId = entity.WellId;
                        location.BoreholeId = null;
                        context.ApplyChanges(location);
                    }
                    tentity.WellLocationId = entity.WellLocationId = location.Id;
                }

                // commit
                context.InternalApplyChanges(tentity);
            }
        }

        // Map SeparateDeletedView to table

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellTexas> entities)
        {
            foreach (WellTexas entity in entities)
            {
                TWellTexas tEntity = new TWellTexas();
                tEntity.Id = entity.Id;
                tEntity.InternalMarkAsDeleted();

                context.InternalApplyChanges(tEntity);
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<WellTownshipRange> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        // Map SeparateAddedView to table

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entities)
        {
            foreach (WellTownshipRange entity in entities)
            {
                // create base from view
                TWellTownshipRange tEntity = context.CreateBaseTableEntityFromViewEntity<TWellTownshipRange>(entity);
                entity.Id = tEntity.Id;

                // make sure township direction to upper-space
                if (entity.TownshipDirection.IsNotNull())
                {
                    tEntity.TownshipDirection = entity.TownshipDirection = entity.TownshipDirection.ToUpper();
                }

                // make sure range direction to upper-space
                if (entity.RangeDirection.IsNotNull())
                {
                    tEntity.RangeDirection = entity.RangeDirection = entity.RangeDirection.ToUpper();
                }

                // pick up well id
                if (entity.WellId <= 0)
                {
                    if (!entity.Well.IsIdSet)
                    {
                        context.SetNextID(entity.Well);
                    }

                    entity.WellId = entity.Well.Id;
                }

                WellLocation location = context.SdkContext.GetObjectStateEntries<WellLocation>(ObjectState.Added)
                    .Where(loc => loc.WellId == entity.WellId && loc.BoreholeId == entity.BoreholeId).FirstOrDefault();

                if (location.IsNull())
                {
                    location = context.WellLocationSet.Where(
                        loc => loc.WellId == entity.WellId && loc.BoreholeId == entity.BoreholeId).FirstOrDefault();
                }
                if (location.IsNull())
                {
                    // create it
                    location = new WellLocation();
                    context.SetNextID(location);
                    location.WellId = entity.WellId;
                    location.BoreholeId = null;
                    location.IsBottomLocation = null;
                    context.InternalApplyChanges(location);
                }
                tEntity.WellLocationId = entity.WellLocationId = location.Id;

                // commit
                context.InternalApplyChanges(tEntity);
            }
        }

        // Map SeparateModifiedView to table

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entities)
        {
            foreach (WellTownshipRange entity in entities)
            {
                // convert to table world
                var tentity = context.CreateModifiedBaseTableEntityFromViewEntity<TWellTownshipRange, GARRALIN.Kingdom.POCO.TWellTownshipRange>(entity, entity.Id);

                if (entity.WellId != null)
                {
                    var location = context.WellLocationSet.Where(
                        w =>
                        w.WellId == entity.WellId &&
                        (w.BoreholeId == null || w.BoreholeId == entity.BoreholeId)).FirstOrDefault();
                    if (location.IsNull())
                    {
                        // create it
                        location = new WellLocation();
                        context.SetNextID(location);
                        location.WellId = entity.WellId;
                        location.BoreholeId = null;
                        context.ApplyChanges(location);
                    }
                    tentity.WellLocationId = entity.WellLocationId = location.Id;
                }

                // commit
                context.InternalApplyChanges(tentity);
            }
        }

        // Map SeparateDeletedView to table

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<WellTownshipRange> entities)
        {
            foreach (WellTownshipRange entity in entities)
            {
                TWellTownshipRange tEntity = new TWellTownshipRange();
                tEntity.Id = entity.Id;
                tEntity.InternalMarkAsDeleted();

                context.InternalApplyChanges(tEntity);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Zone> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        // Map SeparateAddedView to table

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Zone> entities)
        {
            foreach (Zone entity in entities)
            {
                var usurface = CreateUpperSurfaceEntity(context, entity);
                SaveSurface(context, usurface);
                var dsurface = CreateLowerSurfaceEntity(context, entity);
                SaveSurface(context, dsurface);
                TZone tEntity = context.CreateBaseTableEntityFromViewEntity<TZone>(entity);
                FixupZoneUpperSurface(tEntity, entity, usurface);
                FixupZoneLowerSurface(tEntity, entity, dsurface);
                FixupZone(entity, tEntity);
                context.InternalApplyChanges(tEntity);
            }
        }

        // Map SeparateModifiedView to table

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Zone> entities)
        {
            foreach (Zone entity in entities)
            {
                var tEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TZone, GARRALIN.Kingdom.POCO.TZone>(entity, entity.Id);
                DeleteSurface(context, entity.UpperSurfaceId);
                var usurface = CreateUpperSurfaceEntity(context, entity);
                SaveSurface(context, usurface);
                DeleteSurface(context, entity.LowerSurfaceId);
                var dsurface = CreateLowerSurfaceEntity(context, entity);
                SaveSurface(context, dsurface);
                FixupZoneUpperSurface(tEntity, entity, usurface);
                FixupZoneLowerSurface(tEntity, entity, dsurface);
                FixupZone(entity, tEntity);
                context.InternalApplyChanges(tEntity);
            }
        }

        // Map SeparateDeletedView to table

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Zone> entities)
        {
            foreach (Zone entity in entities)
            {
                DeleteSurface(context, entity.UpperSurfaceId);
                DeleteSurface(context, entity.LowerSurfaceId);
                TZone tEntity = new TZone();
                tEntity.Id = entity.Id;
                tEntity.InternalMarkAsDeleted();

                context.InternalApplyChanges(tEntity);
            }
        }


        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> views)
        {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        // Map SeparateAddedView to table

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            foreach (ZoneAttributeDate entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateAddedEntity(entity, context);
            }
        }

        // Map SeparateModifiedView to table

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            foreach (ZoneAttributeDate entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateModifiedEntity(entity, context);
            }
        }

        // Map SeparateDeletedView to table

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDate> entities)
        {
            foreach (ZoneAttributeDate entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateDeletedEntity(entity, context);
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        // Map SeparateAddedView to table

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entities)
        {
            foreach (ZoneAttributeDefinition entity in entities)
            {
                TZoneAttributeDefinition tEntity = context.CreateBaseTableEntityFromViewEntity<TZoneAttributeDefinition>(entity);
                context.InternalApplyChanges(tEntity);
            }
        }

        // Map SeparateModifiedView to table

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entities)
        {
            foreach (ZoneAttributeDefinition entity in entities)
            {
                TZoneAttributeDefinition tEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TZoneAttributeDefinition, GARRALIN.Kingdom.POCO.TZoneAttributeDefinition>(entity, entity.Id);
                context.InternalApplyChanges(tEntity);
            }
        }

        // Map SeparateDeletedView to table

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeDefinition> entities)
        {
            foreach (ZoneAttributeDefinition entity in entities)
            {
                TZoneAttributeDefinition tEntity = new TZoneAttributeDefinition();
                tEntity.Id = entity.Id;
                tEntity.InternalMarkAsDeleted();

                context.InternalApplyChanges(tEntity);
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> views)
        {
            this.SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        // Map SeparateAddedView to table

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            foreach (ZoneAttributeFloat entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateAddedEntity(entity, context);
            }
        }

        // Map SeparateModifiedView to table

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            foreach (ZoneAttributeFloat entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateModifiedEntity(entity, context);
            }
        }

        // Map SeparateDeletedView to table

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeFloat> entities)
        {
            foreach (ZoneAttributeFloat entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateDeletedEntity(entity, context);
            }
        }
    }
}
