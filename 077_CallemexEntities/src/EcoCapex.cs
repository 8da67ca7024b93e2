namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco capex entity over the stored EcoCapex, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCapex : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoCapex PocoInstance;

        public EcoCapex()
        {
            InitializeNewEntity();
        }

        internal EcoCapex(GARRALIN.Kingdom.POCO.EcoCapex poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCapex();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapex, GARRALIN.Kingdom.POCO.EcoCapex, TResult>(kingdomQueryable as IKingdomQueryable<EcoCapex>, originalExpression as Expression<Func<EcoCapex, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapex, GARRALIN.Kingdom.POCO.EcoCapex, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCapex>, (Expression<Func<EcoCapex, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCapexSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
