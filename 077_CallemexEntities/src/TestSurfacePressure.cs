namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The test surface pressure entity over the stored TestSurfacePressure, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestSurfacePressure : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.TestSurfacePressure PocoInstance;

        public TestSurfacePressure()
        {
            InitializeNewEntity();
        }

        internal TestSurfacePressure(GARRALIN.Kingdom.POCO.TestSurfacePressure poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestSurfacePressure();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestSurfacePressure, GARRALIN.Kingdom.POCO.TestSurfacePressure, TResult>(kingdomQueryable as IKingdomQueryable<TestSurfacePressure>, originalExpression as Expression<Func<TestSurfacePressure, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestSurfacePressure, GARRALIN.Kingdom.POCO.TestSurfacePressure, TEntity>(kingdomQueryable as IKingdomQueryable<TestSurfacePressure>, (Expression<Func<TestSurfacePressure, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestSurfacePressureSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
