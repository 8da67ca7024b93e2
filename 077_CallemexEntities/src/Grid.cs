namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The grid entity over the stored Grid, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Grid : CallemexEntityWithDisplayInfo
    {
        internal GARRALIN.Kingdom.POCO.Grid PocoInstance;

        public Grid()
        {
            InitializeNewEntity();
        }

        internal Grid(GARRALIN.Kingdom.POCO.Grid poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Grid();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Grid, GARRALIN.Kingdom.POCO.Grid, TResult>(kingdomQueryable as IKingdomQueryable<Grid>, originalExpression as Expression<Func<Grid, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Grid, GARRALIN.Kingdom.POCO.Grid, TEntity>(kingdomQueryable as IKingdomQueryable<Grid>, (Expression<Func<Grid, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            get { return PocoInstance; }
        }

        internal override int? DisplayInfoAuthorIdInternal
        {
            get { return PocoInstance.DisplayInfoAuthorId; }
            set { PocoInstance.DisplayInfoAuthorId = value; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int AuthoredNameIdInternal { get; set; }

        public override string EntitySetName
        {
            get { return "GridSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
