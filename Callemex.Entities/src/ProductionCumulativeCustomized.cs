/*
 * Wraps a stored GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized record in a serializable
 * entity and keeps its five references (Borehole, FormationName, ProducingReservoir,
 * ProductionCumulativeActivityType, Source) in step with their id properties. Each reference
 * getter lazily turns the POCO's linked record into an entity and caches it. Each reference setter
 * writes both the cache and the POCO; a Fixup method then moves this entity between inverse
 * collections, copies the target's Id into the matching id property and records the old reference
 * for change tracking. In the other direction, each id setter passes a Reset callback that drops
 * the cached reference when it points at a different Id. The constructors choose the starting
 * state: new records begin as Added, wrapped existing ones as Unchanged.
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
    /// The production cumulative customized entity over the stored ProductionCumulativeCustomized, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProductionCumulativeCustomized : CallemexEntity, IProduction
    {
        /// <summary>
        /// The stored record that every property reads from and writes to; both constructors assign
        /// it before BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized PocoInstance;

        /// <summary>
        /// Creates a brand-new record; CreateEntityAsDeleted also goes through here, so even a
        /// deletion stub gets a fresh POCO before it is marked deleted.
        /// </summary>
        public ProductionCumulativeCustomized()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, so it starts Unchanged with no pending create
        /// operation.
        /// </summary>
        internal ProductionCumulativeCustomized(GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds the projected query wrapper for this entity type. The as casts yield null when
        /// the given queryable or expression is not typed on ProductionCumulativeCustomized, and
        /// that null is passed on as it is.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionCumulativeCustomized, GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized, TResult>(kingdomQueryable as IKingdomQueryable<ProductionCumulativeCustomized>, originalExpression as Expression<Func<ProductionCumulativeCustomized, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same wrapper without a projection, so null is passed in place of the selector
        /// expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionCumulativeCustomized, GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionCumulativeCustomized>, null, currentAuthorId);
        }

        /// <summary>
        /// Hands the stored record to the base class under its common POCO interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ProductionCumulativeCustomizedSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the entity that wraps PocoInstance.Borehole, filled on first read by the getter
        /// and replaced by the setter.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Wraps only when nothing is cached yet; after that the cached entity is returned
                // without consulting the POCO again.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Runs when the new value is a different object, and also whenever null is
                // assigned even if the reference is already null, so clearing always goes through
                // FixupBorehole and the change notification. Reading Borehole here may itself fill
                // the cache from the POCO first.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    // Taken from the field rather than the getter, because the comparison above
                    // has already filled the cache if the POCO held a reference.
                    var previousValue = _borehole;
                    _borehole = value;
                    // Keeps the POCO's link in step with the cache; assigning null clears it there
                    // as well.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    // Fixup runs after both the cache and the POCO are updated, so inside it
                    // Borehole already returns the new value.
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Keeps both sides consistent: this entity leaves
        /// previousValue.ProductionCumulativeCustomizeds, joins the new borehole's collection,
        /// takes its Id into BoreholeId and the old reference is recorded. For example, moving from
        /// a borehole with Id 3 to one with Id 8 removes this entity from the first collection,
        /// adds it to the second and sets BoreholeId to 8.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            // While the graph is being deserialized, collections and ids come from the serialized
            // data, so no linking or change recording is done.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionCumulativeCustomizeds.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check stops the entity from appearing twice when the collection
                // already holds it.
                if (!Borehole.ProductionCumulativeCustomizeds.Contains(this))
                {
                    Borehole.ProductionCumulativeCustomizeds.Add(this);
                }

                // Skipped when Borehole is null, so clearing the reference leaves BoreholeId at
                // its last value.
                BoreholeId = Borehole.Id;
            }

            // The previous reference is recorded as the original value only while change tracking
            // is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // ResetBorehole is handed to the base check as the callback for dropping a reference
            // whose Id no longer matches.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Clears the reference only when it points at a different Id. If called after
        /// FixupBorehole copies Borehole.Id into BoreholeId, the ids match and the link stays;
        /// setting BoreholeId to 12 while Borehole has Id 5 sets Borehole to null, which removes
        /// this entity from that borehole's collection.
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
                    // The POCO link is assigned through an explicit cast of value.PocoInstance to
                    // the POCO FormationName type.
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        /// <summary>
        /// Same linking as FixupBorehole, against FormationName.ProductionCumulativeCustomizeds and
        /// the nullable FormationNameId.
        /// </summary>
        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionCumulativeCustomizeds.Remove(this);
            }

            if (FormationName != null)
            {
                if (!FormationName.ProductionCumulativeCustomizeds.Contains(this))
                {
                    FormationName.ProductionCumulativeCustomizeds.Add(this);
                }

                FormationNameId = FormationName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationName", previousValue);
            }
        }

        /// <summary>
        /// Nullable, so a record can exist with no formation; the getter reads through
        /// GetNullableIdValue rather than GetPropertyValue.
        /// </summary>
        [DataMember]
        public int? FormationNameId
        {
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateNullableIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        /// <summary>
        /// Compares an int Id with an int? value, so a null newValue never equals the Id and clears
        /// any current reference; for example, setting FormationNameId to null while FormationName
        /// has Id 7 sets FormationName to null.
        /// </summary>
        private void ResetFormationName(int? newValue)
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
        /// Same linking for ProducingReservoir, its inverse collection and ProducingReservoirId.
        /// </summary>
        private void FixupProducingReservoir(ProducingReservoir previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionCumulativeCustomizeds.Remove(this);
            }

            if (ProducingReservoir != null)
            {
                if (!ProducingReservoir.ProductionCumulativeCustomizeds.Contains(this))
                {
                    ProducingReservoir.ProductionCumulativeCustomizeds.Add(this);
                }

                ProducingReservoirId = ProducingReservoir.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingReservoir", previousValue);
            }
        }

        [DataMember]
        public int? ProducingReservoirId
        {
            get { return GetNullableIdValue("ProducingReservoirId", PocoInstance.ProducingReservoirId); }
            set { ValidateNullableIntReferenceIdProperty("ProducingReservoirId", ProducingReservoirId, value, PocoInstance.ProducingReservoirId, p => PocoInstance.ProducingReservoirId = p, resetReference: ResetProducingReservoir); }
        }

        /// <summary>
        /// As in ResetFormationName, a null newValue clears any current reservoir.
        /// </summary>
        private void ResetProducingReservoir(int? newValue)
        {
            if (!IsDeserializing && ProducingReservoir != null && ProducingReservoir.Id != newValue)
            {
                ProducingReservoir = null;
            }
        }

        private ProductionCumulativeActivityType _productionCumulativeActivityType;

        [DataMember]
        public ProductionCumulativeActivityType ProductionCumulativeActivityType
        {
            get
            {
                if (_productionCumulativeActivityType == null && PocoInstance.ProductionCumulativeActivityType != null)
                {
                    _productionCumulativeActivityType = PocoInstance.ProductionCumulativeActivityType.GetOrCreateEntity<ProductionCumulativeActivityType>();
                }

                return _productionCumulativeActivityType;
            }
            set
            {
                if (!ReferenceEquals(ProductionCumulativeActivityType, value) || value == null)
                {
                    var previousValue = _productionCumulativeActivityType;
                    _productionCumulativeActivityType = value;
                    PocoInstance.ProductionCumulativeActivityType = value == null ? null : (GARRALIN.Kingdom.POCO.ProductionCumulativeActivityType)value.PocoInstance;
                    FixupProductionCumulativeActivityType(previousValue);
                    OnNavigationPropertyChanged("ProductionCumulativeActivityType");
                }
            }
        }

        /// <summary>
        /// Same linking for the activity type; its id is a non-nullable int like BoreholeId.
        /// </summary>
        private void FixupProductionCumulativeActivityType(ProductionCumulativeActivityType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionCumulativeCustomizeds.Remove(this);
            }

            if (ProductionCumulativeActivityType != null)
            {
                if (!ProductionCumulativeActivityType.ProductionCumulativeCustomizeds.Contains(this))
                {
                    ProductionCumulativeActivityType.ProductionCumulativeCustomizeds.Add(this);
                }

                ProductionCumulativeActivityTypeId = ProductionCumulativeActivityType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProductionCumulativeActivityType", previousValue);
            }
        }

        [DataMember]
        public int ProductionCumulativeActivityTypeId
        {
            get { return GetPropertyValue("ProductionCumulativeActivityTypeId", PocoInstance.ProductionCumulativeActivityTypeId); }
            set { ValidateIntReferenceIdProperty("ProductionCumulativeActivityTypeId", ProductionCumulativeActivityTypeId, value, PocoInstance.ProductionCumulativeActivityTypeId, p => PocoInstance.ProductionCumulativeActivityTypeId = p, resetReference: ResetProductionCumulativeActivityType); }
        }

        private void ResetProductionCumulativeActivityType(int newValue)
        {
            if (!IsDeserializing && ProductionCumulativeActivityType != null && ProductionCumulativeActivityType.Id != newValue)
            {
                ProductionCumulativeActivityType = null;
            }
        }

        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                if (!ReferenceEquals(Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }

        /// <summary>
        /// Source has no inverse collection here, so only SourceId and the recorded original value
        /// are updated.
        /// </summary>
        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Source != null)
            {

                SourceId = Source.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Source", previousValue);
            }
        }

        [DataMember]
        public int? SourceId
        {
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        /// <summary>
        /// Same clearing rule as the other nullable ids, null included.
        /// </summary>
        private void ResetSource(int? newValue)
        {
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        /// <summary>
        /// Builds deletion stubs from ids: a null list gives an empty collection, and each id,
        /// duplicates included, gives its own entity, so ids 4, 9 and 4 give three entities.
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
        /// Goes through the public constructor, so the entity starts Added with a new POCO, gets
        /// its Id from the initializer, and only then is switched to deleted by MarkAsDeleted.
        /// </summary>
        internal static ProductionCumulativeCustomized CreateEntityAsDeleted(int id)
        {
            var entity = new ProductionCumulativeCustomized { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
