namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco product price entity over the stored EcoProductPrice, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoProductPrice : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoProductPrice PocoInstance;

        public EcoProductPrice()
        {
            InitializeNewEntity();
        }

        internal EcoProductPrice(GARRALIN.Kingdom.POCO.EcoProductPrice poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoProductPrice();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductPrice, GARRALIN.Kingdom.POCO.EcoProductPrice, TResult>(kingdomQueryable as IKingdomQueryable<EcoProductPrice>, originalExpression as Expression<Func<EcoProductPrice, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoProductPrice, GARRALIN.Kingdom.POCO.EcoProductPrice, TEntity>(kingdomQueryable as IKingdomQueryable<EcoProductPrice>, (Expression<Func<EcoProductPrice, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoProductPriceSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
