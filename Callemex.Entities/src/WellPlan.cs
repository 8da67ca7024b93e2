/*
 * Wraps a stored POCO WellPlan as a tracked entity linked one-to-one with a Borehole and
 * one-to-many with its WellPlanPoint items. The Borehole setter sets the stored link and points
 * the new borehole's WellPlan back here. The point collection is built lazily from the stored
 * list. After that, it mirrors every add or remove into PocoInstance.WellPlanPoints and into each
 * point's WellPlan. HandleCascadeDelete marks the plan deleted when the object whose state change
 * it handles moves to Deleted.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well plan entity over the stored WellPlan, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class WellPlan : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property and the point collection write through.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellPlan PocoInstance;

        /// <summary>
        /// New row: a fresh stored object in the Added state with CRUDOption.Create.
        /// </summary>
        public WellPlan()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Existing stored object, Unchanged, with no pending CRUD option.
        /// </summary>
        internal WellPlan(GARRALIN.Kingdom.POCO.WellPlan poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellPlan();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellPlan, GARRALIN.Kingdom.POCO.WellPlan, TResult>(kingdomQueryable as IKingdomQueryable<WellPlan>, originalExpression as Expression<Func<WellPlan, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellPlan, GARRALIN.Kingdom.POCO.WellPlan, TEntity>(kingdomQueryable as IKingdomQueryable<WellPlan>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellPlanSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrappers, each filled on first read from PocoInstance.
        /// </summary>
        private Borehole _borehole;
        private TrackableCollection<WellPlanPoint> _wellPlanPoints;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Returning on the same reference, null to null included, means a repeated
                // assignment records nothing and raises no change.
                if (ReferenceEquals(_borehole, value))
                {
                    return;
                }

                var previousValue = _borehole;
                _borehole = value;
                PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                if (!IsDeserializing)
                {
                    // Sets the back link only when it is missing, so a borehole that already
                    // points here is not assigned again. The previous borehole's WellPlan is left
                    // as it was.
                    if (value != null && !ReferenceEquals(value.WellPlan, this))
                    {
                        value.WellPlan = this;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                    }
                }

                // Raised even while deserializing, unlike the back link and the tracking above.
                OnNavigationPropertyChanged("Borehole");
            }
        }

        /// <summary>
        /// The points of the plan; WellPlanPoint keeps its side of the link through it.
        /// </summary>
        internal TrackableCollection<WellPlanPoint> InternalWellPlanPoints
        {
            get
            {
                // Items are added before the handler is attached. If the handler were attached
                // first, FixupWellPlanPoints would add each stored point to
                // PocoInstance.WellPlanPoints a second time.
                if (_wellPlanPoints == null)
                {
                    _wellPlanPoints = new TrackableCollection<WellPlanPoint>();
                    foreach (var item in PocoInstance.WellPlanPoints)
                    {
                        _wellPlanPoints.Add(item.GetOrCreateEntity<WellPlanPoint>());
                    }

                    _wellPlanPoints.CollectionChanged += FixupWellPlanPoints;
                }

                return _wellPlanPoints;
            }
        }

        /// <summary>
        /// A plan goes with its borehole: deleting the borehole deletes the plan.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted matters; every other state change is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                MarkAsDeleted();
            }
        }

        /// <summary>
        /// New items are added to PocoInstance.WellPlanPoints and pointed at this plan. Removed
        /// items leave the stored list but lose their WellPlan only if it is still this plan, so a
        /// point already moved to another plan keeps that link. A replace carries both lists and is
        /// handled as the add followed by the remove.
        /// </summary>
        private void FixupWellPlanPoints(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, neither the stored list nor the back links are touched.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (WellPlanPoint item in e.NewItems)
                {
                    PocoInstance.WellPlanPoints.Add(item.PocoInstance);
                    item.WellPlan = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "InternalWellPlanPoints");
                }
            }

            if (e.OldItems != null)
            {
                foreach (WellPlanPoint item in e.OldItems)
                {
                    PocoInstance.WellPlanPoints.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.WellPlan, this))
                    {
                        item.WellPlan = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "InternalWellPlanPoints");
                }
            }
        }

        /// <summary>
        /// Another name for InternalWellPlanPoints; both return the same list instance.
        /// </summary>
        internal TrackableCollection<WellPlanPoint> WellPlanPoints
        {
            get { return InternalWellPlanPoints; }
        }

        /// <summary>
        /// Null gives an empty collection. Otherwise it builds one deleted WellPlan per id, repeats
        /// included.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        /// <summary>
        /// Built through the public constructor, so the entity is Added with a new stored object
        /// before MarkAsDeleted; only Id is set.
        /// </summary>
        internal static WellPlan CreateEntityAsDeleted(int id)
        {
            var entity = new WellPlan { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        [DataMember]
        public int? ZType
        {
            get { return GetPropertyValue("ZType", PocoInstance.ZType); }
            set { ValidateIntNonReferenceIdProperty("ZType", ZType, value, PocoInstance.ZType, p => PocoInstance.ZType = p); }
        }
    }
}
