namespace Callemex.Entities
{
    using System;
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
            return new SelectedKingdomQueryable<TestAof, GARRALIN.Kingdom.POCO.TestAof, TEntity>(kingdomQueryable as IKingdomQueryable<TestAof>, (Expression<Func<TestAof, TEntity>>)null, currentAuthorId);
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
    }
}
