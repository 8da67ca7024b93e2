/*
 * Adds deletion and detachment helpers to the KingdomContext object context, plus queries that
 * list child record ids for a parent id. DeleteObject and MarkEntitiesAsDeleted both call
 * InternalMarkAsDeleted on an entity before the context records it as removed.
 * MarkEntitiesAsDeleted splits its input into entities found among the context's state entries and
 * the rest, and attaches the rest through ApplyChanges. Detach works on SdkContext, not on the
 * base context. Each child id query filters one entity set by a parent key and returns distinct
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    internal partial class KingdomContext : System.Data.Objects.ObjectContext
    {
        #region Methods

        /// <summary>
        /// Sets the entity's own deleted state first, then has the base ObjectContext mark its
        /// entry deleted, so both the entity and the context record the deletion.
        /// </summary>
        public void DeleteObject(ICallemexEntity entity)
        {
            entity.InternalMarkAsDeleted();
            base.DeleteObject(entity);
        }

        /// <summary>
        /// Removes the entity from SdkContext; the base ObjectContext Detach is not called by this
        /// overload.
        /// </summary>
        public void Detach(ICallemexEntity entity)
        {
            this.SdkContext.Remove(entity);
        }

        /// <summary>
        /// Marks a batch of entities as deleted, matching them by Id. For input ids 1, 2 and 3,
        /// where only 2 has a state entry in the context, the context's own instance of 2 is
        /// marked, and the caller's instances of 1 and 3 are marked and passed to ApplyChanges.
        /// </summary>
        public void MarkEntitiesAsDeleted(Collection<CallemexEntity> entitiesToBeDeleted)
        {
            // An empty collection returns at once; a null collection throws from Any.
            if (!entitiesToBeDeleted.Any()) return;

            // These ids are matched against the context's state entries in the query below.
            var entityIdList = entitiesToBeDeleted.Select(e => e.Id).ToList();

            // Only entries in the Unchanged, Added, Deleted or Modified state are searched, so
            // entities this context never loaded are not found here. The cast to CallemexEntity
            // assumes every matching state entry holds one.
            var entitiesInMemory = this.SdkContext.GetObjectStateEntries(Callemex.ExtensionMethods.GetObjectState(EntityState.Unchanged | EntityState.Added |
                EntityState.Deleted | EntityState.Modified)).Where(
                    e => entityIdList.Contains(((CallemexEntity) e).Id)).Select(e => (CallemexEntity) e).ToList();

            // The Detached filter uses the entity's own tracked state, which can differ from the
            // state of the context entry that was matched. The list is copied first, so
            // marking entities in the loop does not change the sequence being iterated.
            foreach (var entityInMemory in entitiesInMemory.Where(e => e.ChangeTracker.State != ObjectState.Detached).ToList())
            {
                // Tracking is started before the entity is marked deleted; the loop below runs the
                // same two steps for entities not in memory.
                entityInMemory.StartTracking();
                entityInMemory.InternalMarkAsDeleted();
            }

            // The id list is rebuilt from every entity found in memory, including those skipped
            // above because their own state is Detached. Those entities are therefore left out of
            // the loop below as well and are not marked at all.
            entityIdList = entitiesInMemory.Select(e => e.Id).ToList();
            // Entities that are not in memory are marked as deleted and then passed to
            // ApplyChanges, which attaches them in that state.
            foreach (var entity in entitiesToBeDeleted.Where(e => !entityIdList.Contains(e.Id)).ToList())
            {
                entity.StartTracking();
                entity.InternalMarkAsDeleted();
                // ApplyChanges receives the entity already in the deleted state.
                ApplyChanges(entity);
            }
        }

        #endregion

        #region Child Storage Methods
        /// <summary>
        /// Each child id query follows this pattern: filter the set by the parent id and project to
        /// Id. The first ToList runs the query, Distinct removes repeated ids in memory, and the
        /// second ToList builds the result. An unknown parent id gives an empty list. For example,
        /// rows with AbsObjId 5 and ids 10 and 11 give [10, 11].
        /// </summary>
        public List<int> GetChildAbsObjAttribIdsForAbsObj(int AbsObjId) { return AbsObjAttribSet.Where(p => p.AbsObjId == AbsObjId).Select(p => p.Id).ToList().Distinct().ToList(); }
        /// <summary>
        /// Same pattern, keyed on the attribute id instead of the object id.
        /// </summary>
        public List<int> GetChildAbsObjAVStringIdsForAbsObjAttrib(int AbsObjAttribId) { return AbsObjAVStringSet.Where(p => p.AbsObjAttribId == AbsObjAttribId).Select(p => p.Id).ToList().Distinct().ToList(); }
        /// <summary>
        /// From here on, each query filters a different child set by BoreholeId and returns only
        /// the ids of that set.
        /// </summary>
        public List<int> GetChildActiveDeviationIdsForBorehole(int BoreholeId) { return ActiveDeviationSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeFootageIdsForBorehole(int BoreholeId) { return BoreholeFootageSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeLandingFootageIdsForBorehole(int BoreholeId) { return BoreholeLandingFootageSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeNEandOhioIdsForBorehole(int BoreholeId) { return BoreholeNEandOhioSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeNoteTextIdsForBorehole(int BoreholeId) { return BoreholeNoteTextSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeOffshoreIdsForBorehole(int BoreholeId) { return BoreholeOffshoreSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeRemarkIdsForBorehole(int BoreholeId) { return BoreholeRemarkSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeTexasIdsForBorehole(int BoreholeId) { return BoreholeTexasSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildBoreholeTownshipRangeIdsForBorehole(int BoreholeId) { return BoreholeTownshipRangeSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        /// <summary>
        /// The results are plain ids; the rows themselves are not attached to the context by these
        /// methods.
        /// </summary>
        public List<int> GetChildBottomLocationEventIdsForBorehole(int BoreholeId) { return BottomLocationEventSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildCompletionHeaderIdsForBorehole(int BoreholeId) { return CompletionHeaderSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildCompletionPackerIdsForBorehole(int BoreholeId) { return CompletionPackerSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildCompletionSqueezeIdsForBorehole(int BoreholeId) { return CompletionSqueezeSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildCompletionTubingIdsForBorehole(int BoreholeId) { return CompletionTubingSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildCompositeLogIntervalIdsForBorehole(int BoreholeId) { return CompositeLogIntervalSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildCoreRecoveryOperationIdsForBorehole(int BoreholeId) { return CoreRecoveryOperationSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        /// <summary>
        /// The set is queried directly, so entities added to the context but not yet saved may not
        /// appear in the result.
        /// </summary>
        public List<int> GetChildDeviationSurveyIdsForBorehole(int BoreholeId) { return DeviationSurveySet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillCasingIdsForBorehole(int BoreholeId) { return DrillCasingSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillLinerIdsForBorehole(int BoreholeId) { return DrillLinerSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillLogIdsForBorehole(int BoreholeId) { return DrillLogSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillLostCirculationIdsForBorehole(int BoreholeId) { return DrillLostCirculationSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillMudReportIdsForBorehole(int BoreholeId) { return DrillMudReportSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillObjectiveIdsForBorehole(int BoreholeId) { return DrillObjectiveSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildDrillShowIdsForBorehole(int BoreholeId) { return DrillShowSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildFaultCutPickIdsForBorehole(int BoreholeId) { return FaultCutPickSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildFormationTestHeaderIdsForBorehole(int BoreholeId) { return FormationTestHeaderSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildFormationTopPickIdsForBorehole(int BoreholeId) { return FormationTopPickSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildGeophoneIdsForBorehole(int BoreholeId) { return GeophoneSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildIntervalRecordIdsForBorehole(int BoreholeId) { return IntervalRecordSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildLogDataIdsForBorehole(int BoreholeId) { return LogDataSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildPickedIntervalIdsForBorehole(int BoreholeId) { return PickedIntervalSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        public List<int> GetChildProductionCumulativeCustomizedIdsForBorehole(int BoreholeId) { return ProductionCumulativeCustomizedSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        /// <summary>
        /// Last of the Borehole child queries; like the others it returns an empty list when no row
        /// matches.
        /// </summary>
        public List<int> GetChildProductionCumulativeTotalIdsForBorehole(int BoreholeId) { return ProductionCumulativeTotalSet.Where(p => p.BoreholeId == BoreholeId).Select(p => p.Id).ToList().Distinct().ToList(); }
        #endregion
    }
}
