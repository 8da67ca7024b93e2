/*
 * Wraps a stored Kingdom well record in an entity that keeps the record, its county, state and
 * country links, and its child collections in step. Each scalar property reads and writes through
 * PocoInstance using base-class helpers that validate the value and track changes. Navigation
 * setters and collection-change handlers call fixup methods, which update the other side of the
 * link, the matching id and the change tracker. Child collections are built lazily from the record
 * on first access, and only after that do they copy edits back to it. LoadFormat packs the
 * elevation lock and the datum type as bits; ElevationLock and ElevationReference expose them, and
 * the change checks compare them.
 */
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
    public partial class Well : CallemexEntity
    {
        /// <summary>
        /// The wrapped record. Every property reads from it and writes to it, so it must be set
        /// before any member is used; both constructors set it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Well PocoInstance;

        /// <summary>
        /// A new well gets a fresh record, marked Added with the Create option, so that a save
        /// inserts it.
        /// </summary>
        public Well()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that is already loaded. It starts as Unchanged with no CRUD option, so
        /// nothing is written until a property changes.
        /// </summary>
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

        /// <summary>
        /// Expects TEntity to be Well. For any other type the `as` casts give null, and null is
        /// what reaches the queryable.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Well, GARRALIN.Kingdom.POCO.Well, TResult>(kingdomQueryable as IKingdomQueryable<Well>, originalExpression as Expression<Func<Well, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload but with no projection expression, so the query yields
        /// the entities themselves.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Well, GARRALIN.Kingdom.POCO.Well, TEntity>(kingdomQueryable as IKingdomQueryable<Well>, null, currentAuthorId);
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

        /// <summary>
        /// Stays null until Boreholes is first read; the getter then fills it from the record.
        /// </summary>
        private TrackableCollection<Borehole> _boreholes;

        [DataMember]
        public TrackableCollection<Borehole> Boreholes
        {
            get
            {
                if (_boreholes == null)
                {
                    // The handler is attached only after the loop, so loading existing boreholes
                    // does not add their records to PocoInstance a second time or mark them as
                    // added.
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

        /// <summary>
        /// Mirrors each add and remove on the Boreholes collection into the record, the child's
        /// Well link and the change tracker. Adding a borehole here is therefore enough to attach
        /// it to this well.
        /// </summary>
        private void FixupBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // While deserializing, the links arrive already consistent, and fixing them up
                // again would duplicate records and tracker entries.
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
                    // The link is cleared only if the child still points at this well. A borehole
                    // already moved to another well keeps its new owner.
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
            // A new id passes through ResetCounty, which drops a loaded County whose Id no longer
            // matches, so the id and the reference cannot disagree.
            set { ValidateNullableIntReferenceIdProperty("CountyId", CountyId, value, PocoInstance.CountyId, p => PocoInstance.CountyId = p, resetReference: ResetCounty); }
        }

        private void ResetCounty(int? newValue)
        {
            // If the ids match, the County reference is kept. This is why FixupCounty can set
            // CountyId without clearing the county it has just set.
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
                // Created on first read from the record's county. A well with no county returns
                // null each time without caching anything.
                if (_county == null && PocoInstance.County != null)
                {
                    _county = PocoInstance.County.GetOrCreateEntity<County>();
                }

                return _county;
            }
            set
            {
                // Reading County here loads _county first, so previousValue is the stored county
                // even if it was never read before. A null value always passes the test, so the
                // fixup runs even when the county is already null.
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

        /// <summary>
        /// Keeps both sides consistent. It removes this well from the old county's Wells, adds it
        /// to the new one's once, copies the new county's Id into CountyId, and records the old
        /// county as the original value.
        /// </summary>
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
                // The Contains check stops a duplicate entry when County.Wells is already being
                // changed from the county's side.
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
            // Works like CountyId: ResetState clears a loaded State whose Id differs from the new
            // id.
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
                // As with County, a null value always runs the fixup, and reading State first
                // loads the previous state.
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

        /// <summary>
        /// Removes this well from the previous state's Wells, adds it to the new state's Wells
        /// once, syncs StateId, and records the previous state for change tracking.
        /// </summary>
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
            // Tracked like any other property. HasSurfaceLocationLockChanged depends on this to
            // find an original value for the lock.
            set { PropertySet("SurfaceLocationLock", PocoInstance.SurfaceLocationLock, value, () => PocoInstance.SurfaceLocationLock = value, TrackChanges); }
        }

        /// <summary>
        /// Filled on first read of WellTexas; after that its handler mirrors edits into the record.
        /// </summary>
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

        /// <summary>
        /// Mirrors WellTexas adds and removes into the record, the child's Well link and the change
        /// tracker, in the same way as FixupBoreholes.
        /// </summary>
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

        /// <summary>
        /// Filled on first read of PreferedLogTemplate; after that its handler mirrors edits into
        /// the record.
        /// </summary>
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

        /// <summary>
        /// Mirrors PreferedLogTemplate adds and removes in the same way as FixupBoreholes. A
        /// removed item's link is cleared only if it still points at this well.
        /// </summary>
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

        /// <summary>
        /// A bit field rather than a plain number. Bit 0 holds the stored elevation lock, and bits
        /// 2 and 3 hold the stored datum type.
        /// </summary>
        [DataMember]
        public int? LoadFormat
        {
            get { return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat); }
            set { ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, p => PocoInstance.LoadFormat = p); }
        }

        [DataMember]
        public double? SurfaceLocX
        {
            get { return GetPropertyValue("SurfaceLocX", PocoInstance.SurfaceLocX); }
            set { ValidateNullableDoubleProperty(false, "SurfaceLocX", SurfaceLocX, value, PocoInstance.SurfaceLocX, p => PocoInstance.SurfaceLocX = p); }
        }

        [DataMember]
        public double? SurfaceLocY
        {
            get { return GetPropertyValue("SurfaceLocY", PocoInstance.SurfaceLocY); }
            set { ValidateNullableDoubleProperty(false, "SurfaceLocY", SurfaceLocY, value, PocoInstance.SurfaceLocY, p => PocoInstance.SurfaceLocY = p); }
        }

        [DataMember]
        public double? Latitude
        {
            get { return GetPropertyValue("Latitude", PocoInstance.Latitude); }
            set { ValidateNullableDoubleProperty(false, "Latitude", Latitude, value, PocoInstance.Latitude, p => PocoInstance.Latitude = p); }
        }

        [DataMember]
        public double? Longitude
        {
            get { return GetPropertyValue("Longitude", PocoInstance.Longitude); }
            set { ValidateNullableDoubleProperty(false, "Longitude", Longitude, value, PocoInstance.Longitude, p => PocoInstance.Longitude = p); }
        }

        [DataMember]
        public double? TotalDepth
        {
            get { return GetPropertyValue("TotalDepth", PocoInstance.TotalDepth); }
            set { ValidateNullableDoubleProperty(false, "TotalDepth", TotalDepth, value, PocoInstance.TotalDepth, p => PocoInstance.TotalDepth = p); }
        }

        [DataMember]
        public int? CountryId
        {
            get { return GetNullableIdValue("CountryId", PocoInstance.CountryId); }
            set { ValidateNullableIntReferenceIdProperty("CountryId", CountryId, value, PocoInstance.CountryId, p => PocoInstance.CountryId = p, resetReference: ResetCountry); }
        }

        private void ResetCountry(int? newValue)
        {
            if (!IsDeserializing && Country != null && Country.Id != newValue)
            {
                Country = null;
            }
        }

        private Country _country;

        [DataMember]
        public Country Country
        {
            get
            {
                if (_country == null && PocoInstance.Country != null)
                {
                    _country = PocoInstance.Country.GetOrCreateEntity<Country>();
                }

                return _country;
            }
            set
            {
                if (!ReferenceEquals(Country, value) || value == null)
                {
                    var previousValue = _country;
                    _country = value;
                    PocoInstance.Country = value == null ? null : value.PocoInstance;
                    FixupCountry(previousValue);
                    OnNavigationPropertyChanged("Country");
                }
            }
        }

        /// <summary>
        /// Sets CountryId from the new country and records the previous one as the original value.
        /// Unlike county and state, it does not change any collection on Country.
        /// </summary>
        private void FixupCountry(Country previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Country != null)
            {

                // The ids already match here, so ResetCountry leaves the Country that was just set
                // in place.
                CountryId = Country.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Country", previousValue);
            }
        }

        /// <summary>
        /// Null until ElevationLock is assigned. Until then the lock is read from LoadFormat.
        /// </summary>
        private bool? _elevationLock;

        /// <summary>
        /// While set, the well's elevations may not be changed. It is stored as bit 0 of
        /// LoadFormat, which the save writes from this value.
        /// </summary>
        public bool ElevationLock
        {
            // Once set, the local value takes precedence over LoadFormat. For LoadFormat 5 (binary
            // 101), bit 0 is 1, so the lock reads true; a null LoadFormat counts as 0 and reads
            // false.
            get { return _elevationLock ?? ((LoadFormat ?? 0) & 0x0001) != 0; }
            set { _elevationLock = value; }
        }

        /// <summary>
        /// The elevation lock differs from the one stored in LoadFormat.
        /// </summary>
        internal bool HasElevationLockChanged
        {
            // Compares against bit 0 of the current LoadFormat. With LoadFormat 5 and
            // ElevationLock set to false, this returns true; before any assignment it always
            // returns false.
            get { return ElevationLock != (((LoadFormat ?? 0) & 0x0001) != 0); }
        }

        /// <summary>
        /// Null until ElevationReference is assigned. Until then the datum type is read from
        /// LoadFormat.
        /// </summary>
        private ElevationReferenceType? _elevationReference;

        /// <summary>
        /// The active datum type, stored in bits 2 and 3 of LoadFormat (see ElevationReferenceMask),
        /// which the save writes from this value; the default while LoadFormat is empty.
        /// </summary>
        public ElevationReferenceType ElevationReference
        {
            // Dividing the masked value by 4 moves bits 2 and 3 down to a number from 0 to 3,
            // which is then cast to the enum.
            get { return _elevationReference ?? (LoadFormat.HasValue ? (ElevationReferenceType)((LoadFormat.Value & ElevationReferenceMask) / 4) : ElevationReferenceType.Default); }
            set { _elevationReference = value; }
        }

        /// <summary>
        /// True once the tracker holds an original value for the lock. The result does not depend
        /// on whether the current value equals that original.
        /// </summary>
        internal bool HasSurfaceLocationLockChanged
        {
            get { return ChangeTracker.OriginalValues.ContainsKey("SurfaceLocationLock"); }
        }

        /// <summary>
        /// Returns the lock as it was before any tracked change. If there was no change, it returns
        /// the current lock.
        /// </summary>
        internal bool IsSurfaceLocationOriginallylocked()
        {
            return HasSurfaceLocationLockChanged ? (bool)ChangeTracker.OriginalValues["SurfaceLocationLock"] : SurfaceLocationLock;
        }

        /// <summary>
        /// True if either coordinate has a recorded original value, even when that value equals the
        /// current one.
        /// </summary>
        internal bool IsSurfaceLocationHasChanged()
        {
            return ChangeTracker.OriginalValues.ContainsKey("SurfaceLocX") || ChangeTracker.OriginalValues.ContainsKey("SurfaceLocY");
        }

        /// <summary>
        /// Same result as IsSurfaceLocationHasChanged.
        /// </summary>
        internal bool SurfaceLocationChanged()
        {
            return IsSurfaceLocationHasChanged();
        }

        /// <summary>
        /// The active datum type (bits 2 and 3 of LoadFormat) differs from the stored one.
        /// </summary>
        internal bool IsElevationHasChanged()
        {
            // Without a recorded original for LoadFormat, the datum type cannot have changed since
            // load.
            if (!ChangeTracker.OriginalValues.ContainsKey("LoadFormat"))
            {
                return false;
            }

            var original = (int?)ChangeTracker.OriginalValues["LoadFormat"];
            // 0x000C keeps only bits 2 and 3, so a change to the lock bit alone is ignored. For
            // example, original 5 and current 4 both give 4, so the result is false; original 4
            // and current 8 give 4 and 8, so the result is true.
            return ((original ?? 0) & 0x000C) != ((LoadFormat ?? 0) & 0x000C);
        }
    }
}
