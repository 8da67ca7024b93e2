namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well offshore entity over the stored WellOffshore, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WellOffshore : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.WellOffshore PocoInstance;

        public WellOffshore()
        {
            InitializeNewEntity();
        }

        internal WellOffshore(GARRALIN.Kingdom.POCO.WellOffshore poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellOffshore();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellOffshore, GARRALIN.Kingdom.POCO.WellOffshore, TResult>(kingdomQueryable as IKingdomQueryable<WellOffshore>, originalExpression as Expression<Func<WellOffshore, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellOffshore, GARRALIN.Kingdom.POCO.WellOffshore, TEntity>(kingdomQueryable as IKingdomQueryable<WellOffshore>, (Expression<Func<WellOffshore, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellOffshoreSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
