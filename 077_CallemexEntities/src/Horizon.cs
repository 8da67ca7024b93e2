namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The horizon entity over the stored Horizon, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Horizon : CallemexEntityWithDisplayInfo
    {
        internal GARRALIN.Kingdom.POCO.Horizon PocoInstance;

        public Horizon()
        {
            InitializeNewEntity();
        }

        internal Horizon(GARRALIN.Kingdom.POCO.Horizon poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Horizon();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Horizon, GARRALIN.Kingdom.POCO.Horizon, TResult>(kingdomQueryable as IKingdomQueryable<Horizon>, originalExpression as Expression<Func<Horizon, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Horizon, GARRALIN.Kingdom.POCO.Horizon, TEntity>(kingdomQueryable as IKingdomQueryable<Horizon>, (Expression<Func<Horizon, TEntity>>)null, currentAuthorId);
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
            get { return "HorizonSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
