/*
 * Wraps a stored Geophone object, keeping its Borehole reference and BoreholeId consistent in both
 * directions. Setting Borehole updates the stored reference and moves this geophone between the
 * old and new boreholes' Geophones collections. It also copies the new borehole's Id into
 * BoreholeId and records the previous borehole as the original value. Setting BoreholeId to an id
 * that differs from the current borehole's Id clears Borehole through ResetBorehole. Scalar
 * properties read through GetPropertyValue and write through Validate helpers, which receive the
 * current value, the new value, the stored value and a setter for the stored field.
 * CreateEntitiesAsDeleted builds Id-only stubs that are marked deleted.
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
    /// The geophone entity over the stored Geophone, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Geophone : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property getter and setter reads and writes.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Geophone PocoInstance;

        public Geophone()
        {
            InitializeNewEntity();
        }

        internal Geophone(GARRALIN.Kingdom.POCO.Geophone poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Geophone();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Geophone, GARRALIN.Kingdom.POCO.Geophone, TResult>(kingdomQueryable as IKingdomQueryable<Geophone>, originalExpression as Expression<Func<Geophone, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Passes no selector expression; a queryable not typed to Geophone reaches the
            // constructor as null.
            return new SelectedKingdomQueryable<Geophone, GARRALIN.Kingdom.POCO.Geophone, TEntity>(kingdomQueryable as IKingdomQueryable<Geophone>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "GeophoneSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached Borehole entity; null until read from a stored object that has a borehole, or
        /// until assigned.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Only builds the entity when none is cached and the stored object has a borehole;
                // otherwise it returns the cache, which may be null.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Runs when the value differs by reference, or whenever it is null. Assigning null
                // twice therefore reruns the fixup and raises the change notification each time.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    // The old borehole is captured before it is overwritten, so FixupBorehole can
                    // remove this geophone from that borehole's Geophones.
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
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

            if (previousValue != null)
            {
                previousValue.Geophones.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps this geophone in the new borehole's collection at most
                // once.
                if (!Borehole.Geophones.Contains(this))
                {
                    Borehole.Geophones.Add(this);
                }

                // This assignment goes through the BoreholeId setter and its ResetBorehole
                // callback. Borehole.Id equals the new value here, so ResetBorehole leaves
                // Borehole in place.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The previous borehole, which may be null, is recorded as the original value only
                // while change tracking is on.
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // ResetBorehole is passed as the resetReference callback, tying the id back to the
            // navigation reference.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: Borehole has Id 5 and BoreholeId is set to 7. Borehole becomes null, and
            // its setter removes this geophone from borehole 5's Geophones. Nothing happens while
            // deserializing or when no borehole is set.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        [DataMember]
        public double Depth
        {
            get { return GetPropertyValue("Depth", PocoInstance.Depth); }
            set { ValidateDoubleProperty("Depth", Depth, value, PocoInstance.Depth, p => PocoInstance.Depth = p); }
        }

        [DataMember]
        public int DisplayInfoId
        {
            get { return GetPropertyValue("DisplayInfoId", PocoInstance.DisplayInfoId); }
            set { ValidateIntNonReferenceIdProperty("DisplayInfoId", DisplayInfoId, value, PocoInstance.DisplayInfoId, p => PocoInstance.DisplayInfoId = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection rather than an exception.
            if (ids == null)
            {
                return entities;
            }

            // Each id gives its own stub, so a repeated id yields two separate entities.
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static Geophone CreateEntityAsDeleted(int id)
        {
            // The public constructor first sets the entity up as Added with a new stored object,
            // and MarkAsDeleted is then applied to it.
            var entity = new Geophone { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty: no whole-entity checks are made for Geophone.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}
