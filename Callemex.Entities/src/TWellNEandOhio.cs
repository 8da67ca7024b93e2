/*
 * Wraps a stored TWellNEandOhio record and keeps two optional links, to a County and to a State,
 * in step with their id fields and with the TWellNEandOhios collections on those entities. Each
 * navigation property lazily builds its entity from the record's link and caches it. Its setter
 * updates the cache and the record. A Fixup method then moves this entity between the old and new
 * owner's collections, copies the owner's Id into the id field and records the previous owner for
 * change tracking. Setting an id field can in turn clear a loaded link whose Id no longer matches.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The t well n eand ohio entity over the stored TWellNEandOhio, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TWellNEandOhio : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.TWellNEandOhio PocoInstance;

        public TWellNEandOhio()
        {
            InitializeNewEntity();
        }

        internal TWellNEandOhio(GARRALIN.Kingdom.POCO.TWellNEandOhio poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TWellNEandOhio();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellNEandOhio, GARRALIN.Kingdom.POCO.TWellNEandOhio, TResult>(kingdomQueryable as IKingdomQueryable<TWellNEandOhio>, originalExpression as Expression<Func<TWellNEandOhio, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellNEandOhio, GARRALIN.Kingdom.POCO.TWellNEandOhio, TEntity>(kingdomQueryable as IKingdomQueryable<TWellNEandOhio>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TWellNEandOhioSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the County entity. It stays null until the getter first finds a linked record,
        /// and once it is set the getter stops re-reading the record.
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
                // Reading County here may trigger the lazy load. Assigning null always goes
                // through, even when no county was linked, so the record update, fixup and change
                // notification run again.
                if (!ReferenceEquals(County, value) || value == null)
                {
                    var previousValue = _county;
                    _county = value;
                    // Keeps the record's link in step with the cache, so both describe the same
                    // county.
                    PocoInstance.County = value == null ? null : value.PocoInstance;
                    FixupCounty(previousValue);
                    OnNavigationPropertyChanged("County");
                }
            }
        }

        /// <summary>
        /// Example: moving from county A to county B removes this well from A.TWellNEandOhios, adds
        /// it to B's collection once and sets CountyId to B.Id. Clearing to null only removes it
        /// from A and leaves CountyId unchanged. The method does nothing while deserializing.
        /// </summary>
        private void FixupCounty(County previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TWellNEandOhios.Remove(this);
            }

            if (County != null)
            {
                if (!County.TWellNEandOhios.Contains(this))
                {
                    County.TWellNEandOhios.Add(this);
                }

                // This assignment goes through the CountyId setter. ResetCounty then sees a
                // matching Id, so the link just set is not cleared again.
                CountyId = County.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Stores the county linked before this change as the original value.
                ChangeTracker.RecordOriginalValue("County", previousValue);
            }
        }

        [DataMember]
        public int? CountyId
        {
            get { return GetNullableIdValue("CountyId", PocoInstance.CountyId); }
            // ResetCounty is handed to the base check, so a changed id can drop a county whose Id
            // no longer matches.
            set { ValidateNullableIntReferenceIdProperty("CountyId", CountyId, value, PocoInstance.CountyId, p => PocoInstance.CountyId = p, resetReference: ResetCounty); }
        }

        /// <summary>
        /// Example: with a county of Id 7 loaded, ResetCounty(9) sets County to null, which fixes
        /// up the collections, while ResetCounty(7) leaves it alone. Nothing happens during
        /// deserialization or when no county is linked.
        /// </summary>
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
                // Same rule as County: null always passes, so fixup and notification run again.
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
        /// Mirrors FixupCounty for the State link and its TWellNEandOhios collection, including the
        /// StateId update that ResetState will not undo.
        /// </summary>
        private void FixupState(State previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TWellNEandOhios.Remove(this);
            }

            if (State != null)
            {
                if (!State.TWellNEandOhios.Contains(this))
                {
                    State.TWellNEandOhios.Add(this);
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

        /// <summary>
        /// Clears State only when a loaded state's Id differs from the new id, just as ResetCounty
        /// does for counties.
        /// </summary>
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
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}
