/*
 * Wraps a stored POCO record tying a borehole to an optional well location id, keeping the
 * Borehole reference, the POCO reference and BoreholeId in agreement. The Borehole getter wraps
 * the POCO's borehole once and caches it. The setter writes the POCO and then FixupBorehole moves
 * this entity into the new borehole's BoreholeTexas collection and copies the Id. A BoreholeId
 * change that no longer matches the loaded borehole clears it through ResetBorehole.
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
    /// The borehole texas entity over the stored BoreholeTexas, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class BoreholeTexas : CallemexEntity
    {
        /// <summary>
        /// Every getter reads this record and every setter writes to it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.BoreholeTexas PocoInstance;

        public BoreholeTexas()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// An existing record is wrapped as Unchanged with no CRUD option; new entities come from
        /// the public constructor as Added.
        /// </summary>
        internal BoreholeTexas(GARRALIN.Kingdom.POCO.BoreholeTexas poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeTexas();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts turn a query or expression over another type into null, which is what
            // SelectedKingdomQueryable then receives.
            return new SelectedKingdomQueryable<BoreholeTexas, GARRALIN.Kingdom.POCO.BoreholeTexas, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeTexas>, originalExpression as Expression<Func<BoreholeTexas, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BoreholeTexas, GARRALIN.Kingdom.POCO.BoreholeTexas, TEntity>(kingdomQueryable as IKingdomQueryable<BoreholeTexas>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "BoreholeTexasSet"; }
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
                // The POCO is consulted only while the cache is empty, so the first wrapped object
                // is reused afterwards.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading Borehole first fills the cache so previousValue is correct; assigning
                // null always goes through, even when nothing is set.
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

            if (previousValue != null)
            {
                // The old borehole drops this entity before the new one gains it, which keeps it
                // out of two collections at once.
                previousValue.BoreholeTexas.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.BoreholeTexas.Contains(this))
                {
                    Borehole.BoreholeTexas.Add(this);
                }

                // Routed through the BoreholeId setter, where the matching Id keeps the reference.
                // Clearing Borehole skips this and keeps the last BoreholeId.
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
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: a loaded borehole with Id 12 and a new BoreholeId of 13 clears Borehole; 12
            // keeps it. Nothing happens while deserializing.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        [DataMember]
        public int? WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            // A nullable plain value; its check has no reference to reset.
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list returns empty; duplicate ids each produce a separate entity.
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

        internal static BoreholeTexas CreateEntityAsDeleted(int id)
        {
            // Starts Added with a new POCO, gets the Id, then MarkAsDeleted moves it to the
            // deleted state.
            var entity = new BoreholeTexas { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
