namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco capex depreciate entity over the stored EcoCapexDepreciate, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCapexDepreciate : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoCapexDepreciate PocoInstance;

        public EcoCapexDepreciate()
        {
            InitializeNewEntity();
        }

        internal EcoCapexDepreciate(GARRALIN.Kingdom.POCO.EcoCapexDepreciate poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCapexDepreciate();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexDepreciate, GARRALIN.Kingdom.POCO.EcoCapexDepreciate, TResult>(kingdomQueryable as IKingdomQueryable<EcoCapexDepreciate>, originalExpression as Expression<Func<EcoCapexDepreciate, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexDepreciate, GARRALIN.Kingdom.POCO.EcoCapexDepreciate, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCapexDepreciate>, (Expression<Func<EcoCapexDepreciate, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCapexDepreciateSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
