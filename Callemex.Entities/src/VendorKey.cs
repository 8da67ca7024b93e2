/*
 * Wraps a stored vendor key record as a tracked entity that exposes its vendor id, type, object id
 * and key. New entities create a fresh record marked Added for creation, while entities built from
 * a loaded record start Unchanged. Each of the four data properties reads through
 * GetPropertyValue. Each one writes through a base-class check that gets the name, the current
 * value, the new value, the stored value and a callback that writes the record. The GetInstance
 * overloads and EntitySetName tie the entity to its query and its entity set.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The vendor key entity over the stored VendorKey, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VendorKey : CallemexEntity
    {
        /// <summary>
        /// The stored record behind the data properties: the getters read it, the setters'
        /// callbacks write it, and ICallemexPocoEntity hands it to the base class.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.VendorKey PocoInstance;

        public VendorKey()
        {
            InitializeNewEntity();
        }

        internal VendorKey(GARRALIN.Kingdom.POCO.VendorKey poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.VendorKey();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null when TEntity is not VendorKey, so the result only means
            // something for queries over this entity type.
            return new SelectedKingdomQueryable<VendorKey, GARRALIN.Kingdom.POCO.VendorKey, TResult>(kingdomQueryable as IKingdomQueryable<VendorKey>, originalExpression as Expression<Func<VendorKey, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same as the other overload, but with a null expression in place of a projection.
            return new SelectedKingdomQueryable<VendorKey, GARRALIN.Kingdom.POCO.VendorKey, TEntity>(kingdomQueryable as IKingdomQueryable<VendorKey>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "VendorKeySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal void ValidateEntity()
        {
        }

        [DataMember]
        public int VendorId
        {
            get { return GetPropertyValue("VendorId", PocoInstance.VendorId); }
            set { ValidateIntNonReferenceIdProperty("VendorId", VendorId, value, PocoInstance.VendorId, p => PocoInstance.VendorId = p); }
        }

        [DataMember]
        public string TypeIid
        {
            get { return GetPropertyValue("TypeIid", PocoInstance.TypeIid); }
            set { ValidateStringProperty("TypeIid", TypeIid, value, PocoInstance.TypeIid, true, 0, false, p => PocoInstance.TypeIid = p); }
        }

        [DataMember]
        public int ObjectId
        {
            get { return GetPropertyValue("ObjectId", PocoInstance.ObjectId); }
            set { ValidateIntNonReferenceIdProperty("ObjectId", ObjectId, value, PocoInstance.ObjectId, p => PocoInstance.ObjectId = p); }
        }

        [DataMember]
        public string VKey
        {
            get { return GetPropertyValue("VKey", PocoInstance.VKey); }
            set { ValidateStringProperty("VKey", VKey, value, PocoInstance.VKey, true, 0, false, p => PocoInstance.VKey = p); }
        }
    }
}
