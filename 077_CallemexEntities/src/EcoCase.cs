namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco case entity over the stored EcoCase, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCase : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoCase PocoInstance;

        public EcoCase()
        {
            InitializeNewEntity();
        }

        internal EcoCase(GARRALIN.Kingdom.POCO.EcoCase poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCase();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCase, GARRALIN.Kingdom.POCO.EcoCase, TResult>(kingdomQueryable as IKingdomQueryable<EcoCase>, originalExpression as Expression<Func<EcoCase, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCase, GARRALIN.Kingdom.POCO.EcoCase, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCase>, (Expression<Func<EcoCase, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCaseSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
