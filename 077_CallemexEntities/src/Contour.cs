namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The contour entity over the stored Contour, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Contour : CallemexEntityWithDisplayInfo
    {
        internal GARRALIN.Kingdom.POCO.Contour PocoInstance;

        public Contour()
        {
            InitializeNewEntity();
        }

        internal Contour(GARRALIN.Kingdom.POCO.Contour poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Contour();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Contour, GARRALIN.Kingdom.POCO.Contour, TResult>(kingdomQueryable as IKingdomQueryable<Contour>, originalExpression as Expression<Func<Contour, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Contour, GARRALIN.Kingdom.POCO.Contour, TEntity>(kingdomQueryable as IKingdomQueryable<Contour>, (Expression<Func<Contour, TEntity>>)null, currentAuthorId);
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
            get { return "ContourSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
