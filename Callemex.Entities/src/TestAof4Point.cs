/*
 * Wraps a stored TestAof4Point record with three optional double readings and a required link to a
 * parent TestAof. The TestAof property lazily builds its entity from the record and caches it, and
 * its setter updates both cache and record. FixupTestAof then copies the parent's Id into
 * TestAofId without touching any collection on TestAof. Setting TestAofId can drop a loaded parent
 * whose Id differs. Static helpers create instances already marked deleted from a list of ids.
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
    /// The test aof4 point entity over the stored TestAof4Point, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestAof4Point : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.TestAof4Point PocoInstance;

        public TestAof4Point()
        {
            InitializeNewEntity();
        }

        internal TestAof4Point(GARRALIN.Kingdom.POCO.TestAof4Point poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestAof4Point();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestAof4Point, GARRALIN.Kingdom.POCO.TestAof4Point, TResult>(kingdomQueryable as IKingdomQueryable<TestAof4Point>, originalExpression as Expression<Func<TestAof4Point, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestAof4Point, GARRALIN.Kingdom.POCO.TestAof4Point, TEntity>(kingdomQueryable as IKingdomQueryable<TestAof4Point>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestAof4PointSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public double? ChokeSize
        {
            get { return GetPropertyValue("ChokeSize", PocoInstance.ChokeSize); }
            // Same base check as the other double values: a false flag, the property name, the
            // current and stored values, and a lambda that writes the record field.
            set { ValidateNullableDoubleProperty(false, "ChokeSize", ChokeSize, value, PocoInstance.ChokeSize, p => PocoInstance.ChokeSize = p); }
        }

        [DataMember]
        public double? FlowingReservoirPressure
        {
            get { return GetPropertyValue("FlowingReservoirPressure", PocoInstance.FlowingReservoirPressure); }
            set { ValidateNullableDoubleProperty(false, "FlowingReservoirPressure", FlowingReservoirPressure, value, PocoInstance.FlowingReservoirPressure, p => PocoInstance.FlowingReservoirPressure = p); }
        }

        [DataMember]
        public double? ShutInReservoirPressure
        {
            get { return GetPropertyValue("ShutInReservoirPressure", PocoInstance.ShutInReservoirPressure); }
            set { ValidateNullableDoubleProperty(false, "ShutInReservoirPressure", ShutInReservoirPressure, value, PocoInstance.ShutInReservoirPressure, p => PocoInstance.ShutInReservoirPressure = p); }
        }

        /// <summary>
        /// Cache of the parent entity, filled once from the record's TestAof link.
        /// </summary>
        private TestAof _testAof;

        [DataMember]
        public TestAof TestAof
        {
            get
            {
                if (_testAof == null && PocoInstance.TestAof != null)
                {
                    _testAof = PocoInstance.TestAof.GetOrCreateEntity<TestAof>();
                }

                return _testAof;
            }
            set
            {
                // Assigning null always proceeds, even if no parent was linked.
                if (!ReferenceEquals(TestAof, value) || value == null)
                {
                    var previousValue = _testAof;
                    _testAof = value;
                    PocoInstance.TestAof = value == null ? null : value.PocoInstance;
                    FixupTestAof(previousValue);
                    // The notification fires only after the fixup has set TestAofId.
                    OnNavigationPropertyChanged("TestAof");
                }
            }
        }

        /// <summary>
        /// Does nothing while deserializing. Otherwise only a non-null parent updates TestAofId, so
        /// clearing the link keeps the old id.
        /// </summary>
        private void FixupTestAof(TestAof previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TestAof != null)
            {

                TestAofId = TestAof.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Records the parent linked before the change as the original value.
                ChangeTracker.RecordOriginalValue("TestAof", previousValue);
            }
        }

        [DataMember]
        public int TestAofId
        {
            get { return GetPropertyValue("TestAofId", PocoInstance.TestAofId); }
            // ResetTestAof is passed in, so an id that no longer matches the loaded parent can
            // clear it.
            set { ValidateIntReferenceIdProperty("TestAofId", TestAofId, value, PocoInstance.TestAofId, p => PocoInstance.TestAofId = p, resetReference: ResetTestAof); }
        }

        /// <summary>
        /// Example: with a loaded parent of Id 12, a new value of 12 keeps the link. A new value of
        /// 15 sets TestAof to null, which runs FixupTestAof again.
        /// </summary>
        private void ResetTestAof(int newValue)
        {
            if (!IsDeserializing && TestAof != null && TestAof.Id != newValue)
            {
                TestAof = null;
            }
        }

        /// <summary>
        /// Returns an empty collection for null input; otherwise it returns one new deleted entity
        /// per id, duplicates included.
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

        internal static TestAof4Point CreateEntityAsDeleted(int id)
        {
            // Built through the public constructor, so it starts Added with a fresh record before
            // MarkAsDeleted runs.
            var entity = new TestAof4Point { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
