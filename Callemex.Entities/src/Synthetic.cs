/*
 * Wraps one stored Synthetic record in a tracked, serializable entity that belongs to a Borehole
 * and carries a name, abbreviation, owner and optional color and visibility values. Assigning
 * Borehole keeps both sides consistent: the entity leaves the previous borehole's Synthetics
 * collection, joins the new one once, and copies the borehole's Id into BoreholeId. ResetBorehole,
 * handed to the BoreholeId setter, clears a Borehole whose Id no longer matches, which in turn
 * removes the entity from that borehole's collection. All values live in PocoInstance, created new
 * and marked Added by the public constructor or wrapped as Unchanged by the internal one.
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
    /// The synthetic entity over the stored Synthetic, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Synthetic : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Synthetic PocoInstance;

        public Synthetic()
        {
            InitializeNewEntity();
        }

        internal Synthetic(GARRALIN.Kingdom.POCO.Synthetic poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Synthetic();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts yield null instead of throwing when the generic arguments are not
            // Synthetic.
            return new SelectedKingdomQueryable<Synthetic, GARRALIN.Kingdom.POCO.Synthetic, TResult>(kingdomQueryable as IKingdomQueryable<Synthetic>, originalExpression as Expression<Func<Synthetic, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Synthetic, GARRALIN.Kingdom.POCO.Synthetic, TEntity>(kingdomQueryable as IKingdomQueryable<Synthetic>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SyntheticSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper for the owning borehole, filled lazily from PocoInstance.Borehole on
        /// first read.
        /// </summary>
        private Borehole _borehole;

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
                // The comparison reads Borehole, which may load the cache. Null always passes, so
                // clearing always reaches the fixup.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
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

            // Removing the entity from the old borehole first keeps it from sitting in two
            // Synthetics collections at once.
            if (previousValue != null)
            {
                previousValue.Synthetics.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check stops a second copy when the new borehole's collection
                // already lists this entity.
                if (!Borehole.Synthetics.Contains(this))
                {
                    Borehole.Synthetics.Add(this);
                }

                // Example: moving from a borehole with Id 4 to one with Id 6 removes the entity
                // from the first collection, adds it to the second and sets BoreholeId to 6.
                // Setting Borehole to null removes it from borehole 4 but leaves BoreholeId at 4.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The old borehole, or null, is stored as the original value only while tracking
                // is on.
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // Unlike the plain integer values below, this setter gets ResetBorehole, so a new key
            // can break a link to a borehole with another Id.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: with borehole 6 linked, setting BoreholeId to 8 clears Borehole, and the
            // fixup takes the entity out of borehole 6's Synthetics.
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
        public int? ColorIndexInternal
        {
            get { return GetPropertyValue("ColorIndexInternal", PocoInstance.ColorIndexInternal); }
            // ColorIndexInternal, NameId, OwningAuthorId and VisibilityInternal use the
            // non-reference validator with no reset callback, so nothing here ties them to a
            // navigation property.
            set { ValidateIntNonReferenceIdProperty("ColorIndexInternal", ColorIndexInternal, value, PocoInstance.ColorIndexInternal, p => PocoInstance.ColorIndexInternal = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int NameId
        {
            get { return GetPropertyValue("NameId", PocoInstance.NameId); }
            set { ValidateIntNonReferenceIdProperty("NameId", NameId, value, PocoInstance.NameId, p => PocoInstance.NameId = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        [DataMember]
        public int? VisibilityInternal
        {
            get { return GetPropertyValue("VisibilityInternal", PocoInstance.VisibilityInternal); }
            set { ValidateIntNonReferenceIdProperty("VisibilityInternal", VisibilityInternal, value, PocoInstance.VisibilityInternal, p => PocoInstance.VisibilityInternal = p); }
        }

        /// <summary>
        /// A null list gives an empty collection; otherwise there is one deleted entity per id,
        /// repeats included.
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

        internal static Synthetic CreateEntityAsDeleted(int id)
        {
            // The public constructor runs before Id is assigned, so the entity is built as Added
            // and then switched by MarkAsDeleted.
            var entity = new Synthetic { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
