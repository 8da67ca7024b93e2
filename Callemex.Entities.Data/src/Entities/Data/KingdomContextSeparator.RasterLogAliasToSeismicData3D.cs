/*
 * Splits view entities for raster log name aliases, raster log tracks and 2D and 3D seismic data
 * into rows for their underlying tables, and hands each row to the wrapped context through
 * ApplyChanges or InternalApplyChanges. Each SeparateView overload filters its views by
 * ChangeTracker state and calls the added, modified and deleted handlers in that order. Added
 * handlers build a base row plus dependent rows, assign ids up front and write those ids back onto
 * the view entity so the other rows can refer to them. Modified handlers build or load the stored
 * rows and copy changed values into them. Deleted handlers send stubs that carry only an id and
 * are marked deleted.
 */
using System;
using System.Data.Entity;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using GARRALIN.Kingdom.POCO;

using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    internal partial class KingdomContextSeparator 
    {
        /// <summary>
        /// Runs per alias, and an alias is skipped entirely when any alias parameter already has
        /// LogNameId equal to its Id and a non-null LogNameAliasId.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<RasterLogAlias> entities)
        {
            foreach (var entity in entities)
            {
                //No persistent alias parameters pointing to this raster log alias
                if(!context.RasterLogAliasParamSet.Any(a=>a.LogNameId ==entity.Id&&a.LogNameAliasId.HasValue)){

                    //If entity has a valid ID then it is a persistent alias
                    if (entity.IsIdSet)
                    {
                        // With an id set, the parameter row is removed by the alias's own Id.
                        DeleteLogAliasParamById(context, entity.Id);
                    }
                    else
                    {
                        // Without an id set, every parameter matching the alias on Id, SourceId
                        // and Scale is removed. ToList takes a snapshot of the matches first, so
                        // the deletes run over a fixed list rather than over the live query.
                        foreach (var aliasParam in context.RasterLogAliasParamSet.Where(a => a.Id == entity.Id && a.SourceId == entity.SourceId && a.Scale == entity.Scale).ToList())
                        {
                            DeleteLogAliasParamById(context, aliasParam.Id);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The three Where filters are lazy, so each state is read as its handler enumerates it. An
        /// entity in any other state, such as unchanged, reaches no handler.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
	        var rasterLogAliasParamSet = context.PocoContext.RasterLogAliasParamSet;

            /* Move common attributes to base class  */
            foreach (var entity in entities)
            {
                // The base TLogNameAlias row is built from the view entity and is sent to the
                // context only after the key fields below are filled in.
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<TLogNameAlias>(entity);

                // A LogNameId of 0 is treated as unset. The value is then taken from the alias
                // parameter whose Id equals RasterLogAliasId. First throws if no parameter
                // matches, and .Value throws if that parameter's LogNameId is null.
                if(entity.LogNameId==0){
                    entity.LogNameId = context.RasterLogAliasParamSet.First(f=>f.Id==entity.RasterLogAliasId).LogNameId.Value;
                }

                baseEntity.LogNameId = entity.LogNameId;
                // The chained assignment stores one id in both the view entity's NameId and the
                // base row's AliasedLogNameId. That id belongs to the shared name with the
                // entity's Name in the "RasterLogName" namespace, and First throws when no such
                // name exists.
                baseEntity.AliasedLogNameId = entity.NameId = context.SharedNameSet.First(n => n.Name == entity.Name && n.Namespace.Name == "RasterLogName").Id;
                // RasterLogAlias must be non-null here. Its OwningAuthorId is written to both the
                // view entity and the base row.
                baseEntity.OwningAuthorId = entity.OwningAuthorId = entity.RasterLogAlias.OwningAuthorId;
                context.InternalApplyChanges(baseEntity);
                
                //If there is no alias parameters that match this set
                if (rasterLogAliasParamSet.FirstOrDefault(f => f.LogNameAliasId == entity.Id && f.LogNameId == entity.LogNameId && f.SourceId == entity.AliasSourceId && f.Scale == entity.AliasScale).IsNull())
                {
                    /* Save extended attributes (alias params) */
                    var rasterLogAliasParam = new RasterLogAliasParam();
                    // Cloning copies every matching property from the view entity. The four key
                    // fields are then overwritten, so the cloned values never decide them.
                    // LogNameId takes RasterLogAliasId rather than entity.LogNameId.
                    rasterLogAliasParam.ClonePropertyValues(entity);
                    rasterLogAliasParam.LogNameId = entity.RasterLogAliasId;
                    rasterLogAliasParam.LogNameAliasId = entity.Id;
                    rasterLogAliasParam.SourceId = entity.AliasSourceId;
                    rasterLogAliasParam.Scale = entity.AliasScale;

                    context.InternalApplyChanges(rasterLogAliasParam);
                }
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
            var rasterLogAliasParamSet = context.PocoContext.RasterLogAliasParamSet;

            foreach (var entity in entities)
            {
                // Unlike the added path, the base row comes from the view entity together with its
                // existing Id, through the two-type-argument helper.
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TLogNameAlias, GARRALIN.Kingdom.POCO.TLogNameAlias>(entity, entity.Id);
                context.InternalApplyChanges(baseEntity);

                // The same parameter-existence test as in the added path runs here. A modified
                // alias therefore gets a parameter row when none matches its current
                // LogNameAliasId, LogNameId, source and scale, for example after AliasScale
                // changes.
                if (rasterLogAliasParamSet.FirstOrDefault(f => f.LogNameAliasId == entity.Id && f.LogNameId == entity.LogNameId && f.SourceId == entity.AliasSourceId && f.Scale == entity.AliasScale).IsNull())
                {
                    /* Save extended attributes (alias params) */
                    var rasterLogAliasParam = new RasterLogAliasParam();
                    rasterLogAliasParam.ClonePropertyValues(entity);
                    rasterLogAliasParam.LogNameId = entity.RasterLogAliasId;
                    rasterLogAliasParam.LogNameAliasId = entity.Id;
                    rasterLogAliasParam.SourceId = entity.AliasSourceId;
                    rasterLogAliasParam.Scale = entity.AliasScale;

                    context.InternalApplyChanges(rasterLogAliasParam);
                }
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<RasterLogNameAlias> entities)
        {
            foreach (var entity in entities)
            {
                // Only the Id is set on the stub before it is marked deleted, so no other column
                // of the view entity travels with the delete.
                var baseEntity = new TLogNameAlias();
                baseEntity.Id = entity.Id;
                baseEntity.InternalMarkAsDeleted();
                context.InternalApplyChanges(baseEntity);
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<RasterLogTrack> views)
        {

            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<TRasterLogTrack>(entity);
                // The base row's Id is copied back onto the view entity, which then carries the
                // same key as the row being applied.
                entity.Id = baseEntity.Id;
                context.InternalApplyChanges(baseEntity);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities)
        {
            foreach (var entity in entities)
            {
                // Tracks have no dependent rows, so the modified base row is the only row applied.
                var baseEntity = context.CreateModifiedBaseTableEntityFromViewEntity<TRasterLogTrack, GARRALIN.Kingdom.POCO.TRasterLogTrack>(entity, entity.Id);
                context.InternalApplyChanges(baseEntity);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<RasterLogTrack> entities)
        {
            foreach (var entity in entities)
            {
                // As with aliases, the delete stub carries only the view entity's Id.
                var baseEntity = new TRasterLogTrack();
                baseEntity.Id = entity.Id;
                baseEntity.InternalMarkAsDeleted();
                context.InternalApplyChanges(baseEntity);
            }
        }


        internal void SeparateView(KingdomContextWrapped context, IEnumerable<SeismicData2D> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        #region 2D Entities
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<SeismicData2D> entities)
        {
            foreach (var entity in entities)
            {
                // The base SeismicData1 row is built first, but it is applied only after its
                // SurveyId, VolumeTypeInt and PathLocator have been set further down.
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<SeismicData1>(entity);
                //What typeName should be passed in, entity.Name or entity.SeismicTypeName
                var seismicType = context.SeismicTypeSet.Where(s => s.Name == entity.Name).FirstOrDefault();
                // The lookup matches on entity.Name. When no seismic type has that name, a new one
                // is created with a fresh id and the entity's other properties, the id excepted.
                if (seismicType.IsNull())
                {
                    seismicType = new SeismicType();
                    //We generate an id for this new entity as it wont be generated on ApplyChanges.
                    context.SetNextID(seismicType);
                    seismicType.ClonePropertyValuesWithoutId(entity);
                }

                // SeismicData2, 3 and 4 follow the same steps: take the next id, clone every
                // property but the id, and store the new id on the view entity. The view entity
                // then records all three dependent ids, which the delete handler relies on later.
                var seismicData2 = new SeismicData2();
                context.SetNextID(seismicData2);
                seismicData2.ClonePropertyValuesWithoutId(entity);
                entity.SeismicData2Id = seismicData2.Id;
                InitSeismicData2DProperties(entity, seismicData2, seismicType);

                var seismicData3 = new SeismicData3();
                context.SetNextID(seismicData3);
                seismicData3.ClonePropertyValuesWithoutId(entity);
                entity.SeismicData3Id = seismicData3.Id;
                // SeismicData3 and SeismicData4 are linked back to the base row through the view
                // entity's Id.
                seismicData3.SeismicData1Id = entity.Id;

                var seismicData4 = new SeismicData4();
                context.SetNextID(seismicData4);
                seismicData4.ClonePropertyValuesWithoutId(entity);
                entity.SeismicData4Id = seismicData4.Id;
                seismicData4.SeismicData1Id = entity.Id;

                //This is an authored line that doesnt yet exists in the project.
                if (entity.SeismicLine2D.IsNotNull())
                {
                    // A line without an id is given one here, so SurveyId can point at it before
                    // it is stored.
                    if (!entity.SeismicLine2D.IsIdSet) { context.SetNextID(entity.SeismicLine2D); }
                    baseEntity.SurveyId = entity.SeismicLine2D.Id;
                }

                // The values copied below are read from the entity after this call, so any value
                // the save sets on the entity is the one stored.
                entity.SaveSeismicToDisk();

                //Finish Updating new Entities
                baseEntity.VolumeTypeInt = entity.VolumeType;
                baseEntity.PathLocator = entity.PathLocator;
                seismicData2.StorageFormat = entity.StorageFormat;
                seismicData2.NumOfSamplesLoaded = entity.NumOfSamplesLoaded;
                seismicData2.MinSeismicAmp = entity.MinSeismicAmp;
                seismicData2.MaxSeismicAmp = entity.MaxSeismicAmp;
                seismicData2.MeanAbsoluteAmp = entity.MeanAbsoluteAmp;
                seismicData2.SampleInterval = entity.SampleInterval;
                // A null file type is stored as 0.
                seismicData4.SeismicFileTypeInt = entity.SeismicFileTypeInt ?? 0;

                // Any non-zero StorageFormat sets IEEEFloating to "N". A StorageFormat of 0 leaves
                // whatever the clone or InitSeismicData2DProperties put there.
                if (seismicData2.StorageFormat != 0) seismicData2.IEEEFloating = "N";


                // The base row goes first, then the seismic type and the three dependent rows. The
                // seismic type is applied even when an existing one was found.
                context.InternalApplyChanges(baseEntity);
                context.InternalApplyChanges(seismicType);
                context.InternalApplyChanges(seismicData2);
                context.InternalApplyChanges(seismicData3);
                context.InternalApplyChanges(seismicData4);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<SeismicData2D> entities)
        {
            foreach (var entity in entities)
            {
                // When no seismic type matches the entity's Name, a new one is built with a fresh
                // id and applied at once. Its id is then available for seismicData2.SeismicTypeId
                // below.
                var seismicType = context.SeismicTypeSet.Where(s => s.Name == entity.Name).FirstOrDefault();
                if (seismicType.IsNull())
                {
                    seismicType = new SeismicType();
                    context.SetNextID(seismicType);
                    seismicType.StartTracking();
                    seismicType.CloneModifiedPropertyValues(entity);
                    context.InternalApplyChanges(seismicType);
                }

                //Core Attributes
                var baseEntity = context.SeismicData1Set.Where(s => s.Id == entity.Id).FirstOrDefault();
                // The base row must already exist in the store. Otherwise an
                // InvalidOperationException is thrown, with a message naming SeismicData1 and the
                // entity's Id.
                if (baseEntity.IsNull()) throw new InvalidOperationException(String.Format(Entities.Data.Properties.Resources.ModifiedEntityNotFoundInStore, typeof(SeismicData1).Name, entity.Id));
                baseEntity.StartTracking();
                // The save runs after tracking starts and before the changed values are cloned, so
                // the base row gets the entity's values as they are after the save.
                entity.SaveSeismicToDisk();
                baseEntity.CloneModifiedPropertyValues(entity);
                context.InternalApplyChanges(baseEntity);

                //Additional Attributes
                var seismicData2 = context.SeismicData2Set.Where(s => s.SeismicData1Id == entity.Id).FirstOrDefault();
                // A missing SeismicData2 row throws just as a missing base row does.
                if (seismicData2.IsNull()) throw new InvalidOperationException(String.Format(Entities.Data.Properties.Resources.ModifiedEntityNotFoundInStore, typeof(SeismicData2).Name, entity.Id));
                // MistieTimeShift and SeismicTypeId are assigned before StartTracking, and the
                // modified values are cloned in after it.
                seismicData2.MistieTimeShift = entity.UnAuthoredMistieShift;
                seismicData2.SeismicTypeId = seismicType.Id;
                seismicData2.StartTracking();
                seismicData2.CloneModifiedPropertyValues(entity);
                context.InternalApplyChanges(seismicData2);

                var seismicData3 = context.SeismicData3Set.Where(s => s.SeismicData1Id == entity.Id).FirstOrDefault();
                // SeismicData3 and SeismicData4 are optional here. A missing row is skipped
                // without an error.
                if (seismicData3.IsNotNull())
                {
                    seismicData3.StartTracking();
                    seismicData3.CloneModifiedPropertyValues(entity);
                    context.InternalApplyChanges(seismicData3);
                }

                var seismicData4 = context.SeismicData4Set.Where(s => s.SeismicData1Id == entity.Id).FirstOrDefault();
                if (seismicData4.IsNotNull())
                {
                    seismicData4.StartTracking();
                    seismicData4.CloneModifiedPropertyValues(entity);
                    context.InternalApplyChanges(seismicData4);
                }

            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<SeismicData2D> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = new SeismicData1();
                baseEntity.Id = entity.Id;
                baseEntity.InternalMarkAsDeleted();
                // Only the base row is applied through ApplyChanges. The dependent rows below go
                // through InternalApplyChanges.
                context.ApplyChanges(baseEntity);

                // Each dependent row is deleted only when the view entity holds a positive id for
                // it. Rows with an id of 0 are skipped.
                if (entity.SeismicData2Id > 0)
                {
                    var seismicData2 = new SeismicData2();
                    seismicData2.Id = entity.SeismicData2Id;
                    seismicData2.InternalMarkAsDeleted();
                    context.InternalApplyChanges(seismicData2);
                }

                // SeismicData3Id is nullable, so a null id makes the comparison false and skips
                // the delete. The ?? 0 is therefore only reached with a positive value, for
                // example 7 gives a stub with Id 7.
                if (entity.SeismicData3Id > 0)
                {
                    var seismicData3 = new SeismicData3();
                    seismicData3.Id = entity.SeismicData3Id ?? 0;
                    seismicData3.InternalMarkAsDeleted();
                    context.InternalApplyChanges(seismicData3);
                }

                if (entity.SeismicData4Id > 0)
                {
                    var seismicData4 = new SeismicData4();
                    seismicData4.Id = entity.SeismicData4Id ?? 0;
                    seismicData4.InternalMarkAsDeleted();
                    context.InternalApplyChanges(seismicData4);
                }
            }
        }

        internal void SeparateView(KingdomContextWrapped context, IEnumerable<SeismicData3D> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }

        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<SeismicData3D> entities)
        {
            foreach (var entity in entities)
            {
                var baseEntity = context.CreateBaseTableEntityFromViewEntity<SeismicData1>(entity);
                baseEntity.VolumeTypeInt = entity.VolumeType;
                //Generate Dependent Values
                //What typeName should be passed in, entity.Name or entity.SeismicTypeName
                var seismicType = context.SeismicTypeSet.Where(s => s.Name == entity.SeismicTypeName).FirstOrDefault();
                if (seismicType.IsNull())
                {
                    seismicType = new SeismicType();
                    //We generate an id for this new entity as it wont be generated on ApplyChanges.
                    context.SetNextID(seismicType);
                    seismicType.ZType = entity.ZType;
                    seismicType.Name = entity.SeismicTypeName;
                }
                // The seismic type is applied straight away, whether it was found or created, and
                // its id is recorded on the view entity before any dependent row is built.
                context.ApplyChanges(seismicType);
                entity.SeismicTypeId = seismicType.Id;

                var seismicData2 = new SeismicData2();
                context.SetNextID(seismicData2);
                seismicData2.ClonePropertyValuesWithoutId(entity);
                entity.SeismicData2Id = seismicData2.Id;
                seismicData2.NumLines = entity.NumLines;
                seismicData2.SeismicTypeId = seismicType.Id;
                // Here SeismicData2 is linked to the base row directly, along with NumLines and
                // the seismic type id.
                seismicData2.SeismicData1Id = entity.Id;

                // All three mistie scales start at 1 on a new 3D record.
                seismicData2.MistieAmpScale = 1;
                seismicData2.MistieCommittedScale = 1;
                seismicData2.MistieUncommittedScale = 1;

                var seismicData3 = new SeismicData3();
                context.SetNextID(seismicData3);
                seismicData3.ClonePropertyValuesWithoutId(entity);
                entity.SeismicData3Id = seismicData3.Id;
                seismicData3.SeismicData1Id = entity.Id;

                var seismicData4 = new SeismicData4();
                context.SetNextID(seismicData4);
                seismicData4.ClonePropertyValuesWithoutId(entity);
                entity.SeismicData4Id = seismicData4.Id;
                seismicData4.SeismicData1Id = entity.Id;

                //This is an authored line that doesnt yet exists in the project.
                if (entity.SeismicSurvey3D.IsNotNull())
                {
                    // A survey without an id is given one, so the base row's SurveyId can point at
                    // it.
                    if (!entity.SeismicSurvey3D.IsIdSet) { context.SetNextID(entity.SeismicSurvey3D); }
                    baseEntity.SurveyId = entity.SeismicSurvey3D.Id;
                }

                //This is for runs which import data eg(PSTM-KINGDOM)
                entity.SaveSeismicToDisk();
                //Set the PathLocator
                baseEntity.PathLocator = entity.PathLocator;

                // The fallback is set on the view entity and then copied to
                // baseEntity.PathLocator as well.
                if (String.IsNullOrWhiteSpace(entity.PathLocator))
                {
                    // When the save leaves PathLocator null, empty or whitespace, GetPathLocator
                    // supplies the value. It is stored on the view entity first and then copied to
                    // the base row, so the two stay equal.
                    entity.PathLocator = entity.GetPathLocator();
                    baseEntity.PathLocator = entity.PathLocator;
                }

                seismicData2.StorageFormat = entity.StorageFormat;
                seismicData2.MinSeismicAmp = entity.MinSeismicAmp;
                seismicData2.MaxSeismicAmp = entity.MaxSeismicAmp;
                seismicData2.MeanAbsoluteAmp = entity.MeanAbsoluteAmp;
                seismicData2.SampleInterval = entity.SampleInterval;
                // A null file type is stored as 0, as in the 2D path.
                seismicData4.SeismicFileTypeInt = entity.SeismicFileTypeInt ?? 0;

                // The seismic type is not applied again here, because it was already applied
                // before the dependent rows were built.
                context.InternalApplyChanges(baseEntity);
                context.InternalApplyChanges(seismicData2);
                context.InternalApplyChanges(seismicData3);
                context.InternalApplyChanges(seismicData4);
            }
        }
        #endregion
    }
}
