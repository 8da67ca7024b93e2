namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The forecast segment entity over the stored ForecastSegment, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ForecastSegment : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.ForecastSegment PocoInstance;

        public ForecastSegment()
        {
            InitializeNewEntity();
        }

        internal ForecastSegment(GARRALIN.Kingdom.POCO.ForecastSegment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ForecastSegment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ForecastSegment, GARRALIN.Kingdom.POCO.ForecastSegment, TResult>(kingdomQueryable as IKingdomQueryable<ForecastSegment>, originalExpression as Expression<Func<ForecastSegment, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ForecastSegment, GARRALIN.Kingdom.POCO.ForecastSegment, TEntity>(kingdomQueryable as IKingdomQueryable<ForecastSegment>, (Expression<Func<ForecastSegment, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ForecastSegmentSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
