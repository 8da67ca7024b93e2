/*
 * Wraps one stored surface pick so that its author name id, custom value, depth and quality id are
 * read and written through tracked, checked properties. A new pick gets its own stored object and
 * starts as added, while a pick built from a loaded object starts unchanged. Every getter reads
 * through GetPropertyValue. Every setter routes the new value through a validator, which writes it
 * back into the stored object with a lambda.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The surface pick entity over the stored SurfacePick, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurfacePick : CallemexEntity
    {
        /// <summary>
        /// The wrapped stored pick. Every property dereferences it, so both constructors set it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.SurfacePick PocoInstance;

        public SurfacePick()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// For picks that already exist in storage; they start unchanged with no pending operation.
        /// </summary>
        internal SurfacePick(GARRALIN.Kingdom.POCO.SurfacePick poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurfacePick();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The casts use as, so a query or expression over another element type becomes null
        /// instead of throwing.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick, TResult>(kingdomQueryable as IKingdomQueryable<SurfacePick>, originalExpression as Expression<Func<SurfacePick, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick, TEntity>(kingdomQueryable as IKingdomQueryable<SurfacePick>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurfacePickSet"; }
        }

        /// <summary>
        /// A pick declares no navigation properties here, so there is nothing to clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// AuthoredNameId is a plain int, so it cannot be null, unlike QualityId. It still goes
        /// through the non-reference int validator, and no reset callback is passed, because no
        /// navigation property here depends on it.
        /// </summary>
        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        [DataMember]
        public double? CustomData
        {
            get { return GetPropertyValue("CustomData", PocoInstance.CustomData); }
            // CustomData and PickDepth are nullable doubles, each passing false as the first
            // argument to the double validator.
            set { ValidateNullableDoubleProperty(false, "CustomData", CustomData, value, PocoInstance.CustomData, p => PocoInstance.CustomData = p); }
        }

        [DataMember]
        public double? PickDepth
        {
            get { return GetPropertyValue("PickDepth", PocoInstance.PickDepth); }
            set { ValidateNullableDoubleProperty(false, "PickDepth", PickDepth, value, PocoInstance.PickDepth, p => PocoInstance.PickDepth = p); }
        }

        /// <summary>
        /// QualityId is nullable and, like AuthoredNameId, is checked as a plain int with no linked
        /// navigation property.
        /// </summary>
        [DataMember]
        public int? QualityId
        {
            get { return GetPropertyValue("QualityId", PocoInstance.QualityId); }
            set { ValidateIntNonReferenceIdProperty("QualityId", QualityId, value, PocoInstance.QualityId, p => PocoInstance.QualityId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}
