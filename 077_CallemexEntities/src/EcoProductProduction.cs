namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco product production entity over the stored EcoProductProduction, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoProductProduction : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoProductProduction PocoInstance;

        public EcoProductProduction()
        {
            InitializeNewEntity();
        }

        internal EcoProductProduction(GARRALIN.Kingdom.POCO.EcoProductProduction poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoProductProduction();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductProduction, GARRALIN.Kingdom.POCO.EcoProductProduction, TResult>(kingdomQueryable as IKingdomQueryable<EcoProductProduction>, originalExpression as Expression<Func<EcoProductProduction, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductProduction, GARRALIN.Kingdom.POCO.EcoProductProduction, TEntity>(kingdomQueryable as IKingdomQueryable<EcoProductProduction>, (Expression<Func<EcoProductProduction, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoProductProductionSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
