/*
 * Wraps a POCO TestMonthlyProduction with one reference, ProductionTestHeader, paired with
 * ProductionTestHeaderId, and one double? value, TopChokeSize. A new instance builds a fresh POCO
 * in the Added state, while the internal constructor adopts an existing one as Unchanged.
 * Assigning the header copies its id and records the old header, and assigning an id that differs
 * from a loaded header drops that header.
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
    /// The test monthly production entity over the stored TestMonthlyProduction, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestMonthlyProduction : CallemexEntity
    {
        /// <summary>
        /// The wrapped data object; every property reads or writes it, and both constructors set it
        /// first.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestMonthlyProduction PocoInstance;

        public TestMonthlyProduction()
        {
            InitializeNewEntity();
        }

        internal TestMonthlyProduction(GARRALIN.Kingdom.POCO.TestMonthlyProduction poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestMonthlyProduction();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts give null instead of throwing when the type arguments are not
            // TestMonthlyProduction; the next overload passes null for the projection.
            return new SelectedKingdomQueryable<TestMonthlyProduction, GARRALIN.Kingdom.POCO.TestMonthlyProduction, TResult>(kingdomQueryable as IKingdomQueryable<TestMonthlyProduction>, originalExpression as Expression<Func<TestMonthlyProduction, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestMonthlyProduction, GARRALIN.Kingdom.POCO.TestMonthlyProduction, TEntity>(kingdomQueryable as IKingdomQueryable<TestMonthlyProduction>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestMonthlyProductionSet"; }
        }

        protected override void ClearNavigationProperties()
        {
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
                // Runs on any reference change and on every null assignment; the getter may fill
                // the cache first, so previousValue is the loaded header.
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
        /// Copies the new header's id and records the old header; a null header leaves the id
        /// unchanged. Since the copied id equals the header's Id, the reset check keeps the header.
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
        /// Drops a loaded header only when its Id differs from newValue, e.g. Id 3 against 10.
        /// </summary>
        private void ResetProductionTestHeader(int newValue)
        {
            if (!IsDeserializing && ProductionTestHeader != null && ProductionTestHeader.Id != newValue)
            {
                ProductionTestHeader = null;
            }
        }

        [DataMember]
        public double? TopChokeSize
        {
            // Reads go through GetPropertyValue; writes reach the POCO only through the lambda
            // handed to the validator.
            get { return GetPropertyValue("TopChokeSize", PocoInstance.TopChokeSize); }
            set { ValidateNullableDoubleProperty(false, "TopChokeSize", TopChokeSize, value, PocoInstance.TopChokeSize, p => PocoInstance.TopChokeSize = p); }
        }

        /// <summary>
        /// Null ids give an empty collection; each id, repeats included, becomes its own deleted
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

        internal static TestMonthlyProduction CreateEntityAsDeleted(int id)
        {
            // A fresh Added POCO is created first, then the Id is set and the entity is marked
            // deleted.
            var entity = new TestMonthlyProduction { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
