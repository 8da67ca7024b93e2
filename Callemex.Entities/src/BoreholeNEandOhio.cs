/*
 * Wraps a stored POCO record that ties a borehole to a county, a state and a well location id, and
 * keeps the entity references, the POCO references and the id properties in step. Each navigation
 * property wraps the POCO's related object on first read and caches it. Its setter writes the
 * POCO, then runs a Fixup method that moves this entity between the related entities' collections
 * and copies the related Id into the matching id property. Setting an id property runs a Reset
 * method that drops a loaded reference whose Id no longer matches. Static helpers build entities
 * from ids and mark them deleted.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The borehole n eand ohio entity over the stored BoreholeNEandOhio, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class BoreholeNEandOhio : CallemexEntity
    {
        /// <summary>
        /// The stored record behind every getter and setter here; it is also the object handed to
        /// BaseInitialize for tracking.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.BoreholeNEandOhio PocoInstance;

        /// <summary>
        /// Makes a fresh POCO, so a new entity starts in the Added state with the Create option.
        /// </summary>
        public BoreholeNEandOhio()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, so it starts Unchanged with no CRUD option; the
        /// reference caches stay null until each property is first read.
        /// </summary>
        internal BoreholeNEandOhio(GARRALIN.Kingdom.POCO.BoreholeNEandOhio poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeNEandOhio();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts give null when the query or expression is not over BoreholeNEandOhio,
            // and that null is passed on to SelectedKingdomQueryable.
            return new SelectedKingdomQueryable<BoreholeNEandOhio, GARRALIN.Kingdom.POCO.BoreholeNEandOhio, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeNEandOhio>, originalExpression as Expression<Func<BoreholeNEandOhio, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same as the projecting overload but with no expression, so the query yields the
            // entities themselves.
            return new SelectedKingdomQueryable<BoreholeNEandOhio, GARRALIN.Kingdom.POCO.BoreholeNEandOhio, TEntity>(kingdomQueryable as IKingdomQueryable<BoreholeNEandOhio>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "BoreholeNEandOhioSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // The POCO is read only while the cache is empty; once cached, a later change to
                // PocoInstance.Borehole made outside this setter is not picked up here.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading Borehole here loads the cache first, so previousValue is the real old
                // reference. A null value always passes, even when the reference is already null,
                // so clearing repeats the fixup and the change notice.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    // Fixup runs after the POCO is written, so its own reads of Borehole see the
                    // new value.
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Takes this entity out of the old borehole's collection before adding it to the new
            // one, so a move does not leave it in both.
            if (previousValue != null)
            {
                previousValue.BoreholeNEandOhio.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.BoreholeNEandOhio.Contains(this))
                {
                    Borehole.BoreholeNEandOhio.Add(this);
                }

                // This goes back through the BoreholeId setter, and because the Id now matches,
                // ResetBorehole keeps the reference. Setting Borehole to null skips this block and
                // leaves BoreholeId at its old value.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // ResetBorehole is passed to the check as resetReference, which ties a change of id
            // back to the navigation property.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: Borehole has Id 7 and BoreholeId is set to 9, so Borehole becomes null;
            // setting 7 keeps it.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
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

        /// <summary>
        /// Same steps as FixupBorehole, but the county holds this entity in its BoreholeNEandOhios
        /// collection and CountyId takes County.Id.
        /// </summary>
        private void FixupCounty(County previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.BoreholeNEandOhios.Remove(this);
            }

            if (County != null)
            {
                if (!County.BoreholeNEandOhios.Contains(this))
                {
                    County.BoreholeNEandOhios.Add(this);
                }

                CountyId = County.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("County", previousValue);
            }
        }

        [DataMember]
        public int? CountyId
        {
            // Nullable counterpart of BoreholeId: ResetCounty drops a loaded County whose Id
            // differs from the new value, and a null id never equals a non-null County Id.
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

        /// <summary>
        /// Same steps as FixupCounty, against the state's BoreholeNEandOhios collection, with
        /// StateId taking State.Id.
        /// </summary>
        private void FixupState(State previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.BoreholeNEandOhios.Remove(this);
            }

            if (State != null)
            {
                if (!State.BoreholeNEandOhios.Contains(this))
                {
                    State.BoreholeNEandOhios.Add(this);
                }

                StateId = State.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("State", previousValue);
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

        [DataMember]
        public int WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            // A plain id with no navigation property, so the check gets no resetReference and a
            // change here clears nothing.
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list yields an empty collection rather than an exception; duplicate ids yield
            // separate entities.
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

        internal static BoreholeNEandOhio CreateEntityAsDeleted(int id)
        {
            // The constructor first makes a new POCO in the Added state; Id is then set on it, and
            // MarkAsDeleted changes that state.
            var entity = new BoreholeNEandOhio { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
