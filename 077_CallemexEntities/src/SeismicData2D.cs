namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The seismic data2 d entity over the stored SeismicData2D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SeismicData2D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SeismicData2D PocoInstance;

        public SeismicData2D()
        {
            InitializeNewEntity();
        }

        internal SeismicData2D(GARRALIN.Kingdom.POCO.SeismicData2D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData2D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData2D, GARRALIN.Kingdom.POCO.SeismicData2D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData2D>, originalExpression as Expression<Func<SeismicData2D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData2D, GARRALIN.Kingdom.POCO.SeismicData2D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData2D>, (Expression<Func<SeismicData2D, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicData2DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
