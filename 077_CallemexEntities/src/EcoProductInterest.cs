namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco product interest entity over the stored EcoProductInterest, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoProductInterest : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoProductInterest PocoInstance;

        public EcoProductInterest()
        {
            InitializeNewEntity();
        }

        internal EcoProductInterest(GARRALIN.Kingdom.POCO.EcoProductInterest poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoProductInterest();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductInterest, GARRALIN.Kingdom.POCO.EcoProductInterest, TResult>(kingdomQueryable as IKingdomQueryable<EcoProductInterest>, originalExpression as Expression<Func<EcoProductInterest, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductInterest, GARRALIN.Kingdom.POCO.EcoProductInterest, TEntity>(kingdomQueryable as IKingdomQueryable<EcoProductInterest>, (Expression<Func<EcoProductInterest, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoProductInterestSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
