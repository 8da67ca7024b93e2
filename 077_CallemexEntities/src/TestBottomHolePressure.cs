namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The test bottom hole pressure entity over the stored TestBottomHolePressure, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestBottomHolePressure : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.TestBottomHolePressure PocoInstance;

        public TestBottomHolePressure()
        {
            InitializeNewEntity();
        }

        internal TestBottomHolePressure(GARRALIN.Kingdom.POCO.TestBottomHolePressure poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestBottomHolePressure();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestBottomHolePressure, GARRALIN.Kingdom.POCO.TestBottomHolePressure, TResult>(kingdomQueryable as IKingdomQueryable<TestBottomHolePressure>, originalExpression as Expression<Func<TestBottomHolePressure, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestBottomHolePressure, GARRALIN.Kingdom.POCO.TestBottomHolePressure, TEntity>(kingdomQueryable as IKingdomQueryable<TestBottomHolePressure>, (Expression<Func<TestBottomHolePressure, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestBottomHolePressureSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
