namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The seismic line2 d entity over the stored SeismicLine2D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SeismicLine2D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SeismicLine2D PocoInstance;

        public SeismicLine2D()
        {
            InitializeNewEntity();
        }

        internal SeismicLine2D(GARRALIN.Kingdom.POCO.SeismicLine2D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicLine2D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicLine2D, GARRALIN.Kingdom.POCO.SeismicLine2D, TResult>(kingdomQueryable as IKingdomQueryable<SeismicLine2D>, originalExpression as Expression<Func<SeismicLine2D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicLine2D, GARRALIN.Kingdom.POCO.SeismicLine2D, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicLine2D>, (Expression<Func<SeismicLine2D, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SeismicLine2DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
