/*
 * Wraps a stored test-production POCO in a tracked entity and keeps the two in step. The public
 * constructor creates a fresh POCO marked as added, while the internal one wraps a loaded POCO as
 * unchanged. Scalar properties read from the wrapped POCO and write through base validators, each
 * given a lambda that stores into the POCO field. Two child collections are built lazily from the
 * POCO and mirror later adds and removes back into it. Two single references keep their id
 * properties in step both ways: assigning a reference writes its id, and setting a mismatching id
 * clears the reference.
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
    /// The test production entity over the stored TestProduction, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestProduction : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps. Every getter and setter reads or writes it, so both
        /// constructors set it before the base is initialised.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestProduction PocoInstance;

        /// <summary>
        /// Creates a new record. The fresh POCO is handed to the base as Added with the Create
        /// option.
        /// </summary>
        public TestProduction()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a POCO that has already been loaded. It starts in the Unchanged state with no CRUD
        /// option.
        /// </summary>
        internal TestProduction(GARRALIN.Kingdom.POCO.TestProduction poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestProduction();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts yield null when the queryable or expression is not typed for
        /// TestProduction, and that null is passed on to the query unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestProduction, GARRALIN.Kingdom.POCO.TestProduction, TResult>(kingdomQueryable as IKingdomQueryable<TestProduction>, originalExpression as Expression<Func<TestProduction, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the overload above, but without a projection, so null is passed in place of the
        /// expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestProduction, GARRALIN.Kingdom.POCO.TestProduction, TEntity>(kingdomQueryable as IKingdomQueryable<TestProduction>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestProductionSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache for the wrapped child list. It stays null until the property is first read.
        /// </summary>
        private TrackableCollection<TestProductionPerforation> _testProductionPerforations;

        [DataMember]
        internal TrackableCollection<TestProductionPerforation> TestProductionPerforations
        {
            get
            {
                // The list is built on first read by wrapping each child POCO through
                // GetOrCreateEntity. The change handler is attached only after the loop, so
                // loading the existing children does not run the fixup and push each POCO into the
                // POCO list a second time.
                if (_testProductionPerforations == null)
                {
                    _testProductionPerforations = new TrackableCollection<TestProductionPerforation>();
                    foreach (var item in PocoInstance.TestProductionPerforations)
                    {
                        _testProductionPerforations.Add(item.GetOrCreateEntity<TestProductionPerforation>());
                    }

                    _testProductionPerforations.CollectionChanged += FixupTestProductionPerforations;
                }

                return _testProductionPerforations;
            }
        }

        /// <summary>
        /// Mirrors each change to the wrapper list into the POCO list and the child's
        /// back-reference, then informs the change tracker. Example: adding perforation P puts
        /// P.PocoInstance into the POCO list, sets P.TestProduction to this entity, and records the
        /// one-to-many add under TestProductionPerforations.
        /// </summary>
        private void FixupTestProductionPerforations(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the lists and back-references are restored from the stream,
            // so no mirroring or tracking is done.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestProductionPerforation item in e.NewItems)
                {
                    PocoInstance.TestProductionPerforations.Add(item.PocoInstance);
                    item.TestProduction = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestProductionPerforations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestProductionPerforation item in e.OldItems)
                {
                    PocoInstance.TestProductionPerforations.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here. A child that has
                    // already been assigned to another test production keeps its new parent.
                    if (ReferenceEquals(item.TestProduction, this))
                    {
                        item.TestProduction = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestProductionPerforations");
                }
            }
        }

        private TrackableCollection<TestProductionTreatment> _testProductionTreatments;

        [DataMember]
        internal TrackableCollection<TestProductionTreatment> TestProductionTreatments
        {
            get
            {
                if (_testProductionTreatments == null)
                {
                    _testProductionTreatments = new TrackableCollection<TestProductionTreatment>();
                    foreach (var item in PocoInstance.TestProductionTreatments)
                    {
                        _testProductionTreatments.Add(item.GetOrCreateEntity<TestProductionTreatment>());
                    }

                    _testProductionTreatments.CollectionChanged += FixupTestProductionTreatments;
                }

                return _testProductionTreatments;
            }
        }

        /// <summary>
        /// Same mirroring as FixupTestProductionPerforations, applied to treatment children and
        /// tracked under TestProductionTreatments.
        /// </summary>
        private void FixupTestProductionTreatments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestProductionTreatment item in e.NewItems)
                {
                    PocoInstance.TestProductionTreatments.Add(item.PocoInstance);
                    item.TestProduction = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestProductionTreatments");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestProductionTreatment item in e.OldItems)
                {
                    PocoInstance.TestProductionTreatments.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.TestProduction, this))
                    {
                        item.TestProduction = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestProductionTreatments");
                }
            }
        }

        /// <summary>
        /// Reads pass the property name and the POCO value to GetPropertyValue. Writes pass the
        /// validator the current value, the new value, the stored value and a lambda that stores
        /// into the POCO field.
        /// </summary>
        [DataMember]
        public double? BottomHolePressure
        {
            get { return GetPropertyValue("BottomHolePressure", PocoInstance.BottomHolePressure); }
            set { ValidateNullableDoubleProperty(false, "BottomHolePressure", BottomHolePressure, value, PocoInstance.BottomHolePressure, p => PocoInstance.BottomHolePressure = p); }
        }

        [DataMember]
        public double? FlowingTubingPressure
        {
            get { return GetPropertyValue("FlowingTubingPressure", PocoInstance.FlowingTubingPressure); }
            set { ValidateNullableDoubleProperty(false, "FlowingTubingPressure", FlowingTubingPressure, value, PocoInstance.FlowingTubingPressure, p => PocoInstance.FlowingTubingPressure = p); }
        }

        /// <summary>
        /// Cached header wrapper. It is filled lazily from the POCO's header on first read.
        /// </summary>
        private ProductionTestHeader _productionTestHeader;

        [DataMember]
        public ProductionTestHeader ProductionTestHeader
        {
            get
            {
                if (_productionTestHeader == null && PocoInstance.ProductionTestHeader != null)
                {
                    _productionTestHeader = PocoInstance.ProductionTestHeader.GetOrCreateEntity<ProductionTestHeader>();
                }

                return _productionTestHeader;
            }
            set
            {
                // The setter body runs when the reference changes and also whenever null is
                // assigned. So assigning null to an already-empty header still records the
                // original value and raises the change notification.
                if (!ReferenceEquals(ProductionTestHeader, value) || value == null)
                {
                    // Captured before the overwrite so the fixup can record the header that was
                    // replaced.
                    var previousValue = _productionTestHeader;
                    _productionTestHeader = value;
                    // The POCO link must change before the fixup reads the property. Otherwise,
                    // after a null assignment, the lazy getter would see a null cache and reload
                    // the old header from the still-set POCO link.
                    PocoInstance.ProductionTestHeader = value == null ? null : value.PocoInstance;
                    FixupProductionTestHeader(previousValue);
                    OnNavigationPropertyChanged("ProductionTestHeader");
                }
            }
        }

        /// <summary>
        /// Copies the header's Id into ProductionTestHeaderId and records the replaced header for
        /// the tracker. Trace: assigning a header with Id 5 sets the id to 5; the reset callback
        /// then sees matching ids and keeps the header. Assigning null leaves the id at its last
        /// value.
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
        /// Passed to the id validator as its reset callback. It drops the header when handed an id
        /// that differs from the header's. Example: with header Id 5 loaded, a new id of 9 sets the
        /// header to null, and the setter's fixup records header 5 as the original.
        /// </summary>
        private void ResetProductionTestHeader(int newValue)
        {
            if (!IsDeserializing && ProductionTestHeader != null && ProductionTestHeader.Id != newValue)
            {
                ProductionTestHeader = null;
            }
        }

        /// <summary>
        /// Uses the same lazy cache and the same null-always-runs setter as ProductionTestHeader,
        /// but pairs with a nullable id.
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
                    PocoInstance.ProductionType = value == null ? null : (GARRALIN.Kingdom.POCO.ProductionType)value.PocoInstance;
                    FixupProductionType(previousValue);
                    OnNavigationPropertyChanged("ProductionType");
                }
            }
        }

        /// <summary>
        /// Mirrors FixupProductionTestHeader: copies the type's Id into ProductionTypeId and
        /// records the replaced type. A null type leaves ProductionTypeId unchanged.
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

        /// <summary>
        /// Reads through GetNullableIdValue instead of GetPropertyValue. Its validator receives
        /// ResetProductionType, which keeps the navigation in step with the id.
        /// </summary>
        [DataMember]
        public int? ProductionTypeId
        {
            get { return GetNullableIdValue("ProductionTypeId", PocoInstance.ProductionTypeId); }
            set { ValidateNullableIntReferenceIdProperty("ProductionTypeId", ProductionTypeId, value, PocoInstance.ProductionTypeId, p => PocoInstance.ProductionTypeId = p, resetReference: ResetProductionType); }
        }

        private void ResetProductionType(int? newValue)
        {
            if (!IsDeserializing && ProductionType != null && ProductionType.Id != newValue)
            {
                ProductionType = null;
            }
        }

        /// <summary>
        /// A plain id with no navigation in this class, so it uses the non-reference validator and
        /// has no reset callback.
        /// </summary>
        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p); }
        }

        /// <summary>
        /// Builds one deleted entity per id, in list order. A null list gives an empty collection,
        /// and repeated ids are kept: [4, 4, 7] yields three entities with Ids 4, 4 and 7.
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

        internal static TestProduction CreateEntityAsDeleted(int id)
        {
            // Uses the public constructor, so the entity gets a fresh POCO and starts as Added
            // before being marked deleted. Only Id is set; every other field keeps the fresh
            // POCO's defaults.
            var entity = new TestProduction { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
