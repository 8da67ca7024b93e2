namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The forecast entity over the stored Forecast, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Forecast : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Forecast PocoInstance;

        public Forecast()
        {
            InitializeNewEntity();
        }

        internal Forecast(GARRALIN.Kingdom.POCO.Forecast poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Forecast();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Forecast, GARRALIN.Kingdom.POCO.Forecast, TResult>(kingdomQueryable as IKingdomQueryable<Forecast>, originalExpression as Expression<Func<Forecast, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Forecast, GARRALIN.Kingdom.POCO.Forecast, TEntity>(kingdomQueryable as IKingdomQueryable<Forecast>, (Expression<Func<Forecast, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ForecastSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
