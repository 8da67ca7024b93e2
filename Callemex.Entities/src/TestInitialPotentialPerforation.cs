/*
 * Wraps a POCO TestInitialPotentialPerforation that has no child collections, only two references,
 * each paired with an id. PerforationStatus is kept in step on both sides: its fixup moves this
 * entity out of the old status's TestInitialPotentialPerforations list and into the new one's,
 * then copies the status id. TestInitialPotential only copies its id and records the old value.
 * Assigning either id to a value that no longer matches the loaded reference drops that reference.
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
    /// The test initial potential perforation entity over the stored TestInitialPotentialPerforation, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestInitialPotentialPerforation : CallemexEntity
    {
        /// <summary>
        /// The wrapped data object; both constructors set it before any property is used.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestInitialPotentialPerforation PocoInstance;

        public TestInitialPotentialPerforation()
        {
            // New records start with a fresh POCO in the Added state with the Create option.
            InitializeNewEntity();
        }

        internal TestInitialPotentialPerforation(GARRALIN.Kingdom.POCO.TestInitialPotentialPerforation poco)
        {
            PocoInstance = poco;
            // Adopts an existing POCO as Unchanged with no CRUD option.
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestInitialPotentialPerforation();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts give null rather than throwing when the type arguments are not
            // TestInitialPotentialPerforation; the next overload passes null for the projection.
            return new SelectedKingdomQueryable<TestInitialPotentialPerforation, GARRALIN.Kingdom.POCO.TestInitialPotentialPerforation, TResult>(kingdomQueryable as IKingdomQueryable<TestInitialPotentialPerforation>, originalExpression as Expression<Func<TestInitialPotentialPerforation, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestInitialPotentialPerforation, GARRALIN.Kingdom.POCO.TestInitialPotentialPerforation, TEntity>(kingdomQueryable as IKingdomQueryable<TestInitialPotentialPerforation>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestInitialPotentialPerforationSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private PerforationStatus _perforationStatus;

        [DataMember]
        public PerforationStatus PerforationStatus
        {
            get
            {
                // Wraps the POCO status on first read; with no POCO status the result stays null.
                if (_perforationStatus == null && PocoInstance.PerforationStatus != null)
                {
                    _perforationStatus = PocoInstance.PerforationStatus.GetOrCreateEntity<PerforationStatus>();
                }

                return _perforationStatus;
            }
            set
            {
                // Runs on any reference change and on every null assignment. The getter may load
                // the cache first, so previousValue is the loaded status.
                if (!ReferenceEquals(PerforationStatus, value) || value == null)
                {
                    var previousValue = _perforationStatus;
                    _perforationStatus = value;
                    // The explicit cast throws InvalidCastException if the status entity's
                    // PocoInstance is not a POCO PerforationStatus.
                    PocoInstance.PerforationStatus = value == null ? null : (GARRALIN.Kingdom.POCO.PerforationStatus)value.PocoInstance;
                    FixupPerforationStatus(previousValue);
                    OnNavigationPropertyChanged("PerforationStatus");
                }
            }
        }

        /// <summary>
        /// Order is old list, new list, id, tracker. Example: moving from status A to status B
        /// removes this from A's list, adds it to B's and sets PerforationStatusId to B's Id. The
        /// Contains check stops a list that already holds this entity from gaining it twice.
        /// </summary>
        private void FixupPerforationStatus(PerforationStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestInitialPotentialPerforations.Remove(this);
            }

            if (PerforationStatus != null)
            {
                if (!PerforationStatus.TestInitialPotentialPerforations.Contains(this))
                {
                    PerforationStatus.TestInitialPotentialPerforations.Add(this);
                }

                PerforationStatusId = PerforationStatus.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("PerforationStatus", previousValue);
            }
        }

        [DataMember]
        public int? PerforationStatusId
        {
            get { return GetNullableIdValue("PerforationStatusId", PocoInstance.PerforationStatusId); }
            // Nullable id with ResetPerforationStatus handed over as resetReference.
            set { ValidateNullableIntReferenceIdProperty("PerforationStatusId", PerforationStatusId, value, PocoInstance.PerforationStatusId, p => PocoInstance.PerforationStatusId = p, resetReference: ResetPerforationStatus); }
        }

        private void ResetPerforationStatus(int? newValue)
        {
            // A null newValue always differs from a loaded status's Id, so it clears the
            // reference; that fixup then removes this entity from the old status's list.
            if (!IsDeserializing && PerforationStatus != null && PerforationStatus.Id != newValue)
            {
                PerforationStatus = null;
            }
        }

        private TestInitialPotential _testInitialPotential;

        [DataMember]
        public TestInitialPotential TestInitialPotential
        {
            get
            {
                // Wraps the POCO reference on first read; with none, the result stays null.
                if (_testInitialPotential == null && PocoInstance.TestInitialPotential != null)
                {
                    _testInitialPotential = PocoInstance.TestInitialPotential.GetOrCreateEntity<TestInitialPotential>();
                }

                return _testInitialPotential;
            }
            set
            {
                // Assigning null always runs the body, even when no parent is set.
                if (!ReferenceEquals(TestInitialPotential, value) || value == null)
                {
                    var previousValue = _testInitialPotential;
                    _testInitialPotential = value;
                    PocoInstance.TestInitialPotential = value == null ? null : value.PocoInstance;
                    FixupTestInitialPotential(previousValue);
                    OnNavigationPropertyChanged("TestInitialPotential");
                }
            }
        }

        /// <summary>
        /// Only copies the parent's id and records the old parent; unlike FixupPerforationStatus it
        /// touches no list on either parent, and a null parent leaves the id unchanged.
        /// </summary>
        private void FixupTestInitialPotential(TestInitialPotential previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TestInitialPotential != null)
            {

                TestInitialPotentialId = TestInitialPotential.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TestInitialPotential", previousValue);
            }
        }

        [DataMember]
        public int TestInitialPotentialId
        {
            get { return GetPropertyValue("TestInitialPotentialId", PocoInstance.TestInitialPotentialId); }
            set { ValidateIntReferenceIdProperty("TestInitialPotentialId", TestInitialPotentialId, value, PocoInstance.TestInitialPotentialId, p => PocoInstance.TestInitialPotentialId = p, resetReference: ResetTestInitialPotential); }
        }

        private void ResetTestInitialPotential(int newValue)
        {
            // Clears the parent only when a loaded one has a different Id, e.g. Id 2 with newValue
            // 6.
            if (!IsDeserializing && TestInitialPotential != null && TestInitialPotential.Id != newValue)
            {
                TestInitialPotential = null;
            }
        }

        /// <summary>
        /// Null gives an empty collection; repeated ids give separate deleted entities.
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

        internal static TestInitialPotentialPerforation CreateEntityAsDeleted(int id)
        {
            // Built through the public constructor, so a fresh Added POCO exists before the Id is
            // set and MarkAsDeleted runs.
            var entity = new TestInitialPotentialPerforation { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
