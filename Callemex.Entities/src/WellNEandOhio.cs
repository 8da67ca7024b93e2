/*
 * Wraps a stored POCO WellNEandOhio (PocoInstance) as a tracked entity. Scalar properties read
 * through GetPropertyValue and write through a Validate helper that sets the stored field. County,
 * State and Well are navigation properties that lazily wrap the stored links. Setting one of them
 * updates the cached wrapper and the stored link, then its Fixup method updates the matching id
 * and the change tracker. Setting an id can in turn clear a navigation property whose Id no longer
 * matches. County and State also keep this entity in their WellNEandOhios lists; Well does not.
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
    /// The well n eand ohio entity over the stored WellNEandOhio, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WellNEandOhio : CallemexEntity
    {
        /// <summary>
        /// The stored object behind every property; each constructor assigns it before
        /// BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellNEandOhio PocoInstance;

        /// <summary>
        /// Starts a new row: a fresh stored object, registered as Added with CRUDOption.Create.
        /// </summary>
        public WellNEandOhio()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing stored object as Unchanged, with no pending CRUD option.
        /// </summary>
        internal WellNEandOhio(GARRALIN.Kingdom.POCO.WellNEandOhio poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellNEandOhio();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Both overloads cast with as, so a queryable or selector of another element type reaches
        /// SelectedKingdomQueryable as null instead of throwing here; the second overload passes no
        /// selector.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellNEandOhio, GARRALIN.Kingdom.POCO.WellNEandOhio, TResult>(kingdomQueryable as IKingdomQueryable<WellNEandOhio>, originalExpression as Expression<Func<WellNEandOhio, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellNEandOhio, GARRALIN.Kingdom.POCO.WellNEandOhio, TEntity>(kingdomQueryable as IKingdomQueryable<WellNEandOhio>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellNEandOhioSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Filled on first read from PocoInstance.County and then returned as is, until the setter
        /// or ResetCounty replaces it.
        /// </summary>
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
                // Comparing with the County getter may first load the wrapper. A null value always
                // passes, so clearing reruns the fixup and raises the change even when no county
                // was set. The field and the stored link change before FixupCounty, because the
                // fixup reads County.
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
        /// Keeps both ends of the link and the id in step. Example: moving from a county with Id 4
        /// to one with Id 9 removes this entity from the first county's WellNEandOhios, adds it
        /// once to the second's and sets CountyId to 9. ResetCounty then sees County.Id equal to 9
        /// and keeps County. Clearing County leaves CountyId as it was.
        /// </summary>
        private void FixupCounty(County previousValue)
        {
            // While deserializing, no collection, id or original value is changed.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.WellNEandOhios.Remove(this);
            }

            if (County != null)
            {
                if (!County.WellNEandOhios.Contains(this))
                {
                    County.WellNEandOhios.Add(this);
                }

                CountyId = County.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The previous county, which may be null, becomes the recorded original value.
                ChangeTracker.RecordOriginalValue("County", previousValue);
            }
        }

        [DataMember]
        public int? CountyId
        {
            get { return GetNullableIdValue("CountyId", PocoInstance.CountyId); }
            // Passes ResetCounty so that the helper can drop a cached County whose Id no longer
            // matches the new id.
            set { ValidateNullableIntReferenceIdProperty("CountyId", CountyId, value, PocoInstance.CountyId, p => PocoInstance.CountyId = p, resetReference: ResetCounty); }
        }

        /// <summary>
        /// Example: County has Id 4 and CountyId is set to 7 or to null, so County becomes null.
        /// That runs FixupCounty, which removes this entity from the list of county 4. It does
        /// nothing while deserializing or when no county is linked.
        /// </summary>
        private void ResetCounty(int? newValue)
        {
            if (!IsDeserializing && County != null && County.Id != newValue)
            {
                County = null;
            }
        }

        /// <summary>
        /// Handled exactly like _county: FixupState and ResetState mirror FixupCounty and
        /// ResetCounty, using State, StateId and the state's WellNEandOhios list.
        /// </summary>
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
                previousValue.WellNEandOhios.Remove(this);
            }

            if (State != null)
            {
                if (!State.WellNEandOhios.Contains(this))
                {
                    State.WellNEandOhios.Add(this);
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
        public string LotOrSectionNumber
        {
            get { return GetPropertyValue("LotOrSectionNumber", PocoInstance.LotOrSectionNumber); }
            set { ValidateStringProperty("LotOrSectionNumber", LotOrSectionNumber, value, PocoInstance.LotOrSectionNumber, true, 0, false, p => PocoInstance.LotOrSectionNumber = p); }
        }

        [DataMember]
        public string QuadrangeName
        {
            get { return GetPropertyValue("QuadrangeName", PocoInstance.QuadrangeName); }
            set { ValidateStringProperty("QuadrangeName", QuadrangeName, value, PocoInstance.QuadrangeName, true, 0, false, p => PocoInstance.QuadrangeName = p); }
        }

        [DataMember]
        public double? ReferenceLatitude
        {
            get { return GetPropertyValue("ReferenceLatitude", PocoInstance.ReferenceLatitude); }
            set { ValidateNullableDoubleProperty(false, "ReferenceLatitude", ReferenceLatitude, value, PocoInstance.ReferenceLatitude, p => PocoInstance.ReferenceLatitude = p); }
        }

        [DataMember]
        public double? ReferenceLongitude
        {
            get { return GetPropertyValue("ReferenceLongitude", PocoInstance.ReferenceLongitude); }
            set { ValidateNullableDoubleProperty(false, "ReferenceLongitude", ReferenceLongitude, value, PocoInstance.ReferenceLongitude, p => PocoInstance.ReferenceLongitude = p); }
        }

        [DataMember]
        public string Township
        {
            get { return GetPropertyValue("Township", PocoInstance.Township); }
            set { ValidateStringProperty("Township", Township, value, PocoInstance.Township, true, 0, false, p => PocoInstance.Township = p); }
        }

        private Well _well;

        [DataMember]
        public Well Well
        {
            get
            {
                if (_well == null && PocoInstance.Well != null)
                {
                    _well = PocoInstance.Well.GetOrCreateEntity<Well>();
                }

                return _well;
            }
            set
            {
                if (!ReferenceEquals(Well, value) || value == null)
                {
                    var previousValue = _well;
                    _well = value;
                    PocoInstance.Well = value == null ? null : value.PocoInstance;
                    FixupWell(previousValue);
                    OnNavigationPropertyChanged("Well");
                }
            }
        }

        /// <summary>
        /// Unlike FixupCounty, it only copies Well.Id into WellId and records the previous well. No
        /// collection on Well is touched, and clearing Well leaves WellId unchanged.
        /// </summary>
        private void FixupWell(Well previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Well != null)
            {

                WellId = Well.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Well", previousValue);
            }
        }

        [DataMember]
        public int WellId
        {
            get { return GetPropertyValue("WellId", PocoInstance.WellId); }
            set { ValidateIntReferenceIdProperty("WellId", WellId, value, PocoInstance.WellId, p => PocoInstance.WellId = p, resetReference: ResetWell); }
        }

        /// <summary>
        /// Example: with a linked Well of Id 12, setting WellId to 15 sets Well to null, while
        /// setting it to 12 keeps Well.
        /// </summary>
        private void ResetWell(int newValue)
        {
            if (!IsDeserializing && Well != null && Well.Id != newValue)
            {
                Well = null;
            }
        }

        /// <summary>
        /// A plain column, with no navigation property or reset callback tied to it.
        /// </summary>
        [DataMember]
        public int WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        /// <summary>
        /// Returns an empty collection for null. Otherwise it builds one deleted entity per id, in
        /// order: [3, 8] gives entities with Ids 3 and 8, and a repeated id gives separate
        /// entities.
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
        /// Built through the public constructor, so the entity starts as Added with a fresh stored
        /// object until MarkAsDeleted changes its state; only Id is filled.
        /// </summary>
        internal static WellNEandOhio CreateEntityAsDeleted(int id)
        {
            var entity = new WellNEandOhio { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// Reads the stored value directly, without GetPropertyValue. It has no DataMember
        /// attribute, so it is left out of the data contract.
        /// </summary>
        internal int? LotOrSectionIndicator
        {
            get { return PocoInstance.InternalLotOrSectionIndicator; }
        }
    }
}
