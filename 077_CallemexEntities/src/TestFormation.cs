namespace Callemex.Entities
{
    using System;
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
        internal GARRALIN.Kingdom.POCO.TestFormation PocoInstance;

        public TestFormation()
        {
            InitializeNewEntity();
        }

        internal TestFormation(GARRALIN.Kingdom.POCO.TestFormation poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestFormation();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestFormation, GARRALIN.Kingdom.POCO.TestFormation, TResult>(kingdomQueryable as IKingdomQueryable<TestFormation>, originalExpression as Expression<Func<TestFormation, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestFormation, GARRALIN.Kingdom.POCO.TestFormation, TEntity>(kingdomQueryable as IKingdomQueryable<TestFormation>, (Expression<Func<TestFormation, TEntity>>)null, currentAuthorId);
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

        private TrackableCollection<TestMaterialsToSurface> _testMaterialsToSurfaces;

        [DataMember]
        internal TrackableCollection<TestMaterialsToSurface> TestMaterialsToSurfaces
        {
            get
            {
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

        private void FixupTestMaterialsToSurfaces(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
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
                    if (ReferenceEquals(item.TestFormation, this))
                    {
                        item.TestFormation = null;
                    }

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
                    if (ReferenceEquals(item.TestFormation, this))
                    {
                        item.TestFormation = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestPipeRecoveries");
                }
            }
        }
    }
}
