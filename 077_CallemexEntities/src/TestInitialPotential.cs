namespace Callemex.Entities
{
    using System;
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
        internal GARRALIN.Kingdom.POCO.TestInitialPotential PocoInstance;

        public TestInitialPotential()
        {
            InitializeNewEntity();
        }

        internal TestInitialPotential(GARRALIN.Kingdom.POCO.TestInitialPotential poco)
        {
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
            return new SelectedKingdomQueryable<TestInitialPotential, GARRALIN.Kingdom.POCO.TestInitialPotential, TResult>(kingdomQueryable as IKingdomQueryable<TestInitialPotential>, originalExpression as Expression<Func<TestInitialPotential, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestInitialPotential, GARRALIN.Kingdom.POCO.TestInitialPotential, TEntity>(kingdomQueryable as IKingdomQueryable<TestInitialPotential>, (Expression<Func<TestInitialPotential, TEntity>>)null, currentAuthorId);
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

        private TrackableCollection<TestInitialPotentialTreatment> _testInitialPotentialTreatments;

        [DataMember]
        internal TrackableCollection<TestInitialPotentialTreatment> TestInitialPotentialTreatments
        {
            get
            {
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
                    if (ReferenceEquals(item.TestInitialPotential, this))
                    {
                        item.TestInitialPotential = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestInitialPotentialTreatments");
                }
            }
        }
    }
}
