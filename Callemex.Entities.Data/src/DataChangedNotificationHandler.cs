/*
 * Collects data-change notifications and either forwards each one at once to an IDataChanged
 * channel or, in delayed mode, merges them into one pending ChangeSet that is sent later.
 * DelayNotification switches to delayed mode; OnDataChanged then adds to _changeSet instead of
 * sending, and Notify or DiscardNotification ends the batch by sending or dropping it. The pending
 * set is always cleared after a flush. ShouldCallRefresh inspects the same pending set to report
 * whether any listed entity type has more changed ids than its own limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex.ServiceModel.Contracts.Data;
using Callemex.ServiceModel.Contracts.Service;
using Callemex.Entities;
using System.ServiceModel;

namespace Callemex
{
    /// <summary>
    /// Provide save point operation for data change notification
    /// </summary>
    public class DataChangedNotificationHandler
    {
        /// <summary>
        /// Target for every send; when it is null, immediate changes are dropped and Notify only
        /// clears the pending set.
        /// </summary>
        internal IDataChanged _notificationChannel;

        /// <summary>
        /// True between DelayNotification and the next Notify or DiscardNotification; Notify(false)
        /// also leaves it true.
        /// </summary>
        bool _delayNotification;

        /// <summary>
        /// Pending changes kept while delayed, one ObjectChangeSet per ObjectGuid and
        /// RefreshOperation pair as merged by OnDataChanged.
        /// </summary>
        internal ChangeSet _changeSet = new ChangeSet();

        /// <summary>
        /// Per-type id-count limits, keyed by each entity's ObjectGuid; null until
        /// ShouldCallRefresh first runs.
        /// </summary>
        Dictionary<Guid, int> ObjectGuidThreshold;
        /// <summary>
        /// Begins the save point.
        /// </summary>
        public void DelayNotification()
        {
            // Only sets the flag; changes already sent are not affected, and nothing is sent until
            // Notify.
            _delayNotification = true;
        }

        /// <summary>
        /// Gets and sets the notification channel. the notification channel must provided.
        /// </summary>
        /// <value>
        /// The _notification channel.
        /// </value>
        public IDataChanged NotificationChannel
        {
            get
            {
                return _notificationChannel;
            }
            set
            {
                _notificationChannel = value;
            }
        }

        /// <summary>
        /// Clears all change, and does not notify.
        /// </summary>
        public void DiscardNotification()
        {
            // Pending changes are lost and later changes are sent immediately again.
            _changeSet.ObjectSets.Clear();
            _delayNotification = false;
        }

        /// <summary>
        /// Notifies this instance.
        /// If notification channel is null, just clear it.
        /// </summary>
        public void Notify()
        {
            // Sends only when a channel exists and at least one object set is pending; in every
            // case the set is cleared afterwards, so nothing carries over to the next batch.
            if (_notificationChannel.IsNotNull() && HasChangeSet())
            {
                _notificationChannel.NotifyDBChange(_changeSet);
            }
            _delayNotification = false;
            _changeSet.ObjectSets.Clear();
        }

        /// <summary>
        ///Notifies The specified reset. If the change set is never null, just clear it.
        /// </summary>
        /// <param name="reset">if set to <c>true</c> [reset].It indicates what will be done after current notification is completed</param>
        public void Notify(bool reset)
        {
            if (_notificationChannel.IsNotNull() && HasChangeSet())
            {
                _notificationChannel.NotifyDBChange(_changeSet);
            }
            // reset true ends delayed mode; reset false flushes but keeps batching, e.g.
            // Notify(false) after 3 pending sets sends those 3, empties the set, and the next
            // OnDataChanged is merged again rather than sent.
            _delayNotification = !reset;
            _changeSet.ObjectSets.Clear();
        }

        /// <summary>
        /// Shoulds the call refresh.
        /// </summary>
        /// <returns></returns>
        public bool ShouldCallRefresh()
        {
            // Built once on first use; each key is the ObjectGuid string of a fresh instance
            // parsed into a Guid, and Dictionary.Add throws if two types yield the same Guid.
            if (ObjectGuidThreshold == null)
            {
                ObjectGuidThreshold = new Dictionary<Guid, int>();
                ObjectGuidThreshold.Add(new Guid(new SeismicLine2D().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new SeismicData3D().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new Well().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new Borehole().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new PointSetAttributes().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new LogData().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new TimeDepthData().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new DeviationSurvey().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new WellVis().ObjectGuid()), 100);
                ObjectGuidThreshold.Add(new Guid(new WellSubset().ObjectGuid()), 100);

                ObjectGuidThreshold.Add(new Guid(new ActiveDeviation().ObjectGuid()), 1000);
                ObjectGuidThreshold.Add(new Guid(new WellPlanPoint().ObjectGuid()), 1000);
                ObjectGuidThreshold.Add(new Guid(new DrillLog().ObjectGuid()), 1000);
                ObjectGuidThreshold.Add(new Guid(new Synthetic().ObjectGuid()), 1000);

                ObjectGuidThreshold.Add(new Guid(new CoreRecoveryOperation().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new CompositeLogInterval().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new ZoneInterval().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new CompletionTubing().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new DrillCasing().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new DrillMudReport().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new DrillLiner().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new TestInitialPotential().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new TestInitialPotentialPerforation().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new TestInitialPotentialTreatment().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new TestMonthlyProduction().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new CompletionPerf().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new CompletionTreatment().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new ProductionVolumeCumulative().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new ProductionDispositionHistory().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new ProductionFlowHistory().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new ProductionTestHeader().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new ProductionVolumeHistory().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new CompletionHeader().ObjectGuid()), 10000);

                ObjectGuidThreshold.Add(new Guid(new TestFormation().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new TestMaterialsToSurface().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new TestPipeRecovery().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new WellFootage().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new WellNEandOhio().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new WellOffshore().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new WellTexas().ObjectGuid()), 10000);
                ObjectGuidThreshold.Add(new Guid(new WellTownshipRange().ObjectGuid()), 10000);

                ObjectGuidThreshold.Add(new Guid(new FormationTopPick().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new FaultCutPick().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new IntervalRecord().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new PickedInterval().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new Entities.CoordinateSystem().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new Surface().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new Zone().ObjectGuid()), 100000);

                ObjectGuidThreshold.Add(new Guid(new ZoneAttributeDefinition().ObjectGuid()), 100000);
                ObjectGuidThreshold.Add(new Guid(new ZoneAttributeDate().ObjectGuid()), 100000);
            }
            // Returns true as soon as one pending set for a listed type has more ids than its
            // limit, e.g. a Well set with 150 ids exceeds 100 while one with exactly 100 does not;
            // unlisted types never trigger true, and an empty pending set gives false.
            foreach (ObjectChangeSet item in _changeSet.ObjectSets)
            {
                if (ObjectGuidThreshold.ContainsKey(item.ObjectGuid) && item.Ids.Count > ObjectGuidThreshold[item.ObjectGuid])
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Called when [data changed].
        /// </summary>
        /// <param name="changeSet">The change set.</param>
        public void OnDataChanged(ChangeSet changeSet)
        {
            // Null or empty input is ignored, so it never reaches the channel or the pending set.
            if (ChangeSet.IsNullOrEmpty(changeSet)) return;

            if(_delayNotification)
            {
                foreach (var objectSet in changeSet.ObjectSets)
                {
                    // Sets merge only when both ObjectGuid and RefreshOperation match; the same
                    // type with a different operation becomes a separate entry.
                    var existChangedSet = _changeSet.ObjectSets.FirstOrDefault(s => s.ObjectGuid == objectSet.ObjectGuid && s.RefreshOperation == objectSet.RefreshOperation);
                    if (existChangedSet.IsNotNull())
                    {
                        // When at least one incoming id is new, the whole incoming Ids list is
                        // appended, not only the new ids; if every id is already present nothing
                        // is added.
                        if (objectSet.Ids.Where(id => !existChangedSet.Ids.Contains(id)).Any())
                        {
                            existChangedSet.Ids.AddRange(objectSet.Ids);
                        }
                    }
                    else
                    {
                        _changeSet.ObjectSets.Add(objectSet);
                    }
                }
            }else if(_notificationChannel.IsNotNull())
            {
                // Not delayed: the incoming set goes straight to the channel and is not kept; with
                // no channel it is dropped.
                _notificationChannel.NotifyDBChange(changeSet);
            }
        }

        /// <summary>
        /// Determines whether this instanceo f Notify has ChangeSet.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has change set; otherwise, <c>false</c>.
        /// </returns>
        public bool HasChangeSet()
        {
            // Counts object sets, not ids, so one set with zero ids still counts as a pending
            // change.
            return _changeSet.ObjectSets.Count > 0;
        }       
    }
}
