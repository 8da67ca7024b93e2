namespace Callemex.Entities
{
    using System;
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
        internal GARRALIN.Kingdom.POCO.TestProduction PocoInstance;

        public TestProduction()
        {
            InitializeNewEntity();
        }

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

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestProduction, GARRALIN.Kingdom.POCO.TestProduction, TResult>(kingdomQueryable as IKingdomQueryable<TestProduction>, originalExpression as Expression<Func<TestProduction, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestProduction, GARRALIN.Kingdom.POCO.TestProduction, TEntity>(kingdomQueryable as IKingdomQueryable<TestProduction>, (Expression<Func<TestProduction, TEntity>>)null, currentAuthorId);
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

        private TrackableCollection<TestProductionPerforation> _testProductionPerforations;

        [DataMember]
        internal TrackableCollection<TestProductionPerforation> TestProductionPerforations
        {
            get
            {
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

        private void FixupTestProductionPerforations(object sender, NotifyCollectionChangedEventArgs e)
        {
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
    }
}
