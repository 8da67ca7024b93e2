namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco tax entity over the stored EcoTax, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoTax : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoTax PocoInstance;

        public EcoTax()
        {
            InitializeNewEntity();
        }

        internal EcoTax(GARRALIN.Kingdom.POCO.EcoTax poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoTax();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoTax, GARRALIN.Kingdom.POCO.EcoTax, TResult>(kingdomQueryable as IKingdomQueryable<EcoTax>, originalExpression as Expression<Func<EcoTax, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoTax, GARRALIN.Kingdom.POCO.EcoTax, TEntity>(kingdomQueryable as IKingdomQueryable<EcoTax>, (Expression<Func<EcoTax, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoTaxSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
