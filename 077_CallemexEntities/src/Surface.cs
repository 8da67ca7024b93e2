namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The surface entity over the stored Surface, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Surface : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Surface PocoInstance;

        public Surface()
        {
            InitializeNewEntity();
        }

        internal Surface(GARRALIN.Kingdom.POCO.Surface poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Surface();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Surface, GARRALIN.Kingdom.POCO.Surface, TResult>(kingdomQueryable as IKingdomQueryable<Surface>, originalExpression as Expression<Func<Surface, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Surface, GARRALIN.Kingdom.POCO.Surface, TEntity>(kingdomQueryable as IKingdomQueryable<Surface>, (Expression<Func<Surface, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurfaceSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
