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
            return new SelectedKingdomQueryable<VendorKey, GARRALIN.Kingdom.POCO.VendorKey, TResult>(kingdomQueryable as IKingdomQueryable<VendorKey>, originalExpression as Expression<Func<VendorKey, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VendorKey, GARRALIN.Kingdom.POCO.VendorKey, TEntity>(kingdomQueryable as IKingdomQueryable<VendorKey>, (Expression<Func<VendorKey, TEntity>>)null, currentAuthorId);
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
    }
}
