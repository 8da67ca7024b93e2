/*
 * Represents one name stored in the shared name table under the "ProppantType" name space,
 * wrapping a stored ProppantType object held in the base class's PocoInstance. The public
 * constructor creates its own stored object and starts the entity as Added, while the internal one
 * wraps a loaded object as Unchanged. Two child collections are built on first read from the
 * stored object's lists and then kept in step: adding or removing an entity in either one updates
 * the stored list, the child's ProppantType back reference and the change tracker together.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the ProppantType name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ProppantType : SharedNameBase
    {
        /// <summary>
        /// Name space written into new stored objects by CustomInitialization; it is what sets
        /// these rows apart from Quality, which carries the same table and object GUIDs.
        /// </summary>
        internal static string _NameSpaceCondition = "ProppantType";

        public ProppantType()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an already loaded stored object and starts it Unchanged with no CRUD option,
        /// unlike the public constructor, which starts Added with a Create option.
        /// </summary>
        internal ProppantType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.ProppantType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProppantType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Only an object whose Id is zero or less gets the name space set, so a loaded row keeps
        /// the name space it was read with.
        /// </summary>
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        /// <summary>
        /// Builds the query wrapper typed to this entity over the stored SharedNameBase type,
        /// casting the incoming query and projection to their ProppantType forms; the overload
        /// below passes null in place of a projection.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProppantType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<ProppantType>, originalExpression as Expression<Func<ProppantType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProppantType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<ProppantType>, null, currentAuthorId);
        }

        internal GARRALIN.Kingdom.POCO.ProppantType PocoInstanceProppantType
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.ProppantType; }
        }

        /// <summary>
        /// Wrapper collection built lazily on first read of TestInitialPotentialTreatments and
        /// reused afterwards.
        /// </summary>
        private TrackableCollection<TestInitialPotentialTreatment> _testInitialPotentialTreatments;

        [DataMember]
        internal TrackableCollection<TestInitialPotentialTreatment> TestInitialPotentialTreatments
        {
            get
            {
                if (_testInitialPotentialTreatments == null)
                {
                    // The handler is attached only after the loop, so the initial adds copied from
                    // the stored list do not run the fixup and do not add each stored child to
                    // that list a second time.
                    _testInitialPotentialTreatments = new TrackableCollection<TestInitialPotentialTreatment>();
                    foreach (var item in PocoInstanceProppantType.TestInitialPotentialTreatments)
                    {
                        _testInitialPotentialTreatments.Add(item.GetOrCreateEntity<TestInitialPotentialTreatment>());
                    }

                    _testInitialPotentialTreatments.CollectionChanged += FixupTestInitialPotentialTreatments;
                }

                return _testInitialPotentialTreatments;
            }
        }

        /// <summary>
        /// Mirrors edits of the wrapper collection onto the stored object and the children; during
        /// deserialization it does nothing and leaves the relationships as they arrive.
        /// </summary>
        private void FixupTestInitialPotentialTreatments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added child's stored object joins the stored list, its back reference is
                // pointed here and the tracker records the add under the collection's name.
                foreach (TestInitialPotentialTreatment item in e.NewItems)
                {
                    PocoInstanceProppantType.TestInitialPotentialTreatments.Add(item.PocoInstance);
                    item.ProppantType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestInitialPotentialTreatments");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestInitialPotentialTreatment item in e.OldItems)
                {
                    PocoInstanceProppantType.TestInitialPotentialTreatments.Remove(item.PocoInstance);
                    // The back reference is cleared only while it still points at this instance,
                    // so a child already moved to another ProppantType keeps its new owner.
                    if (ReferenceEquals(item.ProppantType, this))
                    {
                        item.ProppantType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestInitialPotentialTreatments");
                }
            }
        }

        /// <summary>
        /// Built and kept in step the same way as TestInitialPotentialTreatments, against the
        /// stored TestProductionTreatments list.
        /// </summary>
        private TrackableCollection<TestProductionTreatment> _testProductionTreatments;

        [DataMember]
        internal TrackableCollection<TestProductionTreatment> TestProductionTreatments
        {
            get
            {
                if (_testProductionTreatments == null)
                {
                    _testProductionTreatments = new TrackableCollection<TestProductionTreatment>();
                    foreach (var item in PocoInstanceProppantType.TestProductionTreatments)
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
                    PocoInstanceProppantType.TestProductionTreatments.Add(item.PocoInstance);
                    item.ProppantType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestProductionTreatments");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestProductionTreatment item in e.OldItems)
                {
                    PocoInstanceProppantType.TestProductionTreatments.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ProppantType, this))
                    {
                        item.ProppantType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestProductionTreatments");
                }
            }
        }
    }
}
