namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The seismic survey3 d entity over the stored SeismicSurvey3D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class SeismicSurvey3D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SeismicSurvey3D PocoInstance;

        public SeismicSurvey3D()
        {
            InitializeNewEntity();
        }

        internal SeismicSurvey3D(GARRALIN.Kingdom.POCO.SeismicSurvey3D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicSurvey3D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicSurvey3D, GARRALIN.Kingdom.POCO.SeismicSurvey3D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicSurvey3D>, originalExpression as Expression<Func<SeismicSurvey3D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicSurvey3D, GARRALIN.Kingdom.POCO.SeismicSurvey3D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicSurvey3D>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicSurvey3DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// Converts line and trace indexes of the survey to map locations. The survey geometry
        /// is kept in the survey's packed data, which no part of the suite reads yet.
        /// </summary>
        internal dynamic SurveyConverter
        {
            get { throw new NotSupportedException(Properties.Resources.SeismicLineGeometryNotAvailable); }
        }
    }
}
