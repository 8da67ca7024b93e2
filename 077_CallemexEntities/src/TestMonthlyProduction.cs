namespace Callemex.Entities
{
    using System;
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
            return new SelectedKingdomQueryable<TestMonthlyProduction, GARRALIN.Kingdom.POCO.TestMonthlyProduction, TResult>(kingdomQueryable as IKingdomQueryable<TestMonthlyProduction>, originalExpression as Expression<Func<TestMonthlyProduction, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestMonthlyProduction, GARRALIN.Kingdom.POCO.TestMonthlyProduction, TEntity>(kingdomQueryable as IKingdomQueryable<TestMonthlyProduction>, (Expression<Func<TestMonthlyProduction, TEntity>>)null, currentAuthorId);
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
    }
}
