/*
 * Wraps a stored well subset record in a tracked entity. The public constructor builds a fresh
 * record marked as added for creation, while the internal constructor adopts an existing record as
 * unchanged with no pending operation. GetInstance hands a query, an optional projection and the
 * author id to a selected queryable typed on this entity and its record, and EntitySetName gives
 * the fixed set name.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well subset entity over the stored WellSubset, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class WellSubset : CallemexEntity
    {
        /// <summary>
        /// The record every part of this entity reads from; ICallemexPocoEntity returns it as is.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellSubset PocoInstance;

        public WellSubset()
        {
            InitializeNewEntity();
        }

        internal WellSubset(GARRALIN.Kingdom.POCO.WellSubset poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellSubset();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts give null rather than throwing when TEntity is not WellSubset, and the
        /// projection is passed through unchanged for the selected queryable to apply.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellSubset, GARRALIN.Kingdom.POCO.WellSubset, TResult>(kingdomQueryable as IKingdomQueryable<WellSubset>, originalExpression as Expression<Func<WellSubset, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Like the projecting overload, but passes a null expression, so the result type is the
        /// entity type itself.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellSubset, GARRALIN.Kingdom.POCO.WellSubset, TEntity>(kingdomQueryable as IKingdomQueryable<WellSubset>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellSubsetSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
