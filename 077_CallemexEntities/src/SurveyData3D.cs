namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The survey data3 d entity over the stored SurveyData3D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurveyData3D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SurveyData3D PocoInstance;

        public SurveyData3D()
        {
            InitializeNewEntity();
        }

        internal SurveyData3D(GARRALIN.Kingdom.POCO.SurveyData3D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyData3D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData3D, GARRALIN.Kingdom.POCO.SurveyData3D, TResult>(kingdomQueryable as IKingdomQueryable<SurveyData3D>, originalExpression as Expression<Func<SurveyData3D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData3D, GARRALIN.Kingdom.POCO.SurveyData3D, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyData3D>, (Expression<Func<SurveyData3D, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveyData3DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
