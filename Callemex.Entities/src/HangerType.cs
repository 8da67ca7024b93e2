/*
 * Entity for names in the HangerType name space of the shared name table. Existing stored objects
 * are wrapped as Unchanged through an `as` cast to the HangerType stored class. New ones start as
 * Added with a Create option. CustomInitialization writes the HangerType name space into stored
 * objects whose Id is zero or below. Queries are typed to HangerType over the shared stored base
 * type.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the HangerType name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class HangerType : SharedNameBase
    {
        /// <summary>
        /// The name space value written into new stored names.
        /// </summary>
        internal static string _NameSpaceCondition = "HangerType";

        public HangerType()
        {
            InitializeNewEntity();
        }

        internal HangerType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            // The cast gives null when the stored object belongs to another name type;
            // BaseInitialize still receives the uncast object.
            PocoInstance = poco as GARRALIN.Kingdom.POCO.HangerType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.HangerType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        internal override void CustomInitialization()
        {
            // Only an Id of zero or below gets the name space written, so wrapped existing names
            // keep the name space they already have.
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The stored type argument is the shared base type; the `as` casts give null for input
            // not typed to HangerType.
            return new SelectedKingdomQueryable<HangerType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<HangerType>, originalExpression as Expression<Func<HangerType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<HangerType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<HangerType>, null, currentAuthorId);
        }
    }
}
