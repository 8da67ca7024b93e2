/*
 * Wraps a stored well vis record in a tracked entity. Its public constructor creates a new record
 * marked as added for creation, and its internal constructor wraps an existing record as unchanged
 * with no pending operation. GetInstance passes a query, an optional projection and the author id
 * to a selected queryable typed on this entity and its record, and EntitySetName names a fixed
 * set.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well vis entity over the stored WellVis, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class WellVis : CallemexEntity
    {
        /// <summary>
        /// Record held by this entity; it is assigned in both constructors and is exposed through
        /// ICallemexPocoEntity.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellVis PocoInstance;

        public WellVis()
        {
            InitializeNewEntity();
        }

        internal WellVis(GARRALIN.Kingdom.POCO.WellVis poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellVis();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts yield null rather than an exception when the arguments are not typed on
        /// WellVis.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellVis, GARRALIN.Kingdom.POCO.WellVis, TResult>(kingdomQueryable as IKingdomQueryable<WellVis>, originalExpression as Expression<Func<WellVis, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same call as the projecting overload with a null expression, so no projection is
        /// applied.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellVis, GARRALIN.Kingdom.POCO.WellVis, TEntity>(kingdomQueryable as IKingdomQueryable<WellVis>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellVisSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
