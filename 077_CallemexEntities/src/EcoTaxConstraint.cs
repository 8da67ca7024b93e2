namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco tax constraint entity over the stored EcoTaxConstraint, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoTaxConstraint : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoTaxConstraint PocoInstance;

        public EcoTaxConstraint()
        {
            InitializeNewEntity();
        }

        internal EcoTaxConstraint(GARRALIN.Kingdom.POCO.EcoTaxConstraint poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoTaxConstraint();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoTaxConstraint, GARRALIN.Kingdom.POCO.EcoTaxConstraint, TResult>(kingdomQueryable as IKingdomQueryable<EcoTaxConstraint>, originalExpression as Expression<Func<EcoTaxConstraint, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoTaxConstraint, GARRALIN.Kingdom.POCO.EcoTaxConstraint, TEntity>(kingdomQueryable as IKingdomQueryable<EcoTaxConstraint>, (Expression<Func<EcoTaxConstraint, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoTaxConstraintSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
