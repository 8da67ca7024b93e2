namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The forecast template entity over the stored ForecastTemplate, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ForecastTemplate : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.ForecastTemplate PocoInstance;

        public ForecastTemplate()
        {
            InitializeNewEntity();
        }

        internal ForecastTemplate(GARRALIN.Kingdom.POCO.ForecastTemplate poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ForecastTemplate();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ForecastTemplate, GARRALIN.Kingdom.POCO.ForecastTemplate, TResult>(kingdomQueryable as IKingdomQueryable<ForecastTemplate>, originalExpression as Expression<Func<ForecastTemplate, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ForecastTemplate, GARRALIN.Kingdom.POCO.ForecastTemplate, TEntity>(kingdomQueryable as IKingdomQueryable<ForecastTemplate>, (Expression<Func<ForecastTemplate, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ForecastTemplateSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
