/*
 * Wraps a stored imported cumulative production record as a change-tracked entity that also
 * implements IProduction, linking it to a borehole, a formation and a producing reservoir. Each
 * reference has a lazily materialized navigation property and an Id property. Setting the
 * navigation runs a Fixup that, unless deserializing, moves this entity between the related
 * ProductionImportedCumulatives collections, copies the Id and records the old reference. Setting
 * an Id hands a Reset callback to the base check, and that callback clears a loaded reference
 * whose Id differs. Static helpers build delete markers from bare ids.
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
    /// The production imported cumulative entity over the stored ProductionImportedCumulative, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProductionImportedCumulative : CallemexEntity, IProduction
    {
        /// <summary>
        /// Backing stored record that every property below reads and writes, exposed to the base
        /// class through ICallemexPocoEntity.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ProductionImportedCumulative PocoInstance;

        /// <summary>
        /// Starts a new record in the Added state with a pending Create.
        /// </summary>
        public ProductionImportedCumulative()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing record as Unchanged, so only later edits are tracked as changes.
        /// </summary>
        internal ProductionImportedCumulative(GARRALIN.Kingdom.POCO.ProductionImportedCumulative poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionImportedCumulative();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null when the requested types are not this entity, and the null is
        /// passed to the selected query unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionImportedCumulative, GARRALIN.Kingdom.POCO.ProductionImportedCumulative, TResult>(kingdomQueryable as IKingdomQueryable<ProductionImportedCumulative>, originalExpression as Expression<Func<ProductionImportedCumulative, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload, with no projection, so null is passed as the
        /// expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionImportedCumulative, GARRALIN.Kingdom.POCO.ProductionImportedCumulative, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionImportedCumulative>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ProductionImportedCumulativeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper, filled on the first read from the stored record or by the setter.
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
                // Reading Borehole in the condition materializes the stored reference first, so
                // previousValue holds it. Assigning null always proceeds, even when the value is
                // already null.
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

        /// <summary>
        /// Moves this entity from the old borehole's ProductionImportedCumulatives to the new
        /// one's, with Contains avoiding a second entry. It then copies the Id and records the old
        /// reference when tracking is on.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionImportedCumulatives.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.ProductionImportedCumulatives.Contains(this))
                {
                    Borehole.ProductionImportedCumulatives.Add(this);
                }

                // The Id setter's callback sees matching Ids, for example 7 against 7, and keeps
                // Borehole, so there is no loop back into this setter.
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

        /// <summary>
        /// Reset callback: with Borehole.Id at 7 and BoreholeId set to 2, Borehole becomes null,
        /// and that fixup removes this entity from borehole 7's collection.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private FormationName _formationName;

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }

                return _formationName;
            }
            set
            {
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        /// <summary>
        /// Same bookkeeping as Borehole, applied to FormationName.ProductionImportedCumulatives.
        /// </summary>
        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionImportedCumulatives.Remove(this);
            }

            if (FormationName != null)
            {
                if (!FormationName.ProductionImportedCumulatives.Contains(this))
                {
                    FormationName.ProductionImportedCumulatives.Add(this);
                }

                FormationNameId = FormationName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationName", previousValue);
            }
        }

        /// <summary>
        /// Non-nullable here, so it goes through the int check, and clearing FormationName leaves
        /// the last Id in place.
        /// </summary>
        [DataMember]
        public int FormationNameId
        {
            get { return GetPropertyValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        /// <summary>
        /// Clears a loaded formation whose Id differs from the new int value; an unloaded formation
        /// is untouched.
        /// </summary>
        private void ResetFormationName(int newValue)
        {
            if (!IsDeserializing && FormationName != null && FormationName.Id != newValue)
            {
                FormationName = null;
            }
        }

        private ProducingReservoir _producingReservoir;

        [DataMember]
        public ProducingReservoir ProducingReservoir
        {
            get
            {
                if (_producingReservoir == null && PocoInstance.ProducingReservoir != null)
                {
                    _producingReservoir = PocoInstance.ProducingReservoir.GetOrCreateEntity<ProducingReservoir>();
                }

                return _producingReservoir;
            }
            set
            {
                if (!ReferenceEquals(ProducingReservoir, value) || value == null)
                {
                    var previousValue = _producingReservoir;
                    _producingReservoir = value;
                    PocoInstance.ProducingReservoir = value == null ? null : value.PocoInstance;
                    FixupProducingReservoir(previousValue);
                    OnNavigationPropertyChanged("ProducingReservoir");
                }
            }
        }

        /// <summary>
        /// Same bookkeeping as Borehole, applied to
        /// ProducingReservoir.ProductionImportedCumulatives.
        /// </summary>
        private void FixupProducingReservoir(ProducingReservoir previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionImportedCumulatives.Remove(this);
            }

            if (ProducingReservoir != null)
            {
                if (!ProducingReservoir.ProductionImportedCumulatives.Contains(this))
                {
                    ProducingReservoir.ProductionImportedCumulatives.Add(this);
                }

                ProducingReservoirId = ProducingReservoir.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingReservoir", previousValue);
            }
        }

        /// <summary>
        /// Nullable Id checked with ResetProducingReservoir as its callback.
        /// </summary>
        [DataMember]
        public int? ProducingReservoirId
        {
            get { return GetNullableIdValue("ProducingReservoirId", PocoInstance.ProducingReservoirId); }
            set { ValidateNullableIntReferenceIdProperty("ProducingReservoirId", ProducingReservoirId, value, PocoInstance.ProducingReservoirId, p => PocoInstance.ProducingReservoirId = p, resetReference: ResetProducingReservoir); }
        }

        /// <summary>
        /// A null new Id clears any loaded reservoir, since its Id cannot equal null.
        /// </summary>
        private void ResetProducingReservoir(int? newValue)
        {
            if (!IsDeserializing && ProducingReservoir != null && ProducingReservoir.Id != newValue)
            {
                ProducingReservoir = null;
            }
        }

        /// <summary>
        /// One delete marker per id. Null returns an empty collection, and a repeated id gives
        /// repeated markers.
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
        /// Built through the public constructor in the Added state, given the Id, then switched by
        /// MarkAsDeleted, which must run last.
        /// </summary>
        internal static ProductionImportedCumulative CreateEntityAsDeleted(int id)
        {
            var entity = new ProductionImportedCumulative { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
