namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well township range entity over the stored WellTownshipRange, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WellTownshipRange : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.WellTownshipRange PocoInstance;

        public WellTownshipRange()
        {
            InitializeNewEntity();
        }

        internal WellTownshipRange(GARRALIN.Kingdom.POCO.WellTownshipRange poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellTownshipRange();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellTownshipRange, GARRALIN.Kingdom.POCO.WellTownshipRange, TResult>(kingdomQueryable as IKingdomQueryable<WellTownshipRange>, originalExpression as Expression<Func<WellTownshipRange, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellTownshipRange, GARRALIN.Kingdom.POCO.WellTownshipRange, TEntity>(kingdomQueryable as IKingdomQueryable<WellTownshipRange>, (Expression<Func<WellTownshipRange, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellTownshipRangeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
