namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The survey data2 d entity over the stored SurveyData2D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurveyData2D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SurveyData2D PocoInstance;

        public SurveyData2D()
        {
            InitializeNewEntity();
        }

        internal SurveyData2D(GARRALIN.Kingdom.POCO.SurveyData2D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyData2D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData2D, GARRALIN.Kingdom.POCO.SurveyData2D, TResult>(kingdomQueryable as IKingdomQueryable<SurveyData2D>, originalExpression as Expression<Func<SurveyData2D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData2D, GARRALIN.Kingdom.POCO.SurveyData2D, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyData2D>, (Expression<Func<SurveyData2D, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveyData2DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
