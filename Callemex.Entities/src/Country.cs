/*
 * Wraps a stored Country record as an entity with no links of its own. The public constructor
 * starts a new record as Added for creation, while the internal constructor wraps a loaded record
 * as Unchanged. GetInstance builds selection queries over Country entities backed by Country
 * records.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The country entity over the stored Country, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Country : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Country PocoInstance;

        public Country()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// PocoInstance is assigned before BaseInitialize is called with the same record.
        /// </summary>
        internal Country(GARRALIN.Kingdom.POCO.Country poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Country();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts pass null along when the queryable or the expression is over another entity
        /// type; the overload below passes no expression at all.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Country, GARRALIN.Kingdom.POCO.Country, TResult>(kingdomQueryable as IKingdomQueryable<Country>, originalExpression as Expression<Func<Country, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Country, GARRALIN.Kingdom.POCO.Country, TEntity>(kingdomQueryable as IKingdomQueryable<Country>, null, currentAuthorId);
        }

        /// <summary>
        /// Exposes the stored record to the base class through the shared POCO interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            // Name of the entity set that this entity belongs to.
            get { return "CountrySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
