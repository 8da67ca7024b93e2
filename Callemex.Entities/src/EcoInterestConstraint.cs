/*
 * Wraps a stored interest constraint record in a tracked entity that has no data properties or
 * navigation links of its own. The public constructor creates an empty record marked Added for
 * creation, and the internal one adopts a loaded record as Unchanged. The two GetInstance
 * overloads build typed query wrappers over the record type.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco interest constraint entity over the stored EcoInterestConstraint, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoInterestConstraint : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.EcoInterestConstraint PocoInstance;

        public EcoInterestConstraint()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Used for records that are already loaded, so the entity starts Unchanged with no pending
        /// operation.
        /// </summary>
        internal EcoInterestConstraint(GARRALIN.Kingdom.POCO.EcoInterestConstraint poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            // A fresh empty record is created first so that BaseInitialize receives the same
            // instance the entity keeps.
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoInterestConstraint();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Each as cast gives null when the argument is not typed for EcoInterestConstraint,
            // and that null is handed on as is.
            return new SelectedKingdomQueryable<EcoInterestConstraint, GARRALIN.Kingdom.POCO.EcoInterestConstraint, TResult>(kingdomQueryable as IKingdomQueryable<EcoInterestConstraint>, originalExpression as Expression<Func<EcoInterestConstraint, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No projection is supplied, so null is passed for the expression.
            return new SelectedKingdomQueryable<EcoInterestConstraint, GARRALIN.Kingdom.POCO.EcoInterestConstraint, TEntity>(kingdomQueryable as IKingdomQueryable<EcoInterestConstraint>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoInterestConstraintSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }
    }
}
