namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco opex entity over the stored EcoOpex, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoOpex : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoOpex PocoInstance;

        public EcoOpex()
        {
            InitializeNewEntity();
        }

        internal EcoOpex(GARRALIN.Kingdom.POCO.EcoOpex poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoOpex();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoOpex, GARRALIN.Kingdom.POCO.EcoOpex, TResult>(kingdomQueryable as IKingdomQueryable<EcoOpex>, originalExpression as Expression<Func<EcoOpex, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoOpex, GARRALIN.Kingdom.POCO.EcoOpex, TEntity>(kingdomQueryable as IKingdomQueryable<EcoOpex>, (Expression<Func<EcoOpex, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoOpexSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
