namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The seismic data3 d entity over the stored SeismicData3D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SeismicData3D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SeismicData3D PocoInstance;

        public SeismicData3D()
        {
            InitializeNewEntity();
        }

        internal SeismicData3D(GARRALIN.Kingdom.POCO.SeismicData3D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData3D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData3D, GARRALIN.Kingdom.POCO.SeismicData3D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData3D>, originalExpression as Expression<Func<SeismicData3D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData3D, GARRALIN.Kingdom.POCO.SeismicData3D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData3D>, (Expression<Func<SeismicData3D, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicData3DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
