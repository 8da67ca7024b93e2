namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The surface pick entity over the stored SurfacePick, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurfacePick : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SurfacePick PocoInstance;

        public SurfacePick()
        {
            InitializeNewEntity();
        }

        internal SurfacePick(GARRALIN.Kingdom.POCO.SurfacePick poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurfacePick();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick, TResult>(kingdomQueryable as IKingdomQueryable<SurfacePick>, originalExpression as Expression<Func<SurfacePick, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick, TEntity>(kingdomQueryable as IKingdomQueryable<SurfacePick>, (Expression<Func<SurfacePick, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurfacePickSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
