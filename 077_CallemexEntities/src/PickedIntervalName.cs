namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The picked interval name entity over the stored PickedIntervalName, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PickedIntervalName : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.PickedIntervalName PocoInstance;

        public PickedIntervalName()
        {
            InitializeNewEntity();
        }

        internal PickedIntervalName(GARRALIN.Kingdom.POCO.PickedIntervalName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.PickedIntervalName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PickedIntervalName, GARRALIN.Kingdom.POCO.PickedIntervalName, TResult>(kingdomQueryable as IKingdomQueryable<PickedIntervalName>, originalExpression as Expression<Func<PickedIntervalName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PickedIntervalName, GARRALIN.Kingdom.POCO.PickedIntervalName, TEntity>(kingdomQueryable as IKingdomQueryable<PickedIntervalName>, (Expression<Func<PickedIntervalName, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "PickedIntervalNameSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
