namespace Callemex.Entities
{
    using System;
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
            return new SelectedKingdomQueryable<TestAof4Point, GARRALIN.Kingdom.POCO.TestAof4Point, TEntity>(kingdomQueryable as IKingdomQueryable<TestAof4Point>, (Expression<Func<TestAof4Point, TEntity>>)null, currentAuthorId);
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
    }
}
