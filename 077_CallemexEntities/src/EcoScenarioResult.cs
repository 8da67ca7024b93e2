namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco scenario result entity over the stored EcoScenarioResult, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoScenarioResult : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoScenarioResult PocoInstance;

        public EcoScenarioResult()
        {
            InitializeNewEntity();
        }

        internal EcoScenarioResult(GARRALIN.Kingdom.POCO.EcoScenarioResult poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoScenarioResult();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoScenarioResult, GARRALIN.Kingdom.POCO.EcoScenarioResult, TResult>(kingdomQueryable as IKingdomQueryable<EcoScenarioResult>, originalExpression as Expression<Func<EcoScenarioResult, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoScenarioResult, GARRALIN.Kingdom.POCO.EcoScenarioResult, TEntity>(kingdomQueryable as IKingdomQueryable<EcoScenarioResult>, (Expression<Func<EcoScenarioResult, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoScenarioResultSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
