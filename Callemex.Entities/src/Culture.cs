/*
 * Wraps a stored Culture record as an entity with no links of its own. A record made by the public
 * constructor starts as Added with the Create option. One wrapped by the internal constructor
 * starts Unchanged. Both GetInstance overloads build selection queries over Culture entities
 * backed by Culture records.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The culture entity over the stored Culture, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Culture : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Culture PocoInstance;

        public Culture()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Used for loaded records; the field is set first, then BaseInitialize receives the same
        /// record.
        /// </summary>
        internal Culture(GARRALIN.Kingdom.POCO.Culture poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Culture();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// A queryable or expression over any entity type other than Culture becomes null through
        /// the as casts before it reaches SelectedKingdomQueryable.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Culture, GARRALIN.Kingdom.POCO.Culture, TResult>(kingdomQueryable as IKingdomQueryable<Culture>, originalExpression as Expression<Func<Culture, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Culture, GARRALIN.Kingdom.POCO.Culture, TEntity>(kingdomQueryable as IKingdomQueryable<Culture>, null, currentAuthorId);
        }

        /// <summary>
        /// Hands the stored record to the base class through the shared POCO interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CultureSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
