namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco capex amortize entity over the stored EcoCapexAmortize, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCapexAmortize : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoCapexAmortize PocoInstance;

        public EcoCapexAmortize()
        {
            InitializeNewEntity();
        }

        internal EcoCapexAmortize(GARRALIN.Kingdom.POCO.EcoCapexAmortize poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCapexAmortize();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexAmortize, GARRALIN.Kingdom.POCO.EcoCapexAmortize, TResult>(kingdomQueryable as IKingdomQueryable<EcoCapexAmortize>, originalExpression as Expression<Func<EcoCapexAmortize, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexAmortize, GARRALIN.Kingdom.POCO.EcoCapexAmortize, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCapexAmortize>, (Expression<Func<EcoCapexAmortize, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCapexAmortizeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
