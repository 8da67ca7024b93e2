namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well entity over the stored Well, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Well : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Well PocoInstance;

        public Well()
        {
            InitializeNewEntity();
        }

        internal Well(GARRALIN.Kingdom.POCO.Well poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Well();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Well, GARRALIN.Kingdom.POCO.Well, TResult>(kingdomQueryable as IKingdomQueryable<Well>, originalExpression as Expression<Func<Well, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Well, GARRALIN.Kingdom.POCO.Well, TEntity>(kingdomQueryable as IKingdomQueryable<Well>, (Expression<Func<Well, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private TrackableCollection<Borehole> _boreholes;

        [DataMember]
        internal TrackableCollection<Borehole> Boreholes
        {
            get
            {
                if (_boreholes == null)
                {
                    _boreholes = new TrackableCollection<Borehole>();
                    foreach (var item in PocoInstance.Boreholes)
                    {
                        _boreholes.Add(item.GetOrCreateEntity<Borehole>());
                    }

                    _boreholes.CollectionChanged += FixupBoreholes;
                }

                return _boreholes;
            }
        }

        private void FixupBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    PocoInstance.Boreholes.Add(item.PocoInstance);
                    item.Well = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Boreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    PocoInstance.Boreholes.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Well, this))
                    {
                        item.Well = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Boreholes");
                }
            }
        }

        [DataMember]
        public int? CountyId
        {
            get { return GetNullableIdValue("CountyId", PocoInstance.CountyId); }
            set { ValidateNullableIntReferenceIdProperty("CountyId", CountyId, value, PocoInstance.CountyId, p => PocoInstance.CountyId = p, resetReference: ResetCounty); }
        }

        private void ResetCounty(int? newValue)
        {
            if (!IsDeserializing && County != null && County.Id != newValue)
            {
                County = null;
            }
        }

        private County _county;

        [DataMember]
        public County County
        {
            get
            {
                if (_county == null && PocoInstance.County != null)
                {
                    _county = PocoInstance.County.GetOrCreateEntity<County>();
                }

                return _county;
            }
            set
            {
                if (!ReferenceEquals(County, value) || value == null)
                {
                    var previousValue = _county;
                    _county = value;
                    PocoInstance.County = value == null ? null : value.PocoInstance;
                    FixupCounty(previousValue);
                    OnNavigationPropertyChanged("County");
                }
            }
        }

        private void FixupCounty(County previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.Wells.Remove(this);
            }

            if (County != null)
            {
                if (!County.Wells.Contains(this))
                {
                    County.Wells.Add(this);
                }

                CountyId = County.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("County", previousValue);
            }
        }

        [DataMember]
        public int? StateId
        {
            get { return GetNullableIdValue("StateId", PocoInstance.StateId); }
            set { ValidateNullableIntReferenceIdProperty("StateId", StateId, value, PocoInstance.StateId, p => PocoInstance.StateId = p, resetReference: ResetState); }
        }

        private void ResetState(int? newValue)
        {
            if (!IsDeserializing && State != null && State.Id != newValue)
            {
                State = null;
            }
        }

        private State _state;

        [DataMember]
        public State State
        {
            get
            {
                if (_state == null && PocoInstance.State != null)
                {
                    _state = PocoInstance.State.GetOrCreateEntity<State>();
                }

                return _state;
            }
            set
            {
                if (!ReferenceEquals(State, value) || value == null)
                {
                    var previousValue = _state;
                    _state = value;
                    PocoInstance.State = value == null ? null : value.PocoInstance;
                    FixupState(previousValue);
                    OnNavigationPropertyChanged("State");
                }
            }
        }

        private void FixupState(State previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.Wells.Remove(this);
            }

            if (State != null)
            {
                if (!State.Wells.Contains(this))
                {
                    State.Wells.Add(this);
                }

                StateId = State.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("State", previousValue);
            }
        }

        [DataMember]
        public bool SurfaceLocationLock
        {
            get { return GetPropertyValue("SurfaceLocationLock", PocoInstance.SurfaceLocationLock); }
            set { PropertySet("SurfaceLocationLock", PocoInstance.SurfaceLocationLock, value, () => PocoInstance.SurfaceLocationLock = value, TrackChanges); }
        }

        private TrackableCollection<WellTexas> _wellTexas;

        [DataMember]
        internal TrackableCollection<WellTexas> WellTexas
        {
            get
            {
                if (_wellTexas == null)
                {
                    _wellTexas = new TrackableCollection<WellTexas>();
                    foreach (var item in PocoInstance.WellTexas)
                    {
                        _wellTexas.Add(item.GetOrCreateEntity<WellTexas>());
                    }

                    _wellTexas.CollectionChanged += FixupWellTexas;
                }

                return _wellTexas;
            }
        }

        private void FixupWellTexas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (WellTexas item in e.NewItems)
                {
                    PocoInstance.WellTexas.Add(item.PocoInstance);
                    item.Well = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "WellTexas");
                }
            }

            if (e.OldItems != null)
            {
                foreach (WellTexas item in e.OldItems)
                {
                    PocoInstance.WellTexas.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Well, this))
                    {
                        item.Well = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "WellTexas");
                }
            }
        }

        private TrackableCollection<PreferedLogTemplate> _preferedLogTemplate;

        [DataMember]
        internal TrackableCollection<PreferedLogTemplate> PreferedLogTemplate
        {
            get
            {
                if (_preferedLogTemplate == null)
                {
                    _preferedLogTemplate = new TrackableCollection<PreferedLogTemplate>();
                    foreach (var item in PocoInstance.PreferedLogTemplate)
                    {
                        _preferedLogTemplate.Add(item.GetOrCreateEntity<PreferedLogTemplate>());
                    }

                    _preferedLogTemplate.CollectionChanged += FixupPreferedLogTemplate;
                }

                return _preferedLogTemplate;
            }
        }

        private void FixupPreferedLogTemplate(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PreferedLogTemplate item in e.NewItems)
                {
                    PocoInstance.PreferedLogTemplate.Add(item.PocoInstance);
                    item.Well = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "PreferedLogTemplate");
                }
            }

            if (e.OldItems != null)
            {
                foreach (PreferedLogTemplate item in e.OldItems)
                {
                    PocoInstance.PreferedLogTemplate.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Well, this))
                    {
                        item.Well = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "PreferedLogTemplate");
                }
            }
        }

        /// <summary>
        /// Set while the well is being merged into another one; the surface location lock does not
        /// apply then.
        /// </summary>
        internal bool IsMerging { get; set; }
    }
}
