namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The fault entity over the stored Fault, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Fault : CallemexEntityWithDisplayInfo
    {
        internal GARRALIN.Kingdom.POCO.Fault PocoInstance;

        public Fault()
        {
            InitializeNewEntity();
        }

        internal Fault(GARRALIN.Kingdom.POCO.Fault poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Fault();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Fault, GARRALIN.Kingdom.POCO.Fault, TResult>(kingdomQueryable as IKingdomQueryable<Fault>, originalExpression as Expression<Func<Fault, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Fault, GARRALIN.Kingdom.POCO.Fault, TEntity>(kingdomQueryable as IKingdomQueryable<Fault>, (Expression<Func<Fault, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            get { return PocoInstance; }
        }

        internal override int? DisplayInfoAuthorIdInternal
        {
            get { return PocoInstance.DisplayInfoAuthorId; }
            set { PocoInstance.DisplayInfoAuthorId = value; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int AuthoredNameIdInternal { get; set; }

        public override string EntitySetName
        {
            get { return "FaultSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
