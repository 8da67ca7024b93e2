/*
 * Wraps a POCO TestFormation in a change-tracked entity whose properties read and write straight
 * through to that POCO. The public constructor builds a fresh POCO in the Added state, while the
 * internal one adopts an existing POCO as Unchanged. Two child collections are built lazily from
 * the POCO's lists, and their handlers push later adds and removes back into the POCO, each
 * child's back-reference and the change tracker. The header reference and FormationTestHeaderId
 * are kept in step both ways: assigning the header copies its id, and assigning a different id
 * drops the loaded header.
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
    /// The test formation entity over the stored TestFormation, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestFormation : CallemexEntity
    {
        /// <summary>
        /// The wrapped data object that every property below reads or writes, so both constructors
        /// set it before anything else runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestFormation PocoInstance;

        /// <summary>
        /// Path for new records, also taken by CreateEntityAsDeleted: the entity starts in the
        /// Added state with the Create option.
        /// </summary>
        public TestFormation()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Adopts a POCO that already exists, so the entity starts Unchanged with no pending CRUD
        /// option.
        /// </summary>
        internal TestFormation(GARRALIN.Kingdom.POCO.TestFormation poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            // The POCO is created before BaseInitialize so the base receives a live object rather
            // than a null field.
            PocoInstance = new GARRALIN.Kingdom.POCO.TestFormation();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds the query wrapper for a projection; the as casts yield null instead of throwing
        /// when TEntity or the expression's type is not TestFormation, so callers must pass
        /// matching types.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestFormation, GARRALIN.Kingdom.POCO.TestFormation, TResult>(kingdomQueryable as IKingdomQueryable<TestFormation>, originalExpression as Expression<Func<TestFormation, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same wrapper with no projection, so null is passed where the expression would go.
            return new SelectedKingdomQueryable<TestFormation, GARRALIN.Kingdom.POCO.TestFormation, TEntity>(kingdomQueryable as IKingdomQueryable<TestFormation>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestFormationSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of entity wrappers over the POCO's TestMaterialsToSurfaces list; it stays null
        /// until the property is first read.
        /// </summary>
        private TrackableCollection<TestMaterialsToSurface> _testMaterialsToSurfaces;

        [DataMember]
        internal TrackableCollection<TestMaterialsToSurface> TestMaterialsToSurfaces
        {
            get
            {
                // The POCO items are wrapped one by one and only afterwards is the handler
                // attached; if it were attached first, each initial Add would run
                // FixupTestMaterialsToSurfaces and push the same POCO item back into the list
                // being enumerated.
                if (_testMaterialsToSurfaces == null)
                {
                    _testMaterialsToSurfaces = new TrackableCollection<TestMaterialsToSurface>();
                    foreach (var item in PocoInstance.TestMaterialsToSurfaces)
                    {
                        _testMaterialsToSurfaces.Add(item.GetOrCreateEntity<TestMaterialsToSurface>());
                    }

                    _testMaterialsToSurfaces.CollectionChanged += FixupTestMaterialsToSurfaces;
                }

                return _testMaterialsToSurfaces;
            }
        }

        /// <summary>
        /// Mirrors wrapper edits into the POCO list, the child's back-reference and the change
        /// tracker, but does nothing while deserializing. A replace carries both NewItems and
        /// OldItems, so both branches run for it.
        /// </summary>
        private void FixupTestMaterialsToSurfaces(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added child's POCO joins this POCO's list, its back-reference is pointed
                // here, and the tracker records the add under the "TestMaterialsToSurfaces" name.
                foreach (TestMaterialsToSurface item in e.NewItems)
                {
                    PocoInstance.TestMaterialsToSurfaces.Add(item.PocoInstance);
                    item.TestFormation = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestMaterialsToSurfaces");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestMaterialsToSurface item in e.OldItems)
                {
                    PocoInstance.TestMaterialsToSurfaces.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here, so a child
                    // already moved to another formation keeps its new parent.
                    if (ReferenceEquals(item.TestFormation, this))
                    {
                        item.TestFormation = null;
                    }

                    // The removal is recorded whether or not the back-reference was cleared.
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestMaterialsToSurfaces");
                }
            }
        }

        private TrackableCollection<TestPipeRecovery> _testPipeRecoveries;

        [DataMember]
        internal TrackableCollection<TestPipeRecovery> TestPipeRecoveries
        {
            get
            {
                // Same lazy build and handler order as TestMaterialsToSurfaces, over the POCO's
                // TestPipeRecoveries list.
                if (_testPipeRecoveries == null)
                {
                    _testPipeRecoveries = new TrackableCollection<TestPipeRecovery>();
                    foreach (var item in PocoInstance.TestPipeRecoveries)
                    {
                        _testPipeRecoveries.Add(item.GetOrCreateEntity<TestPipeRecovery>());
                    }

                    _testPipeRecoveries.CollectionChanged += FixupTestPipeRecoveries;
                }

                return _testPipeRecoveries;
            }
        }

        /// <summary>
        /// Mirrors TestPipeRecoveries edits the same way as FixupTestMaterialsToSurfaces, recording
        /// them under the "TestPipeRecoveries" name.
        /// </summary>
        private void FixupTestPipeRecoveries(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestPipeRecovery item in e.NewItems)
                {
                    PocoInstance.TestPipeRecoveries.Add(item.PocoInstance);
                    item.TestFormation = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestPipeRecoveries");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestPipeRecovery item in e.OldItems)
                {
                    PocoInstance.TestPipeRecoveries.Remove(item.PocoInstance);
                    // Only a back-reference that still points here is cleared.
                    if (ReferenceEquals(item.TestFormation, this))
                    {
                        item.TestFormation = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestPipeRecoveries");
                }
            }
        }

        [DataMember]
        public double? EndDepth
        {
            // Reads pass the property name and the POCO value to GetPropertyValue; writes pass the
            // validator the name, the current value, the new value, the stored value and a lambda,
            // which is the only code here that writes PocoInstance.EndDepth. The other double?
            // properties follow the same pattern.
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        [DataMember]
        public double? FinalFlowingPressure
        {
            get { return GetPropertyValue("FinalFlowingPressure", PocoInstance.FinalFlowingPressure); }
            set { ValidateNullableDoubleProperty(false, "FinalFlowingPressure", FinalFlowingPressure, value, PocoInstance.FinalFlowingPressure, p => PocoInstance.FinalFlowingPressure = p); }
        }

        [DataMember]
        public double? FinalHydrostaticPressure
        {
            get { return GetPropertyValue("FinalHydrostaticPressure", PocoInstance.FinalHydrostaticPressure); }
            set { ValidateNullableDoubleProperty(false, "FinalHydrostaticPressure", FinalHydrostaticPressure, value, PocoInstance.FinalHydrostaticPressure, p => PocoInstance.FinalHydrostaticPressure = p); }
        }

        [DataMember]
        public double? FinalShutInPressure
        {
            get { return GetPropertyValue("FinalShutInPressure", PocoInstance.FinalShutInPressure); }
            set { ValidateNullableDoubleProperty(false, "FinalShutInPressure", FinalShutInPressure, value, PocoInstance.FinalShutInPressure, p => PocoInstance.FinalShutInPressure = p); }
        }

        /// <summary>
        /// Cached wrapper for the POCO's header reference.
        /// </summary>
        private FormationTestHeader _formationTestHeader;

        [DataMember]
        public FormationTestHeader FormationTestHeader
        {
            get
            {
                // Wraps the POCO header on first read; when the POCO has no header, the result
                // stays null.
                if (_formationTestHeader == null && PocoInstance.FormationTestHeader != null)
                {
                    _formationTestHeader = PocoInstance.FormationTestHeader.GetOrCreateEntity<FormationTestHeader>();
                }

                return _formationTestHeader;
            }
            set
            {
                // Runs on any change of reference and also whenever null is assigned, even if the
                // header is already null. The comparison goes through the getter, which may fill
                // the cache first, so previousValue holds the loaded header rather than an
                // unloaded null.
                if (!ReferenceEquals(FormationTestHeader, value) || value == null)
                {
                    var previousValue = _formationTestHeader;
                    _formationTestHeader = value;
                    // The POCO reference is updated before the fixup so the wrapper and the POCO
                    // agree when the id is copied.
                    PocoInstance.FormationTestHeader = value == null ? null : value.PocoInstance;
                    FixupFormationTestHeader(previousValue);
                    OnNavigationPropertyChanged("FormationTestHeader");
                }
            }
        }

        /// <summary>
        /// Copies the new header's id and records the old header as the original value; assigning
        /// null leaves FormationTestHeaderId at its last value. Example: moving from header Id 7 to
        /// header Id 9 sets the id to 9, and if ResetFormationTestHeader(9) is then invoked it
        /// finds Id 9 and keeps the header, so the two setters do not loop.
        /// </summary>
        private void FixupFormationTestHeader(FormationTestHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (FormationTestHeader != null)
            {

                FormationTestHeaderId = FormationTestHeader.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationTestHeader", previousValue);
            }
        }

        [DataMember]
        public int FormationTestHeaderId
        {
            get { return GetPropertyValue("FormationTestHeaderId", PocoInstance.FormationTestHeaderId); }
            // The id setter is handed ResetFormationTestHeader as resetReference, so a loaded
            // header that no longer matches the id can be dropped.
            set { ValidateIntReferenceIdProperty("FormationTestHeaderId", FormationTestHeaderId, value, PocoInstance.FormationTestHeaderId, p => PocoInstance.FormationTestHeaderId = p, resetReference: ResetFormationTestHeader); }
        }

        /// <summary>
        /// Clears the header only outside deserialization and only when a loaded header's Id
        /// differs; for example, header Id 7 with newValue 12 sets FormationTestHeader to null, and
        /// that fixup leaves the id alone.
        /// </summary>
        private void ResetFormationTestHeader(int newValue)
        {
            if (!IsDeserializing && FormationTestHeader != null && FormationTestHeader.Id != newValue)
            {
                FormationTestHeader = null;
            }
        }

        [DataMember]
        public double? InitialFlowingPressure
        {
            get { return GetPropertyValue("InitialFlowingPressure", PocoInstance.InitialFlowingPressure); }
            set { ValidateNullableDoubleProperty(false, "InitialFlowingPressure", InitialFlowingPressure, value, PocoInstance.InitialFlowingPressure, p => PocoInstance.InitialFlowingPressure = p); }
        }

        [DataMember]
        public double? InitialHydrostaticPressure
        {
            get { return GetPropertyValue("InitialHydrostaticPressure", PocoInstance.InitialHydrostaticPressure); }
            set { ValidateNullableDoubleProperty(false, "InitialHydrostaticPressure", InitialHydrostaticPressure, value, PocoInstance.InitialHydrostaticPressure, p => PocoInstance.InitialHydrostaticPressure = p); }
        }

        [DataMember]
        public double? InitialShutInPressure
        {
            get { return GetPropertyValue("InitialShutInPressure", PocoInstance.InitialShutInPressure); }
            set { ValidateNullableDoubleProperty(false, "InitialShutInPressure", InitialShutInPressure, value, PocoInstance.InitialShutInPressure, p => PocoInstance.InitialShutInPressure = p); }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        /// <summary>
        /// Turns ids into deleted stubs: null gives an empty collection, and duplicates give
        /// separate entities, so [4, 4] yields two entities with Id 4.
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
        /// Goes through the public constructor, so a fresh POCO in the Added state is made before
        /// the Id is set and MarkAsDeleted is called.
        /// </summary>
        internal static TestFormation CreateEntityAsDeleted(int id)
        {
            var entity = new TestFormation { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
