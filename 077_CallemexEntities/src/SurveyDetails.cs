namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The survey details entity over the stored SurveyDetails, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurveyDetails : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SurveyDetails PocoInstance;

        public SurveyDetails()
        {
            InitializeNewEntity();
        }

        internal SurveyDetails(GARRALIN.Kingdom.POCO.SurveyDetails poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyDetails();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyDetails, GARRALIN.Kingdom.POCO.SurveyDetails, TResult>(kingdomQueryable as IKingdomQueryable<SurveyDetails>, originalExpression as Expression<Func<SurveyDetails, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyDetails, GARRALIN.Kingdom.POCO.SurveyDetails, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyDetails>, (Expression<Func<SurveyDetails, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveyDetailsSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
