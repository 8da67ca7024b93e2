namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco scenario entity over the stored EcoScenario, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoScenario : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoScenario PocoInstance;

        public EcoScenario()
        {
            InitializeNewEntity();
        }

        internal EcoScenario(GARRALIN.Kingdom.POCO.EcoScenario poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoScenario();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoScenario, GARRALIN.Kingdom.POCO.EcoScenario, TResult>(kingdomQueryable as IKingdomQueryable<EcoScenario>, originalExpression as Expression<Func<EcoScenario, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoScenario, GARRALIN.Kingdom.POCO.EcoScenario, TEntity>(kingdomQueryable as IKingdomQueryable<EcoScenario>, (Expression<Func<EcoScenario, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoScenarioSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
