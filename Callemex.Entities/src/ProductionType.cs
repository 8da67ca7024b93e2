/*
 * Wraps a shared-name record whose name space is ProductionType as a tracked entity. New instances
 * get a fresh record marked Added for creation, and records read from the store are wrapped as
 * Unchanged. CustomInitialization stamps the name space on records whose Id is not yet positive,
 * and the two GetInstance overloads build query selections over this entity.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the ProductionType name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ProductionType : SharedNameBase
    {
        /// <summary>
        /// Value written into the record's NameSpaceName by CustomInitialization.
        /// </summary>
        internal static string _NameSpaceCondition = "ProductionType";

        public ProductionType()
        {
            InitializeNewEntity();
        }

        internal ProductionType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            // The as cast yields null when the record is a different shared-name type, while
            // BaseInitialize still receives the record exactly as passed.
            PocoInstance = poco as GARRALIN.Kingdom.POCO.ProductionType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        internal override void CustomInitialization()
        {
            // A record with Id 0 or below gets ProductionType as its name space; a record with Id
            // 12 keeps its stored name space.
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Both arguments are cast with as, so a TEntity other than ProductionType arrives as
            // null; the record type parameter here is SharedNameBase, not the ProductionType
            // record.
            return new SelectedKingdomQueryable<ProductionType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<ProductionType>, originalExpression as Expression<Func<ProductionType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionType>, null, currentAuthorId);
        }
    }
}
