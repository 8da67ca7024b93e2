/*
 * Wraps a stored well subset spatial record in a tracked entity. Creating one with the public
 * constructor makes a new record and marks it as added for creation, while the internal
 * constructor wraps an existing record as unchanged with no pending operation. Both GetInstance
 * overloads pass the incoming query and author id to a selected queryable typed on this entity and
 * its record, and EntitySetName returns a fixed set name.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well subset spatial entity over the stored WellSubsetSpatial, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class WellSubsetSpatial : CallemexEntity
    {
        /// <summary>
        /// Backing record for the entity; it is set once by whichever constructor runs and is
        /// returned by ICallemexPocoEntity.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellSubsetSpatial PocoInstance;

        public WellSubsetSpatial()
        {
            InitializeNewEntity();
        }

        internal WellSubsetSpatial(GARRALIN.Kingdom.POCO.WellSubsetSpatial poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellSubsetSpatial();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// If TEntity or the expression is not typed on WellSubsetSpatial, the as casts hand null
        /// to the selected queryable instead of throwing here.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellSubsetSpatial, GARRALIN.Kingdom.POCO.WellSubsetSpatial, TResult>(kingdomQueryable as IKingdomQueryable<WellSubsetSpatial>, originalExpression as Expression<Func<WellSubsetSpatial, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Passes null where the projecting overload passes its expression, so no projection is
        /// applied and the entity type is the result type.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellSubsetSpatial, GARRALIN.Kingdom.POCO.WellSubsetSpatial, TEntity>(kingdomQueryable as IKingdomQueryable<WellSubsetSpatial>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellSubsetSpatialSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
