/*
 * Wraps a stored TestAof record holding five optional double values and a required link to a
 * TestSurfacePressure. The getter lazily builds and caches the linked entity from the record, and
 * the setter updates both cache and record. FixupTestSurfacePressure then copies the linked Id
 * into TestSurfacePressureId; no collection on TestSurfacePressure is updated. Changing the id can
 * clear a loaded link whose Id differs. Static helpers build entities marked as deleted from bare
 * ids.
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
    /// The test aof entity over the stored TestAof, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestAof : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.TestAof PocoInstance;

        public TestAof()
        {
            InitializeNewEntity();
        }

        internal TestAof(GARRALIN.Kingdom.POCO.TestAof poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestAof();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestAof, GARRALIN.Kingdom.POCO.TestAof, TResult>(kingdomQueryable as IKingdomQueryable<TestAof>, originalExpression as Expression<Func<TestAof, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestAof, GARRALIN.Kingdom.POCO.TestAof, TEntity>(kingdomQueryable as IKingdomQueryable<TestAof>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestAofSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public double? Calculation4ptAofRate
        {
            get { return GetPropertyValue("Calculation4ptAofRate", PocoInstance.Calculation4ptAofRate); }
            // The leading false and the property name go to the base check, together with the
            // current value, the stored value and a lambda that writes the record field. The other
            // double properties follow the same pattern.
            set { ValidateNullableDoubleProperty(false, "Calculation4ptAofRate", Calculation4ptAofRate, value, PocoInstance.Calculation4ptAofRate, p => PocoInstance.Calculation4ptAofRate = p); }
        }

        [DataMember]
        public double? CalculationAofRate
        {
            get { return GetPropertyValue("CalculationAofRate", PocoInstance.CalculationAofRate); }
            set { ValidateNullableDoubleProperty(false, "CalculationAofRate", CalculationAofRate, value, PocoInstance.CalculationAofRate, p => PocoInstance.CalculationAofRate = p); }
        }

        [DataMember]
        public double? ChokeSize
        {
            get { return GetPropertyValue("ChokeSize", PocoInstance.ChokeSize); }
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
        /// Cache filled on first read when the record has a linked TestSurfacePressure.
        /// </summary>
        private TestSurfacePressure _testSurfacePressure;

        [DataMember]
        public TestSurfacePressure TestSurfacePressure
        {
            get
            {
                if (_testSurfacePressure == null && PocoInstance.TestSurfacePressure != null)
                {
                    _testSurfacePressure = PocoInstance.TestSurfacePressure.GetOrCreateEntity<TestSurfacePressure>();
                }

                return _testSurfacePressure;
            }
            set
            {
                // Null always passes this test, so clearing an already empty link still runs fixup
                // and notification.
                if (!ReferenceEquals(TestSurfacePressure, value) || value == null)
                {
                    var previousValue = _testSurfacePressure;
                    _testSurfacePressure = value;
                    PocoInstance.TestSurfacePressure = value == null ? null : value.PocoInstance;
                    FixupTestSurfacePressure(previousValue);
                    // Raised after the fixup, so listeners see the record, cache and id already
                    // updated.
                    OnNavigationPropertyChanged("TestSurfacePressure");
                }
            }
        }

        /// <summary>
        /// Skipped during deserialization. Only the id field is kept in step; clearing the link to
        /// null leaves TestSurfacePressureId at its last value.
        /// </summary>
        private void FixupTestSurfacePressure(TestSurfacePressure previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TestSurfacePressure != null)
            {

                // The assignment runs the id setter. ResetTestSurfacePressure then finds matching
                // Ids, so the new link survives.
                TestSurfacePressureId = TestSurfacePressure.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TestSurfacePressure", previousValue);
            }
        }

        [DataMember]
        public int TestSurfacePressureId
        {
            get { return GetPropertyValue("TestSurfacePressureId", PocoInstance.TestSurfacePressureId); }
            // The id is non-nullable, so it always holds a number. ResetTestSurfacePressure is
            // handed over to drop a mismatched link.
            set { ValidateIntReferenceIdProperty("TestSurfacePressureId", TestSurfacePressureId, value, PocoInstance.TestSurfacePressureId, p => PocoInstance.TestSurfacePressureId = p, resetReference: ResetTestSurfacePressure); }
        }

        /// <summary>
        /// Example: with a loaded TestSurfacePressure of Id 4, a new value of 5 clears the link and
        /// a value of 4 keeps it.
        /// </summary>
        private void ResetTestSurfacePressure(int newValue)
        {
            if (!IsDeserializing && TestSurfacePressure != null && TestSurfacePressure.Id != newValue)
            {
                TestSurfacePressure = null;
            }
        }

        /// <summary>
        /// A null list gives an empty collection, not an exception. Duplicate ids give separate
        /// entities with the same Id, in list order.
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

        internal static TestAof CreateEntityAsDeleted(int id)
        {
            // The public constructor first marks the entity Added with a new record; MarkAsDeleted
            // is called after the Id is set.
            var entity = new TestAof { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
