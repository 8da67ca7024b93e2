/*
 * Mirrors one image-analysis pick set as a field-model pick set. On Initialise each image pick is
 * wrapped in a DbPickSpec, turned into a model pick and recorded in a dictionary keyed by the
 * image pick's ID. The constructor subscribes to the aggregator's pick-set events, each filtered
 * to this set's ID, so later adds, updates, deletes and bulk changes keep the model picks and the
 * dictionary in step. FindPick maps an image pick ID back to its model pick, and ClearData
 * unsubscribes before dropping every reference.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.DBFieldModel.Picks;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.FieldModel.Picks;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Services;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using PickBase = FENVITEC.IP.ImageAnalysis.Data.DataTypes.PickBase;
using ModelPickBase = FENVITEC.FieldModel.Picks.PickBase;

namespace FENVITEC.IP.DBFieldModel
{
    public class DbPickSet : PickSetBase
    {
        private IWell _ipWell;
        private ImagePickSet _ipPickSet;
        /// <summary>
        /// Maps an image pick ID to the model pick built for it; only picks that GetNewPick
        /// returned get an entry.
        /// </summary>
        private Dictionary<Guid, ModelPickBase> _pickDictionary;
                
        internal ImagePickSet IpPickSet
        {
            get { return _ipPickSet; }
        }

        protected override PickFactoryBase PickFactory
        {
            get { return DbPickFactory.Instance(); }
        }

        public DbPickSet(int fieldID, IWell ipWell, ImagePickSet ipPickSet)
            : base(fieldID)
        {
            _ipWell = ipWell;
            _ipPickSet = ipPickSet;
            _pickDictionary = new Dictionary<Guid, ModelPickBase>();

            // Subscribing here means events for this set are handled from construction on, not
            // only after Initialise.
            SubscribeToPickSetEvents();
        }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            InitialisePicks();
        }

        private void InitialisePicks()
        {
            var bedTypes = new List<PickBase>();
            
            foreach (var ipPick in _ipPickSet.DataTypes.Values)
            {
                // BedType picks are held back and added in a second pass, so every other pick is
                // already in the set first; e.g. picks [bed, fracture, bed] are added as fracture,
                // bed, bed.
                if (ipPick is BedType)
                {
                    bedTypes.Add(ipPick);
                    continue;
                }
                
                AddIpPick(ipPick);
            }

            foreach (var bedType in bedTypes)
            {
                AddIpPick(bedType);
            }
        }

       private void AddIpPick(PickBase ipPick)
       {
           // GetNewPick may return null, in which case the pick is neither added nor recorded.
           var pick = GetNewPick(new DbPickSpec(_ipPickSet, ipPick));

           if (pick != null)
           {
               AddPick(pick);

                // Dictionary.Add throws on an ID already present, so each image pick ID can be
                // recorded only once.
                _pickDictionary.Add(ipPick.ID, pick);
           }
       }

       /// <summary>
       /// Returns null when the ID was never added, was not turned into a pick, or has since been
       /// deleted.
       /// </summary>
       internal ModelPickBase FindPick(Guid pickGuid)
       {
            if (_pickDictionary.ContainsKey(pickGuid))
                return _pickDictionary[pickGuid];

            return null;
       }

        #region Events

        public override void UnsubscribeFromEvents()
        {
            UnsubscribeFromPickSetEvents();
        }

        private void SubscribeToPickSetEvents()
        {
            IEventAggregator aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
    
            // Each handler is paired with a filter that compares the event's pick-set ID with this
            // set's, so events for other sets are screened out.
            aggregator.GetEvent<PickSetChangedEvent>().Subscribe(PicksChanged, PickSetFilter);
            aggregator.GetEvent<PickSetItemAddedEvent>().Subscribe(PickAdded, PickFilter);
            aggregator.GetEvent<PickSetItemUpdatedEvent>().Subscribe(PickUpdated, PickFilter);
            aggregator.GetEvent<PickSetItemDeletedEvent>().Subscribe(PickDeleted, PickFilter);
            aggregator.GetEvent<DrawingAttributesChangedEvent>().Subscribe(DataTypeStyleChanged, DataTypeStyleChangedFilter);
            
            aggregator.GetEvent<PickSetRemovedEvent>().Subscribe(PickSetRemovedHandler, PickSetFilter);
            aggregator.GetEvent<PickSetNameChangedEvent>().Subscribe(PickSetNameChangedHandler, PickSetFilter);

        }

        private void UnsubscribeFromPickSetEvents()
        {
            IEventAggregator aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();

            aggregator.GetEvent<PickSetChangedEvent>().Unsubscribe(PicksChanged);
            aggregator.GetEvent<PickSetItemAddedEvent>().Unsubscribe(PickAdded);
            aggregator.GetEvent<PickSetItemUpdatedEvent>().Unsubscribe(PickUpdated);
            aggregator.GetEvent<PickSetItemDeletedEvent>().Unsubscribe(PickDeleted);
            aggregator.GetEvent<DrawingAttributesChangedEvent>().Unsubscribe(DataTypeStyleChanged);
            
            aggregator.GetEvent<PickSetRemovedEvent>().Unsubscribe(PickSetRemovedHandler);
            aggregator.GetEvent<PickSetNameChangedEvent>().Unsubscribe(PickSetNameChangedHandler);
        }

        #region Handler methods

        private void PicksChanged(PickSetEventArgs args)
        {
            // Sender carries the changed picks; any other sender type makes the whole event a
            // no-op, with no update notification.
            List<PickBase> pickList = args.Sender as List<PickBase>;
            if (pickList != null)
            {
                foreach (PickBase pick in pickList)
                {
                    // Each pick is routed by state: known live picks are updated in place, known
                    // removed picks are deleted, unknown picks are added.
                    if (_pickDictionary.ContainsKey(pick.ID))
                    {
                        var modelPick = _pickDictionary[pick.ID];
                        var dbPickSpec = (DbPickSpec)modelPick.PickSpec;
                        if (!modelPick.IsRemoved())
                        {
                            // The spec is pointed at the incoming pick object, and that object's
                            // PickSet is set to this image set, before the update is forwarded.
                            dbPickSpec.IpPick = pick;
                            pick.PickSet = IpPickSet;
                            dbPickSpec.PickUpdated(new PickSetItemArgs(args.PickSet, pick));
                        }
                        else
                        {
                            PickDeleted(new PickSetItemArgs(args.PickSet, pick));
                        }
                    }
                    else
                    {
                        PickAdded(new PickSetItemArgs(args.PickSet, pick));
                    }
                }

                // One notification follows the loop, though the delete and add branches each
                // notify as well.
                NotifyUpdate(ModelSettings);
            }
        }

        private void PickAdded(PickSetItemArgs args)
        {
            AddIpPick(args.Item);
            NotifyUpdate(ModelSettings);
        }

        private void PickUpdated(PickSetItemArgs args)
        {
            PickBase ipPick = args.Item;

            // Updates go only through the pick's spec, with no set-level NotifyUpdate; unknown IDs
            // are ignored.
            if (_pickDictionary.ContainsKey(ipPick.ID))
            {
                ((DbPickSpec)_pickDictionary[ipPick.ID].PickSpec).PickUpdated(args);
            }
        }

        private void PickDeleted(PickSetItemArgs args)
        {
            PickBase ipPick = args.Item;

            if (_pickDictionary.ContainsKey(ipPick.ID))
            {
                ((DbPickSpec)_pickDictionary[ipPick.ID].PickSpec).PickDeleted(args);
                // Removing the entry means a later event with this ID is treated as a new pick by
                // PicksChanged.
                _pickDictionary.Remove(ipPick.ID);
            }

            NotifyUpdate(ModelSettings);
        }

        private void DataTypeStyleChanged(PickSetEventArgs args)
        {
            // A drawing-style change re-runs UpdatePicks for this set with the current settings.
            UpdatePicks(ModelSettings);
        }

        private void PickSetRemovedHandler(PickSetEventArgs args)
        {
            //Method intentionally left empty.
        }

        private void PickSetNameChangedHandler(PickSetEventArgs args)
        {
            //Method intentionally left empty.
        }

        #endregion

        #region Filter methods

        private bool DataTypeStyleChangedFilter(DrawingAttributesChangedArgs args)
        {
            return PickSetFilter(args);
        }

        private bool PickFilter(PickSetItemArgs args)
        {
            return PickSetFilter(args);
        }

        private bool PickSetFilter(PickSetEventArgs args)
        {
            // DrawingAttributesChangedArgs and PickSetItemArgs are passed here as
            // PickSetEventArgs, so all filters match on the same pick-set ID.
            return args.PickSet.ID == _ipPickSet.ID;
        }

        private bool PickTypeFilter(ChangePickTypeEventArgs args)
        {
            return args.PickSet.ID == _ipPickSet.ID;
        }

        #endregion

        #endregion

        public override void ClearData()
        {
            // Unsubscribing comes first because PickSetFilter reads _ipPickSet.ID, so an event
            // arriving after the fields are nulled would fail.
            UnsubscribeFromEvents();

            _ipWell = null;
            _ipPickSet = null;
            _pickDictionary.Clear();
            _pickDictionary = null;
        }
    }
}
