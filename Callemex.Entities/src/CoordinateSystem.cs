/*
 * Wraps a stored coordinate system object for querying and change tracking; it exposes no columns
 * of its own beyond what the base class provides. The public constructor starts a new record in
 * the added state, and the internal one wraps a loaded object as unchanged.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The coordinate system entity over the stored CoordinateSystem, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CoordinateSystem : CallemexEntity
    {
        /// <summary>
        /// The stored object, set in each constructor before BaseInitialize.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CoordinateSystem PocoInstance;

        public CoordinateSystem()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Used for objects loaded from storage; they start unchanged with no pending create.
        /// </summary>
        internal CoordinateSystem(GARRALIN.Kingdom.POCO.CoordinateSystem poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CoordinateSystem();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a projection query for coordinate systems; a queryable or expression of another
        /// type becomes null through the `as` casts.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoordinateSystem, GARRALIN.Kingdom.POCO.CoordinateSystem, TResult>(kingdomQueryable as IKingdomQueryable<CoordinateSystem>, originalExpression as Expression<Func<CoordinateSystem, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoordinateSystem, GARRALIN.Kingdom.POCO.CoordinateSystem, TEntity>(kingdomQueryable as IKingdomQueryable<CoordinateSystem>, null, currentAuthorId);
        }

        /// <summary>
        /// Exposes the stored object to the base class through its general entity interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CoordinateSystemSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
