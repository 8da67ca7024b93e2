/*
 * Wraps a stored TWellSubset record in a CallemexEntity that carries no value or navigation
 * properties of its own, only the plumbing shared with the other entities. New instances start
 * from a fresh record marked Added with a Create operation. The internal constructor adopts an
 * existing record as Unchanged. GetInstance builds SelectedKingdomQueryable objects typed over
 * this entity and its record, and EntitySetName returns the fixed name TWellSubsetSet.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The t well subset entity over the stored TWellSubset, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TWellSubset : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.TWellSubset PocoInstance;

        /// <summary>
        /// Creates its own new record instead of accepting one.
        /// </summary>
        public TWellSubset()
        {
            InitializeNewEntity();
        }

        internal TWellSubset(GARRALIN.Kingdom.POCO.TWellSubset poco)
        {
            PocoInstance = poco;
            // An adopted record is treated as already stored: Unchanged, with no pending
            // operation.
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TWellSubset();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellSubset, GARRALIN.Kingdom.POCO.TWellSubset, TResult>(kingdomQueryable as IKingdomQueryable<TWellSubset>, originalExpression as Expression<Func<TWellSubset, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Passes null for the projection, so this overload gives the query object no selector
            // expression.
            return new SelectedKingdomQueryable<TWellSubset, GARRALIN.Kingdom.POCO.TWellSubset, TEntity>(kingdomQueryable as IKingdomQueryable<TWellSubset>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TWellSubsetSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
