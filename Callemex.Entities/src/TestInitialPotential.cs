/*
 * Wraps a POCO TestInitialPotential in a change-tracked entity whose properties read and write
 * through to it. New instances start with a fresh POCO in the Added state, while wrapped ones
 * start Unchanged. A lazily built treatment collection mirrors later edits into the POCO list,
 * each treatment's back-reference and the change tracker. ProductionTestHeader and ProductionType
 * are each paired with an id property: assigning the reference copies its id, and assigning a
 * different id drops the loaded reference. BoreholeId is a plain id with no reference tied to it.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The test initial potential entity over the stored TestInitialPotential, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestInitialPotential : CallemexEntity
    {
        /// <summary>
        /// The wrapped data object behind every property; both constructors set it before anything
        /// reads it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestInitialPotential PocoInstance;

        public TestInitialPotential()
        {
            // Path for new records, also taken by CreateEntityAsDeleted: the entity starts Added
            // with the Create option.
            InitializeNewEntity();
        }

        internal TestInitialPotential(GARRALIN.Kingdom.POCO.TestInitialPotential poco)
        {
            // Adopts an existing POCO in the Unchanged state with no CRUD option.
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestInitialPotential();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts yield null rather than throwing when the type arguments are not
            // TestInitialPotential, so the wrapper is only usable with matching types; the other
            // overload passes null for the projection.
            return new SelectedKingdomQueryable<TestInitialPotential, GARRALIN.Kingdom.POCO.TestInitialPotential, TResult>(kingdomQueryable as IKingdomQueryable<TestInitialPotential>, originalExpression as Expression<Func<TestInitialPotential, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestInitialPotential, GARRALIN.Kingdom.POCO.TestInitialPotential, TEntity>(kingdomQueryable as IKingdomQueryable<TestInitialPotential>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestInitialPotentialSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of wrappers over the POCO's treatment list, null until first read.
        /// </summary>
        private TrackableCollection<TestInitialPotentialTreatment> _testInitialPotentialTreatments;

        [DataMember]
        internal TrackableCollection<TestInitialPotentialTreatment> TestInitialPotentialTreatments
        {
            get
            {
                // The handler is attached only after the initial wrapping loop; attached earlier,
                // each initial Add would push the same POCO item back into the list being
                // enumerated.
                if (_testInitialPotentialTreatments == null)
                {
                    _testInitialPotentialTreatments = new TrackableCollection<TestInitialPotentialTreatment>();
                    foreach (var item in PocoInstance.TestInitialPotentialTreatments)
                    {
                        _testInitialPotentialTreatments.Add(item.GetOrCreateEntity<TestInitialPotentialTreatment>());
                    }

                    _testInitialPotentialTreatments.CollectionChanged += FixupTestInitialPotentialTreatments;
                }

                return _testInitialPotentialTreatments;
            }
        }

        /// <summary>
        /// Mirrors edits into the POCO list, the treatment's back-reference and the tracker under
        /// the "TestInitialPotentialTreatments" name, doing nothing while deserializing. A replace
        /// runs both branches.
        /// </summary>
        private void FixupTestInitialPotentialTreatments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestInitialPotentialTreatment item in e.NewItems)
                {
                    PocoInstance.TestInitialPotentialTreatments.Add(item.PocoInstance);
                    item.TestInitialPotential = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestInitialPotentialTreatments");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestInitialPotentialTreatment item in e.OldItems)
                {
                    PocoInstance.TestInitialPotentialTreatments.Remove(item.PocoInstance);
                    // Only a back-reference that still points here is cleared, so a treatment
                    // already moved elsewhere keeps its new parent.
                    if (ReferenceEquals(item.TestInitialPotential, this))
                    {
                        item.TestInitialPotential = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestInitialPotentialTreatments");
                }
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // Goes through ValidateIntNonReferenceIdProperty with no reset delegate, since no
            // navigation property in this class is tied to this id.
            set { ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p); }
        }

        [DataMember]
        public double? BottomHolePressure
        {
            get { return GetPropertyValue("BottomHolePressure", PocoInstance.BottomHolePressure); }
            // Same read and write pattern as every double? property: the lambda is the only code
            // here that writes the POCO field.
            set { ValidateNullableDoubleProperty(false, "BottomHolePressure", BottomHolePressure, value, PocoInstance.BottomHolePressure, p => PocoInstance.BottomHolePressure = p); }
        }

        [DataMember]
        public double? FlowingTubingPressure
        {
            get { return GetPropertyValue("FlowingTubingPressure", PocoInstance.FlowingTubingPressure); }
            set { ValidateNullableDoubleProperty(false, "FlowingTubingPressure", FlowingTubingPressure, value, PocoInstance.FlowingTubingPressure, p => PocoInstance.FlowingTubingPressure = p); }
        }

        private ProductionTestHeader _productionTestHeader;

        [DataMember]
        public ProductionTestHeader ProductionTestHeader
        {
            get
            {
                // Wraps the POCO header on first read; with no POCO header the result stays null.
                if (_productionTestHeader == null && PocoInstance.ProductionTestHeader != null)
                {
                    _productionTestHeader = PocoInstance.ProductionTestHeader.GetOrCreateEntity<ProductionTestHeader>();
                }

                return _productionTestHeader;
            }
            set
            {
                // Runs on any reference change and on every null assignment, even when already
                // null. The getter call may load the cache first, so previousValue is the loaded
                // header.
                if (!ReferenceEquals(ProductionTestHeader, value) || value == null)
                {
                    var previousValue = _productionTestHeader;
                    _productionTestHeader = value;
                    PocoInstance.ProductionTestHeader = value == null ? null : value.PocoInstance;
                    FixupProductionTestHeader(previousValue);
                    OnNavigationPropertyChanged("ProductionTestHeader");
                }
            }
        }

        /// <summary>
        /// Copies the new header's id and records the old header; assigning null leaves
        /// ProductionTestHeaderId unchanged. Because the copied id equals the header's Id,
        /// ResetProductionTestHeader keeps the header, so the setters do not loop.
        /// </summary>
        private void FixupProductionTestHeader(ProductionTestHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ProductionTestHeader != null)
            {

                ProductionTestHeaderId = ProductionTestHeader.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProductionTestHeader", previousValue);
            }
        }

        [DataMember]
        public int ProductionTestHeaderId
        {
            get { return GetPropertyValue("ProductionTestHeaderId", PocoInstance.ProductionTestHeaderId); }
            set { ValidateIntReferenceIdProperty("ProductionTestHeaderId", ProductionTestHeaderId, value, PocoInstance.ProductionTestHeaderId, p => PocoInstance.ProductionTestHeaderId = p, resetReference: ResetProductionTestHeader); }
        }

        /// <summary>
        /// Drops a loaded header only when its Id differs; for example, header Id 5 with newValue 8
        /// nulls the reference, and that fixup leaves the id alone.
        /// </summary>
        private void ResetProductionTestHeader(int newValue)
        {
            if (!IsDeserializing && ProductionTestHeader != null && ProductionTestHeader.Id != newValue)
            {
                ProductionTestHeader = null;
            }
        }

        /// <summary>
        /// Cached wrapper for the POCO's ProductionType reference, filled on first read.
        /// </summary>
        private ProductionType _productionType;

        [DataMember]
        public ProductionType ProductionType
        {
            get
            {
                if (_productionType == null && PocoInstance.ProductionType != null)
                {
                    _productionType = PocoInstance.ProductionType.GetOrCreateEntity<ProductionType>();
                }

                return _productionType;
            }
            set
            {
                if (!ReferenceEquals(ProductionType, value) || value == null)
                {
                    var previousValue = _productionType;
                    _productionType = value;
                    // The explicit cast throws InvalidCastException if the entity's PocoInstance
                    // is not a POCO ProductionType at run time.
                    PocoInstance.ProductionType = value == null ? null : (GARRALIN.Kingdom.POCO.ProductionType)value.PocoInstance;
                    FixupProductionType(previousValue);
                    OnNavigationPropertyChanged("ProductionType");
                }
            }
        }

        /// <summary>
        /// Copies the type's Id into the nullable ProductionTypeId; assigning a null type leaves
        /// the id at its last value, not null.
        /// </summary>
        private void FixupProductionType(ProductionType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ProductionType != null)
            {

                ProductionTypeId = ProductionType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProductionType", previousValue);
            }
        }

        [DataMember]
        public int? ProductionTypeId
        {
            // Nullable id read through GetNullableIdValue, with ResetProductionType handed over as
            // resetReference.
            get { return GetNullableIdValue("ProductionTypeId", PocoInstance.ProductionTypeId); }
            set { ValidateNullableIntReferenceIdProperty("ProductionTypeId", ProductionTypeId, value, PocoInstance.ProductionTypeId, p => PocoInstance.ProductionTypeId = p, resetReference: ResetProductionType); }
        }

        /// <summary>
        /// Id is compared with a nullable value, so a null newValue always differs from a loaded
        /// type: a type with Id 3 and newValue null gives 3 != null, which clears ProductionType.
        /// </summary>
        private void ResetProductionType(int? newValue)
        {
            if (!IsDeserializing && ProductionType != null && ProductionType.Id != newValue)
            {
                ProductionType = null;
            }
        }

        /// <summary>
        /// Null ids give an empty collection; each id, including repeats, becomes its own deleted
        /// entity.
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
        /// A fresh Added POCO is built by the public constructor, then the Id is set and the entity
        /// is marked deleted.
        /// </summary>
        internal static TestInitialPotential CreateEntityAsDeleted(int id)
        {
            var entity = new TestInitialPotential { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
